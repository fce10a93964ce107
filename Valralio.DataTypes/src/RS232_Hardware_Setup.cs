/*
 * Converts an RS232 port configuration to and from a flat byte buffer. Build_Item_From_Raw_Data
 * reads fixed offsets into the fields, and Get_Item_In_Raw_Format writes them back at the same
 * offsets. Both paths call Verify_Settings, after reading and before writing, so an out-of-range
 * speed or flag is clamped. Offset 2 is only written, as a count derived from the headers. Offsets
 * 10 to 13 and 15 are touched by neither path.
 */
using System;
using System.Linq;

namespace Valralio.DataTypes
{
    public class RS232_Hardware_Setup
    {
        //Constant data values
        public static string[] speed_options = new string[] { "UNDEFINED", "9600 baud", "19200 baud", "38400 baud", "57600 baud", "115200 baud", "128000 baud", "256000baud" };
        public static string[] bitmode_options = new string[] { "UNDEFINED", "8,NO parity,1stop", "8,NO parity,2stop", "8,ODD parity,1stop", "8,EVEN parity,1stop" };
        public static string[] checksum_options = new string[] { "NO CHECKSUM", "1byte CHKSUM", "2byte CHKSUM MSB", "2byte CHKSUM LSB", "2byte CHKSUM XOR", "2byte LINK", "2byte AUTRONIC", "4byte CRC32" };
        public static string[] include_header_in_checksum = new string[] { "NO", "YES" };

        //RS232_headers
        public byte[] headers = new byte[5];

        //packed data items
        public String name = "name";
        public byte RS232_Port = 0;

        public byte RS232_RX_Items = 0;

        public byte RS232_bit_mode = 0;

        public byte RS232_Speed = 1;

        byte header_bytes = 0;

        public byte RS232_checksum_mode = 1;

        public byte RS232_include_header_in_checksum = 0;

        //Editor Controls
        public byte RS232_Editable = 1;

        public byte RS232_Details_Visible = 1;

        public RS232_Hardware_Setup()
        {

        }

        /// <summary>
        /// raw needs at least 32 entries or indexing throws. Offset 2 is skipped because the header
        /// count is derived again on write.
        /// </summary>
        public void Build_Item_From_Raw_Data(byte[] raw)
        {
            this.RS232_Speed = raw[0];

            this.RS232_bit_mode = raw[1];

            this.headers[0] = raw[3];
            this.headers[1] = raw[4];
            this.headers[2] = raw[5];
            this.headers[3] = raw[6];
            this.headers[4] = raw[7];

            this.RS232_checksum_mode = raw[8];
            this.RS232_include_header_in_checksum = raw[9];


            this.RS232_RX_Items = raw[14];

            // Each byte becomes one char, so the name is always 16 characters; 0x41, 0x42 and
            // fourteen 0x20 bytes give "AB" plus 14 untrimmed spaces.
            this.name = "" + (char)raw[16] + (char)raw[17] + (char)raw[18] + (char)raw[19] + (char)raw[20] + (char)raw[21] + (char)raw[22] + (char)raw[23] + (char)raw[24] + (char)raw[25] + (char)raw[26] + (char)raw[27] + (char)raw[28] + (char)raw[29] + (char)raw[30] + (char)raw[31];

            //then Verify Settings
            Verify_Settings();

        }

        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            // Clamping first makes the written bytes match corrected values, and it changes the
            // fields themselves too.
            Verify_Settings();

            raw[0] = this.RS232_Speed;

            raw[1] = this.RS232_bit_mode;




            this.header_bytes = 0;

            //Count the non-zero header values
            for (int i = 0; i < 5; i++)
            {
                // Counts non-zero entries whatever their position: headers {0xAA, 0, 0x55, 0, 0}
                // give 2.
                if (this.headers[i] != 0)
                {
                    this.header_bytes++;
                }
            }
            raw[2] = this.header_bytes;

            raw[3] = this.headers[0];
            raw[4] = this.headers[1];
            raw[5] = this.headers[2];
            raw[6] = this.headers[3];
            raw[7] = this.headers[4];

            raw[8] = this.RS232_checksum_mode;
            raw[9] = this.RS232_include_header_in_checksum;


            raw[14] = this.RS232_RX_Items;

            try
            {
                // Non-ASCII characters come back as '?' rather than failing; a null name makes
                // GetBytes throw into the catch below.
                byte[] temp_name_bytes = System.Text.Encoding.ASCII.GetBytes(this.name);
                // Copies at most 16 bytes and pads the rest with spaces, so "PUMP" gives 4 letters
                // then 12 bytes of 0x20.
                for (int i = 0; i < 16; i++)
                {
                    if (i < temp_name_bytes.Length)
                    {
                        raw[16 + i] = temp_name_bytes[i];
                    }
                    else
                    {
                        raw[16 + i] = 0x20;
                    }
                }
            }
            catch (Exception)
            {
                // Blanks the name field before rethrowing, so the buffer holds spaces there
                // instead of stale bytes.
                raw[16] = (byte)' ';
                raw[17] = (byte)' ';
                raw[18] = (byte)' ';
                raw[19] = (byte)' ';
                raw[20] = (byte)' ';
                raw[21] = (byte)' ';
                raw[22] = (byte)' ';
                raw[23] = (byte)' ';
                raw[24] = (byte)' ';
                raw[25] = (byte)' ';
                raw[26] = (byte)' ';
                raw[27] = (byte)' ';
                raw[28] = (byte)' ';
                raw[29] = (byte)' ';
                raw[30] = (byte)' ';
                raw[31] = (byte)' ';
                throw;
            }
        }

        /// <summary>
        /// Only speed and the two editor flags are checked. The speed fallback 2 indexes "19200
        /// baud", and any flag above 1 becomes 1.
        /// </summary>
        public void Verify_Settings()
        {
            // Values from the option count (8) up name no option and are reset.
            if (RS232_Speed >= speed_options.Count())
            {
                RS232_Speed = 2;
            }

            if (RS232_Editable > 1)
            {
                RS232_Editable = 1;
            }

            if (RS232_Details_Visible > 1)
            {
                RS232_Details_Visible = 1;
            }
        }
    }
}
