using System;

// RS232_Data_Item
// One value received on a serial link: where it sits in the frame, and how it is shown.

namespace Valralio.DataTypes
{
    public class RS232_Data_Item : Data_Item
    {
        public byte start_byte = 0;         // first byte of the value in the frame
        public uint maskhex = 0xFFFFFFFF;   // bits of the value kept; a flag keeps one bit

        public RS232_Data_Item()
        {
            type = 0x05;
        }

        public string START_BYTE
        { get { return start_byte.ToString(); } }

        public string MASK
        { get { return maskhex.ToString("X"); } }

        public void Build_Item_From_Raw_Data(byte[] raw)
        {
            // 0-15     label, enabled, function, internal units, display units (see Item_Raw)
            // 16       start byte
            // 17-20    mask (u32, big-endian)
            // 21-31    not used
            Item_Raw.Read_Head(this, raw);
            start_byte = raw[16];
            maskhex = Item_Raw.Read_UInt(raw, 17);
        }

        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            Item_Raw.Write_Head(this, raw);
            raw[16] = start_byte;
            Item_Raw.Write_UInt(maskhex, raw, 17);
        }

        public new void Edit_Value(String column)
        {
            uint u;
            byte b;
            switch (column)
            {
                case "START_BYTE":
                    if (byte.TryParse(Item_Editing.Edit_Text(start_byte.ToString(), "990"), out b)) start_byte = b;
                    break;
                case "MASK":
                    if (uint.TryParse(Item_Editing.Edit_Text(maskhex.ToString("X"), ">aaaaaaaa"), System.Globalization.NumberStyles.HexNumber, null, out u)) maskhex = u;
                    break;
                default:
                    base.Edit_Value(column);
                    break;
            }
        }

        public void Edit()
        {
            Item_Editing.Show_Item_Editor(this, "RS232 Receive Item",
                "ENABLED", "LABEL", "START_BYTE", "MASK", "FUNCTION", "INTERNAL_UNITS", "DISPLAY_UNITS");
        }

        public void Toggle_Enable()
        {
            if (enabled == 0) enabled = 1;
            else enabled = 0;
        }
    }
}
