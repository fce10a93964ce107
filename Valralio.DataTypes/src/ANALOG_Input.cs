/*
 * Holds one analog input pin's settings: its pull-up, its filter and a calibration table of up to
 * 16 input-millivolt to value pairs. Build_Item_From_Raw_Data fills the fields from a raw byte
 * block, and Get_Item_In_Raw_Format writes them back in the same layout. Both call
 * Verify_Settings, after reading and before writing, so out-of-range values are corrected in both
 * directions. The PIN, PULL_UP, FILTER and CALIBRATION properties supply the text columns that
 * Edit opens in the item editor, and Edit_Value changes the pull-up and filter itself.
 */
using System;

// ANALOG_Input
// An analog input pin of a device, with its pull-up, filter and calibration table.

namespace Valralio.DataTypes
{
    public class ANALOG_Input : Data_Item
    {
        public byte pin = 0;
        public byte input_number = 0;
        public byte pull_up_available = 0;     // 1 = this pin has a pull-up that can be switched on
        public byte pull_up_enabled = 0;
        public byte filter = 0;                // 0 = off
        public byte calibration_points = 0;    // points used in the tables below, 0-16
        /// <summary>
        /// Both tables always hold 16 entries and are read and written in full, whatever
        /// calibration_points says.
        /// </summary>
        public ushort[] calibration_mv = new ushort[16];
        public short[] calibration_value = new short[16];

        public ANALOG_Input()
        {
            type = 0x01;
        }

        public string PIN
        {
            // For example, input 2 on pin 10 shows as "AN2(10)".
            get { return "AN" + input_number.ToString() + "(" + pin.ToString() + ")"; }
        }

        public string PULL_UP
        {
            get
            {
                // Without a pull-up the column shows N/A, whatever pull_up_enabled holds.
                if (pull_up_available == 0) return "N/A";
                return Get_Pull_Up_Text(pull_up_enabled);
            }
        }

        public string FILTER
        {
            get
            {
                if (filter == 0) return "OFF";
                return filter.ToString();
            }
        }

        public string CALIBRATION
        {
            get
            {
                if (calibration_points == 0) return "NONE";
                return calibration_points.ToString() + " POINTS";
            }
        }

        internal static string Get_Pull_Up_Text(byte pull_up)
        {
            if (pull_up == 0) return "OFF";
            return "ON";
        }

        public void Build_Item_From_Raw_Data(byte[] raw)
        {
            // 0-15     label, enabled, function, internal units, display units (see Item_Raw)
            // 16       pull-up enabled
            // 17       filter
            // 18       calibration points used, 0-16
            // 20-83    16 calibration points: input mV (u16), value (s16), big-endian
            // 84-143   not used
            Item_Raw.Read_Head(this, raw);
            pull_up_enabled = raw[16];
            filter = raw[17];
            calibration_points = raw[18];
            for (int i = 0; i < 16; i++)
            {
                // Each point takes 4 bytes starting at 20 + 4i; for example, point 2 uses bytes
                // 28-29 for mV and 30-31 for its value.
                calibration_mv[i] = Data_Item.TwoBytesToUShort(raw[20 + (4 * i)], raw[21 + (4 * i)]);
                calibration_value[i] = Data_Item.TwoBytesToShort(raw[22 + (4 * i)], raw[23 + (4 * i)]);
            }
            // Clamps what was read; for example, a stored point count of 20 becomes 16.
            Verify_Settings();
        }

        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            // Corrects the fields before writing, so the raw block never receives an out-of-range
            // pull-up or point count.
            Verify_Settings();
            Item_Raw.Write_Head(this, raw);
            raw[16] = pull_up_enabled;
            raw[17] = filter;
            raw[18] = calibration_points;
            for (int i = 0; i < 16; i++)
            {
                Data_Item.TwoBytesFromUShort(calibration_mv[i], out raw[20 + (4 * i)], out raw[21 + (4 * i)]);
                Data_Item.TwoBytesFromShort(calibration_value[i], out raw[22 + (4 * i)], out raw[23 + (4 * i)]);
            }
        }

        public void Verify_Settings()
        {
            // A pin without a pull-up never has it switched on.
            if (pull_up_available == 0 || pull_up_enabled > 1) pull_up_enabled = 0;
            if (calibration_points > 16) calibration_points = 16;
        }

        public new void Edit_Value(String column)
        {
            switch (column)
            {
                case "PULL_UP":
                    // Flips between 0 and 1 only when the pin has a pull-up; otherwise the click
                    // changes nothing.
                    if (pull_up_available == 1) pull_up_enabled = (byte)(pull_up_enabled == 0 ? 1 : 0);
                    break;
                case "FILTER":
                    byte f;
                    // If the edited text does not parse as a byte, for example empty or above 255,
                    // filter keeps its old value.
                    if (byte.TryParse(Item_Editing.Edit_Text(filter.ToString(), "990"), out f)) filter = f;
                    break;
                default:
                    // Other columns, such as the label, enabled flag and units, go to the base
                    // class.
                    base.Edit_Value(column);
                    break;
            }
        }

        public void Edit()
        {
            Item_Editing.Show_Item_Editor(this, "Analog Input " + input_number.ToString(),
                "PIN", "ENABLED", "LABEL", "FUNCTION", "PULL_UP", "FILTER", "CALIBRATION", "INTERNAL_UNITS", "DISPLAY_UNITS");
        }

        public void Toggle_Enable()
        {
            if (enabled == 0) enabled = 1;
            else enabled = 0;
        }
    }
}
