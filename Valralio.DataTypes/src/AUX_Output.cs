/*
 * Holds one auxiliary output's settings: a label, enable flag, function and units, plus four
 * independent switching conditions stored as parallel arrays indexed 0-3. Build_Item_From_Raw_Data
 * fills these from a byte buffer and Get_Item_In_Raw_Format writes them back at the same offsets,
 * so the two methods must be changed together. The CONDITION_n properties turn each condition into
 * display text by looking its parameter up in the inherited LogBuffer_Items or FlagBuffer_Items
 * lists.
 */
using System;
using System.Linq;
using System.Text;

// AUX_Output
// Data structure definitions for an Auxilary output on an Amplifier module

namespace Valralio.DataTypes
{
    public class AUX_Output : Data_Item
    {
        /// <summary>
        /// output_number, pin and is_high_side are not read or written by the raw conversion
        /// methods and only feed PIN.
        /// </summary>
        public byte  output_number = 0;
        public byte  pin = 0;
        public bool  is_high_side = false;
        public byte[]    condition_en     = new byte[4];   // 0=inactive, 1=conditional on
        /// <summary>
        /// Element i of each of the four arrays describes condition i, so they must stay the same
        /// length.
        /// </summary>
        public ushort[]  parameter        = new ushort[4]; // 0-127:TelemetryItem, 128-255:FlagItem
        public byte[]    compare_type     = new byte[4];   // 0=">", 1="<=", 2="="
        public short[]   compare_value    = new short[4];

        /// <summary>
        /// Indexed by the compare_type code 0-2.
        /// </summary>
        public static string[] compare_text = { ">", "<=", "=" };
        public AUX_Output()
        {
            type = 0x02;
        }

        public string PIN
        {
            get
            {
                // For example output_number 3 and pin 14 give "AUX3(14)".
                return "AUX" + output_number.ToString() + "(" + pin.ToString() + ")";
            }
        }

        public string CONDITION_1
        {
            get
            {
                return Get_Condition(0);
            }
        }

        public string CONDITION_2
        {
            get
            {
                return Get_Condition(1);
            }
        }

        public string CONDITION_3
        {
            get
            {
                return Get_Condition(2);
            }
        }

        public string CONDITION_4
        {
            get
            {
                return Get_Condition(3);
            }
        }

        /// <summary>
        /// idx must be 0-3 or the array reads throw. For example parameter 130, compare_type 1 and
        /// compare_value -5 give FlagBuffer_Items[2] trimmed followed by " &lt;= -5".
        /// </summary>
        private string Get_Condition(int idx)
        {
            string condition = "";
            if (condition_en[idx] == 0) return "INACTIVE";
            else
            {
                // A parameter past the end of either list leaves the name empty, so only the
                // operator and value remain.
                if (parameter[idx] < 128 && parameter[idx] < LogBuffer_Items.Count)
                {
                    condition = LogBuffer_Items[parameter[idx]];
                }
                else if (parameter[idx] >= 128 && parameter[idx] < 128 + FlagBuffer_Items.Count)
                {
                    condition = FlagBuffer_Items[parameter[idx] - 128];
                }

                // Trailing padding is removed so the operator follows the name with a single
                // space.
                condition = condition.TrimEnd();
                switch (compare_type[idx])
                {
                    case 0:
                        condition += " > ";
                        break;
                    case 1:
                        condition += " <= ";
                        break;
                    case 2:
                        condition += " = ";
                        break;
                    // An unknown compare code adds no operator, so the value is appended straight
                    // after the name.
                    default:
                        break;
                }
                condition += compare_value[idx].ToString();
                return condition;
            }
        }

        /// <summary>
        /// raw must hold at least 46 bytes, since the last condition reads up to index 45.
        /// </summary>
        public void Build_Item_From_Raw_Data(byte[] raw)
        {
            // 0-11			    Details[12] - Label. 12 byte ASCII character string. Padded  with spaces  
            // 12 		        Details.enabled - Active: 1 = on, 0 = off
            // 13               Details.function : 0=full digital output function, 1=RPM Voltage Controller
            // 14		        Details.internal_units - 1 = 10mV
            // 15		        Details.display_units - 1 = 10mV
            // 16               Condition[0] - Condition Enable: 0=inactive, 1=active
            // 17               Condition[0] - Compare Type: 0=">", 1="<=", 2="="
            // 18-19            Condition[0] - Parameter: 0-127:TelemetryItem, 128-255:FlagItem
            // 20-21            Condition[0] - Compare Value: signed
            // 24               Condition[1] - Condition Enable: 0=inactive, 1=active
            // 25               Condition[1] - Compare Type: 0=">", 1="<=", 2="="
            // 26-27            Condition[1] - Parameter: 0-127:TelemetryItem, 128-255:FlagItem
            // 28-29            Condition[1] - Compare Value: signed
            // 32               Condition[2] - Condition Enable: 0=inactive, 1=active
            // 33               Condition[2] - Compare Type: 0=">", 1="<=", 2="="
            // 34-35            Condition[2] - Parameter: 0-127:TelemetryItem, 128-255:FlagItem
            // 36-37            Condition[2] - Compare Value: signed
            // 40               Condition[3] - Condition Enable: 0=inactive, 1=active
            // 41               Condition[3] - Compare Type: 0=">", 1="<=", 2="="
            // 42-43            Condition[3] - Parameter: 0-127:TelemetryItem, 128-255:FlagItem
            // 44-45            Condition[3] - Compare Value: signed
            label = new string(new char[] {
                (char)raw[0],(char)raw[1],(char)raw[2],(char)raw[3],(char)raw[4],(char)raw[5],
                (char)raw[6],(char)raw[7],(char)raw[8],(char)raw[9],(char)raw[10],(char)raw[11] });
            // Any nonzero byte becomes 1, so enabled is always 0 or 1 after loading; condition_en
            // is normalized the same way below.
            if (raw[12] > 0) enabled = 1;
            else enabled = 0;

            function = raw[13];
            internal_units = raw[14];
            display_units = raw[15];

            // Each condition takes an 8-byte slot starting at 16; bytes 22-23 of each slot are
            // skipped.
            for (int i = 0; i < 4; i++)
            {
                if (raw[16 + (8 * i)] > 0) condition_en[i] = 1;
                else condition_en[i] = 0;
                compare_type[i] = raw[17 + (8 * i)];
                parameter[i] = Data_Item.TwoBytesToUShort(raw[18 + (8 * i)], raw[19 + (8 * i)]);
                compare_value[i] = Data_Item.TwoBytesToShort(raw[20 + (8 * i)], raw[21 + (8 * i)]);
            }

            Verify_Settings();
        }

        /// <summary>
        /// Writes into the caller's buffer, which must hold at least 46 bytes; bytes 22-23 of each
        /// condition slot are left as they were.
        /// </summary>
        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            Verify_Settings();
            byte[] temp;
            try
            {
                temp = System.Text.Encoding.ASCII.GetBytes(label);
                // Labels longer than 12 bytes are cut off and shorter ones are padded with spaces;
                // ASCII encoding turns non-ASCII characters into '?'.
                for (int i = 0; i < 12; i++)
                    if (i < temp.Length) raw[i] = temp[i];
                    else raw[i] = (byte)' ';
            }
            catch (Exception)
            {
                // If encoding fails, for example on a null label, the label area is blanked before
                // the exception is rethrown, and bytes from 12 on are not written.
                raw[0] = (byte)' '; raw[1] = (byte)' '; raw[2] = (byte)' '; raw[3] = (byte)' '; raw[4] = (byte)' '; raw[5] = (byte)' ';
                raw[6] = (byte)' '; raw[7] = (byte)' '; raw[8] = (byte)' '; raw[9] = (byte)' '; raw[10] = (byte)' '; raw[11] = (byte)' ';
                throw;
            }
            raw[12] = enabled;
            
            raw[13] = function;
            raw[14] = internal_units;
            raw[15] = display_units;

            // Uses the same 8-byte stride and offsets as Build_Item_From_Raw_Data, so a buffer
            // read and then written back keeps its layout.
            for (int i = 0; i < 4; i++)
            {
                raw[16 + (8 * i)] = condition_en[i];
                raw[17 + (8 * i)] = compare_type[i];
                Data_Item.TwoBytesFromUShort(parameter[i], out raw[18 + (8 * i)], out raw[19 + (8 * i)]);
                Data_Item.TwoBytesFromShort(compare_value[i], out raw[20 + (8 * i)], out raw[21 + (8 * i)]);
            }
        }

        public void Verify_Settings()
        {
        }

        public void Edit()
        {
            // A local copy of the reference is needed because this cannot be passed by ref.
            AUX_Output output = this;
            AUX_Output_Setup_FORM setup_form = new AUX_Output_Setup_FORM(ref output);
            setup_form.ShowDialog();
        }

    }

}
