/*
 * Converts a channel between its fields and a 16-byte raw layout. Bytes 0–11 hold the label, byte
 * 12 enabled, 13 function, 14 internal units and 15 display units. Reading restores only enabled,
 * function and display units, and editing goes through a modal setup form.
 */
using System;

namespace Valralio.DataTypes
{
    // Channel Specific Type
    public class INTERN_Channel : Data_Item
    {
        public string description;

        public string DESCRIPTION { get { return description; } }
        public byte device_idx = 0;

        public INTERN_Channel()
        {
            type = 8;
        }
        public INTERN_Channel(string _label, string _description, byte _function , byte _intern_units , byte _display_units )
        {
            label = _label;
            description = _description;
            function =  _function;
            internal_units = _intern_units;
            display_units = _display_units;
            type = 8;

        }

        public void Build_Item_From_Raw_Data(byte[] raw)
        {
            // Bytes 14 and the label bytes are ignored, so raw must hold at least 16 bytes.
            enabled = raw[12];
            function = raw[13];
            display_units = raw[15];
            Verify_Settings();
        }
        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            Verify_Settings();
            try
            {
                byte[] label_data = System.Text.Encoding.ASCII.GetBytes(label);
                // Long labels are cut at 12 bytes and short ones are padded with spaces, so "TEMP"
                // leaves bytes 4–11 as 32.
                for (int x = 0; x < 12; x++) { if (x < label_data.Length) raw[x] = label_data[x]; else raw[x] = 32; }
            }
            catch (Exception)
            {
                // A null label makes GetBytes throw, so the label field is blanked and bytes 12–15
                // stay unwritten.
                raw[0] = 32;
                raw[1] = 32;
                raw[2] = 32;
                raw[3] = 32;
                raw[4] = 32;
                raw[5] = 32;
                raw[6] = 32;
                raw[7] = 32;
                raw[8] = 32;
                raw[9] = 32;
                raw[10] = 32;
                raw[11] = 32;
                throw;
            }
            raw[12] = enabled;
            raw[13] = function;
            raw[14] = internal_units;
            raw[15] = display_units;
        }

        public void Verify_Settings()
        {
        }

        public void Edit()
        {
            //pass this channel to the edit form
            INTERN_Channel ch = this;
            INTERN_Channel_Setup_FORM setup_form = new INTERN_Channel_Setup_FORM(ref ch);
            setup_form.ShowDialog();
        }

        public void Toggle_Enable()
        {
            // Any nonzero value counts as enabled and becomes 0.
            if (enabled == 0) enabled = 1;
            else enabled = 0;
        }


    }
}
