using System;

// DIGITAL_Input
// An on/off input pin of a device, with its pull-up.

namespace Valralio.DataTypes
{
    public class DIGITAL_Input : Data_Item
    {
        public byte pin = 0;
        public byte input_number = 0;
        public byte pull_up_available = 0;     // 1 = this pin has a pull-up that can be switched on
        public byte pull_up_enabled = 0;

        public DIGITAL_Input()
        {
            type = 0x06;
        }

        public string PIN
        {
            // For example, input 3 on pin 13 shows as "DI3(13)".
            get { return "DI" + input_number.ToString() + "(" + pin.ToString() + ")"; }
        }

        public string PULL_UP
        {
            get
            {
                if (pull_up_available == 0) return "N/A";
                return ANALOG_Input.Get_Pull_Up_Text(pull_up_enabled);
            }
        }

        public void Build_Item_From_Raw_Data(byte[] raw)
        {
            // 0-14     label, enabled, function, internal units (see Item_Raw)
            // 15       pull-up enabled; a digital input has no display units, so they are not kept
            byte units = display_units;
            Item_Raw.Read_Head(this, raw);
            display_units = units;
            pull_up_enabled = raw[15];
            Verify_Settings();
        }

        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            Verify_Settings();
            Item_Raw.Write_Head(this, raw);
            raw[15] = pull_up_enabled;
        }

        public void Verify_Settings()
        {
            if (pull_up_available == 0 || pull_up_enabled > 1) pull_up_enabled = 0;
        }

        public new void Edit_Value(String column)
        {
            if (column == "PULL_UP")
            {
                if (pull_up_available == 1) pull_up_enabled = (byte)(pull_up_enabled == 0 ? 1 : 0);
            }
            else base.Edit_Value(column);
        }

        public void Edit()
        {
            Item_Editing.Show_Item_Editor(this, "Digital Input " + input_number.ToString(),
                "PIN", "ENABLED", "LABEL", "FUNCTION", "PULL_UP");
        }

        public void Toggle_Enable()
        {
            if (enabled == 0) enabled = 1;
            else enabled = 0;
        }
    }
}
