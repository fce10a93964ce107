using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Valralio.DataTypes
{
    // This is used to hold all CANBus hardware setup details

    public class CAN_Hardware_Setup
    {
        // Known Options
        public static string[] speed_options = { "UNDEFINED", "125kbits", "250kbits" , "500kbits","1Mbit", "1.333Mbit Syvecs Edition Only"}; 
        public static string[] msg_id_options = { "STANDARD 11bit", "EXTENDED 29bit" };
        public static string[] rx_mode_options = { "NORMAL", "SILENT" };
        public static string[] tx_mode_options = { "NO AUTO RETRANSMIT", "AUTO RETRANSMIT" };


        /// <summary>
        /// Builds a one-line summary by indexing the option arrays with the byte fields. With the
        /// defaults this gives "CAN0: 500kbits, STANDARD 11bit, AUTO RETRANSMIT".
        /// </summary>
        public string INFO
        {
            get
            {
               return ("CAN" +
                            CAN_Port.ToString() + ": " +
                            speed_options[CAN_Speed] + ", " +
                            msg_id_options[CAN_Extended_ID] + ", " +
                            tx_mode_options[CAN_Autoretransmit]);
            }
        }

        /// <summary>
        /// Index into speed_options, so 3 selects "500kbits".
        /// </summary>
        public byte CAN_Speed = 3; // 500kBps

        // Which ID formatting to use
        public byte CAN_Extended_ID = 0; // Extended ID, use 29 bits?

        // Which Rx mode to use ... loads cant tx with this mode !!!
        public byte CAN_Silent_Mode = 0; //0=Normal rx   1=Silent!!

        // Which ID to filter for
        public UInt32 Can_Filter1_ID = 0;

        public UInt32 Can_Filter1_Mask = 0;

        //This variable indicates if CAN bus automatic retransmission is enabled or not.
        //0 : Automatic retransmission disabled
        //1 : Automatic retransmission enabled
        public byte CAN_Autoretransmit = 1;

        // Description label of this CAN hardware connection
        public string name = "name";

        // Port => Syvecs 0, VP3 CAN1 1, VP3 CAN2 2
        public byte CAN_Port = 0;

        /// <summary>
        /// Count packed into raw[10].
        /// </summary>
        public byte CAN_RX_Items = 0;

        /// <summary>
        /// Count packed into raw[11].
        /// </summary>
        public byte CAN_TX_Messages = 0;

        // allows for whether CAN protocol needs to be editable or otherwise
        public byte CAN_Editable = 1;

        // allows for whether CAN protocol needs to be visible or not
        public byte CAN_Details_Visible = 1;



        public CAN_Hardware_Setup()
        {
        }


       


        /// <summary>
        /// Layout: raw[0] speed, raw[1] flag bits, raw[2..5] filter ID big-endian, raw[6..9] filter
        /// mask big-endian, raw[10] RX item count, raw[11] TX message count, raw[16..31] name. raw
        /// needs at least 32 bytes or indexing throws; raw[12..15] are not read.
        /// </summary>
        public void Build_Item_From_Raw_Data(byte[] raw)
        {
         

            CAN_Speed = raw[0];
            // Bit 0 is extended ID, bit 1 silent, bit 2 autoretransmit, bit 3 editable, bit 4
            // details visible. Bits 5 to 7 are ignored.
            CAN_Extended_ID = (byte)(raw[1] & 0x01);
            CAN_Silent_Mode = (byte)((raw[1] & 0x02) >> 1);
            CAN_Autoretransmit = (byte)((raw[1] & 0x04) >> 2);
            CAN_Editable = (byte)((raw[1] & 0x08) >> 3);
            CAN_Details_Visible = (byte)((raw[1] & 0x10) >> 4);

            // Most significant byte first, so bytes 12 34 56 78 give 0x12345678.
            Can_Filter1_ID = ((UInt32)raw[2]) * 0x1000000 + ((UInt32)raw[3]) * 0x10000 + ((UInt32)raw[4]) * 0x100 + (UInt32)raw[5];
            Can_Filter1_Mask = ((UInt32)raw[6]) * 0x1000000 + ((UInt32)raw[7]) * 0x10000 + ((UInt32)raw[8]) * 0x100 + (UInt32)raw[9];

          
            CAN_RX_Items = raw[10];
            CAN_TX_Messages = raw[11];


            // Each byte maps one-to-one to a char, so the space padding written on save stays on
            // the end of name.
            char[] chars = new char[16];
            for (int i = 0; i < 16; i++)
            {
                chars[i] = (char)raw[i + 16];
            }
            name = new string(chars);

            // Clamps any out-of-range bytes from the device before they are used as indexes or
            // flags.
            Verify_Settings();
        }

        /// <summary>
        /// Inverse of Build_Item_From_Raw_Data. The caller supplies a buffer of at least 32 bytes,
        /// and raw[12..15] are left as they were.
        /// </summary>
        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            // Clamping first keeps each flag at 0 or 1, so a value of 2 cannot spill into the
            // neighbouring bit.
            Verify_Settings();
           
            raw[0] = CAN_Speed;
           

            // Example: autoretransmit 1, silent 0, extended 1 gives 0x05; adding editable 1 and
            // visible 1 gives 0x1D.
            raw[1] = (byte)((CAN_Autoretransmit << 2) + (CAN_Silent_Mode << 1) + (CAN_Extended_ID));
            raw[1] = (byte)(raw[1] + (CAN_Editable << 3) + (CAN_Details_Visible << 4));

            raw[2] = Highest(Can_Filter1_ID);
            raw[3] = Higher(Can_Filter1_ID);
            raw[4] = Hi(Can_Filter1_ID);
            raw[5] = Lo(Can_Filter1_ID);

            raw[6] = Highest(Can_Filter1_Mask);
            raw[7] = Higher(Can_Filter1_Mask);
            raw[8] = Hi(Can_Filter1_Mask);
            raw[9] = Lo(Can_Filter1_Mask);


            raw[10] = CAN_RX_Items;
            raw[11] = CAN_TX_Messages;  

            // Name is cut to 16 bytes or padded with spaces (32). Encoding.ASCII writes '?' for
            // non-ASCII chars.
            try
            {
                byte[] temp;
                temp = Encoding.ASCII.GetBytes(name);
                for (int i = 0; i < 16; i++)
                {
                    if (i < temp.Length)
                    {
                        raw[i + 16] = temp[i];
                    }
                    else
                    {
                        raw[i + 16] = 32;
                    }
                }

            }
            catch (System.Exception )
            {
                // Blanks the whole name field before rethrowing, so no partial name is left in the
                // buffer.
                raw[16] = 32;
                raw[17] = 32;
                raw[18] = 32;
                raw[19] = 32;
                raw[20] = 32;
                raw[21] = 32;
                raw[22] = 32;
                raw[23] = 32;
                raw[24] = 32;
                raw[25] = 32;
                raw[26] = 32;
                raw[27] = 32;
                raw[28] = 32;
                raw[29] = 32;
                raw[30] = 32;
                raw[31] = 32;
                throw;
            }
        }

        public void Verify_Settings()
        {


            // A speed past the last option (5, "1.333Mbit Syvecs Edition Only") falls back to 4
            // ("1Mbit"). The other fields fall back to fixed values: extended, silent and
            // autoretransmit to 0, editable and visible to 1.
            if (CAN_Speed > 5)
            {
                CAN_Speed = 4;
            }
            if (CAN_Extended_ID > 1)
            {
                CAN_Extended_ID = 0;
            }
            if (CAN_Silent_Mode > 1)
            {
                CAN_Silent_Mode = 0;
            }
            if (CAN_Autoretransmit > 1)
            {
                CAN_Autoretransmit = 0;
            }

            if (CAN_Editable > 1)
            {
                CAN_Editable = 1;
            }

            if (CAN_Details_Visible > 1)
            {
                CAN_Details_Visible = 1;
            }
        }


        // Maths helpers for register load and save from files.......
        public static Int16 TwoBytesToShort(Int16 msb, Int16 lsb)
        {
            // Example: msb 0x12, lsb 0x34 gives 0x1234.
            return ((Int16)((msb << 8) + lsb));
        }

        /// <summary>
        /// The shift keeps the sign, so -2 (0xFFFE) gives msb 0xFF and lsb 0xFE.
        /// </summary>
        public static void TwoBytesFromShort(Int16 number, out byte msb, out byte lsb)
        { msb = (byte)(number >> 8); lsb = (byte)(number & 255); }
        public static UInt16 TwoBytesToUShort(byte msb, byte lsb)
        {
            return ((UInt16)((msb << 8) + lsb));
        }

        public static void TwoBytesFromUShort(UInt16 number, out byte msb, out byte lsb)
        { msb = (byte)(number >> 8); lsb = (byte)(number & 255); }

        //subsections of a 32-bit INT

        public static byte Highest(UInt32 number)
        { return ((byte)((number & 0xFF000000) >> 24)); }

        public static byte Higher(UInt32 number)
        { return ((byte)((number & 0x00FF0000) >> 16)); }

        public static byte Hi(UInt32 number)  // high
        { return ((byte)((number & 0x0000FF00) >> 8)); }

        public static byte Lo(UInt32 number)  // low
        { return ((byte)(number & 0x000000FF)); }
    }
}
