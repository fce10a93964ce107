using System;

// CAN_Data_Item
// One value received on a CAN bus: where it sits in which message, and how it is shown.

namespace Valralio.DataTypes
{
    public class CAN_Data_Item : Data_Item
    {
        public uint id = 0;                 // message identifier
        public byte start_byte = 0;         // first data byte of the value, 0-7
        public byte length = 1;             // bytes, 1-4
        public uint maskhex = 0xFFFFFFFF;   // bits of the value kept; a flag keeps one bit
        public short offset = 0;            // added to the value
        public byte compound_idx = 0;       // multiplexed messages: index of the sub-message
        public byte CAN_Item_Editable = 1;
        public byte CAN_Item_Visible = 1;

        public static string[] start_byte_options = { "0", "1", "2", "3", "4", "5", "6", "7" };
        public static string[] length_options = { "1 byte", "2 bytes", "3 bytes", "4 bytes" };

        /// <summary>
        /// Used when reading a template file.
        /// </summary>
        public CAN_Data_Item()
        {
            type = (byte)channel_type.paxCanBus1;
        }

        public string ID_hex
        { get { return id.ToString("X"); } }

        public string START_BYTE
        { get { return start_byte.ToString(); } }

        public string LENGTH
        { get { return length.ToString(); } }

        public string MASK
        { get { return maskhex.ToString("X"); } }

        public string OFFSET
        { get { return offset.ToString(); } }

        public void initialise_Template_CAN_Data_Item(string _label, uint _id, byte _internal_units, byte _function, byte _reference_idx)
        {
            label = _label;
            id = _id;
            internal_units = _internal_units;
            function = _function;
            reference_idx = _reference_idx;
            enabled = 1;
        }

        public void Build_Item_From_Raw_Data(byte[] raw)
        {
            // 0-15     label, enabled, function, internal units, display units (see Item_Raw)
            // 16-19    id (u32, big-endian)
            // 20       start byte
            // 21       length
            // 22-25    mask (u32, big-endian)
            // 26-27    offset (s16, big-endian)
            // 28       compound index
            // 29       bit 0 editable, bit 1 visible
            // 30-31    not used
            Item_Raw.Read_Head(this, raw);
            id = Item_Raw.Read_UInt(raw, 16);
            start_byte = raw[20];
            length = raw[21];
            maskhex = Item_Raw.Read_UInt(raw, 22);
            offset = Data_Item.TwoBytesToShort(raw[26], raw[27]);
            compound_idx = raw[28];
            CAN_Item_Editable = (byte)(raw[29] & 0x01);
            CAN_Item_Visible = (byte)((raw[29] >> 1) & 0x01);
            Verify_Settings();
        }

        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            Verify_Settings();
            Item_Raw.Write_Head(this, raw);
            Item_Raw.Write_UInt(id, raw, 16);
            raw[20] = start_byte;
            raw[21] = length;
            Item_Raw.Write_UInt(maskhex, raw, 22);
            Data_Item.TwoBytesFromShort(offset, out raw[26], out raw[27]);
            raw[28] = compound_idx;
            raw[29] = (byte)((CAN_Item_Editable & 0x01) + ((CAN_Item_Visible & 0x01) << 1));
        }

        public void Verify_Settings()
        {
            if (start_byte > 7) start_byte = 0;
            if (length < 1 || length > 4) length = 1;
        }

        public new void Edit_Value(String column)
        {
            uint u;
            short s;
            switch (column)
            {
                case "ID_hex":
                    if (uint.TryParse(Item_Editing.Edit_Text(id.ToString("X"), ">aaaaaaaa"), System.Globalization.NumberStyles.HexNumber, null, out u)) id = u;
                    break;
                case "START_BYTE":
                    start_byte = (byte)Item_Editing.Edit_Choice(start_byte_options, start_byte);
                    break;
                case "LENGTH":
                    length = (byte)(Item_Editing.Edit_Choice(length_options, length - 1) + 1);
                    break;
                case "MASK":
                    if (uint.TryParse(Item_Editing.Edit_Text(maskhex.ToString("X"), ">aaaaaaaa"), System.Globalization.NumberStyles.HexNumber, null, out u)) maskhex = u;
                    break;
                case "OFFSET":
                    if (short.TryParse(Item_Editing.Edit_Text(offset.ToString(), ""), out s)) offset = s;
                    break;
                default:
                    base.Edit_Value(column);
                    break;
            }
        }

        /// <summary>
        /// Items of a template protocol are not editable and open nothing.
        /// </summary>
        public void Edit()
        {
            if (CAN_Item_Editable == 0) return;
            Item_Editing.Show_Item_Editor(this, "CAN Receive Item",
                "ENABLED", "LABEL", "ID_hex", "START_BYTE", "LENGTH", "MASK", "OFFSET", "FUNCTION", "INTERNAL_UNITS", "DISPLAY_UNITS");
        }

        public void Toggle_Enable()
        {
            if (CAN_Item_Editable == 0) return;
            if (enabled == 0) enabled = 1;
            else enabled = 0;
        }
    }
}
