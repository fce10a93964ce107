using System;

// FREQUENCY_Input
// A pulse input pin of a device, with its pull-up and the factors that scale its count.

namespace Valralio.DataTypes
{
    public class FREQUENCY_Input : Data_Item
    {
        public byte pin = 0;
        public byte input_number = 0;
        public byte pull_up_available = 0;     // 1 = this pin has a pull-up that can be switched on
        public byte pull_up_enabled = 0;
        public ushort multiplier = 1;
        public ushort divider = 1;             // for example pulses per revolution

        public FREQUENCY_Input()
        {
            type = 0x07;
        }

        public string PIN
        {
            // For example, input 1 on pin 13 shows as "FR1(13)".
            get { return "FR" + input_number.ToString() + "(" + pin.ToString() + ")"; }
        }

        public string PULL_UP
        {
            get
            {
                if (pull_up_available == 0) return "N/A";
                return ANALOG_Input.Get_Pull_Up_Text(pull_up_enabled);
            }
        }

        public string FACTORS
        {
            // For example "x1 /4".
            get { return "x" + multiplier.ToString() + " /" + divider.ToString(); }
        }

        public void Build_Item_From_Raw_Data(byte[] raw)
        {
            // 0-15     label, enabled, function, internal units, display units (see Item_Raw)
            // 16       pull-up enabled
            // 18-19    multiplier (u16, big-endian)
            // 20-21    divider (u16, big-endian)
            // 17, 22-31 not used
            Item_Raw.Read_Head(this, raw);
            pull_up_enabled = raw[16];
            multiplier = Data_Item.TwoBytesToUShort(raw[18], raw[19]);
            divider = Data_Item.TwoBytesToUShort(raw[20], raw[21]);
            Verify_Settings();
        }

        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            Verify_Settings();
            Item_Raw.Write_Head(this, raw);
            raw[16] = pull_up_enabled;
            Data_Item.TwoBytesFromUShort(multiplier, out raw[18], out raw[19]);
            Data_Item.TwoBytesFromUShort(divider, out raw[20], out raw[21]);
        }

        public void Verify_Settings()
        {
            if (pull_up_available == 0 || pull_up_enabled > 1) pull_up_enabled = 0;
            // A zero factor would make every reading 0 or divide by zero.
            if (multiplier == 0) multiplier = 1;
            if (divider == 0) divider = 1;
        }

        public new void Edit_Value(String column)
        {
            switch (column)
            {
                case "PULL_UP":
                    if (pull_up_available == 1) pull_up_enabled = (byte)(pull_up_enabled == 0 ? 1 : 0);
                    break;
                case "FACTORS":
                    // Entered as "multiplier/divider", for example "1/4".
                    string[] parts = Item_Editing.Edit_Text(multiplier.ToString() + "/" + divider.ToString(), "").Split('/');
                    ushort m, d;
                    if (parts.Length == 2 && ushort.TryParse(parts[0].Trim(), out m) && ushort.TryParse(parts[1].Trim(), out d))
                    {
                        multiplier = m;
                        divider = d;
                        Verify_Settings();
                    }
                    break;
                default:
                    base.Edit_Value(column);
                    break;
            }
        }

        public void Edit()
        {
            Item_Editing.Show_Item_Editor(this, "Frequency Input " + input_number.ToString(),
                "PIN", "ENABLED", "LABEL", "FUNCTION", "PULL_UP", "FACTORS", "INTERNAL_UNITS", "DISPLAY_UNITS");
        }

        public void Toggle_Enable()
        {
            if (enabled == 0) enabled = 1;
            else enabled = 0;
        }
    }
}
