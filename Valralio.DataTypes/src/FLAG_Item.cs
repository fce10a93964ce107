using System;

// FLAG_Item
// One bit of a status or alarm word. reference_idx points at the log buffer item holding the word.

namespace Valralio.DataTypes
{
    public class FLAG_Item : Data_Item
    {
        public int bitmask = 0;

        public FLAG_Item(string _label, int _bitmask, int _type)
        {
            label = _label;
            bitmask = _bitmask;
            type = (byte)_type;
            internal_units = 49;    // "FLAG / STATUS"
        }

        // Called by GENERIC_List_FORM on double-click or Enter. The flags listed are internal
        // (type 8), and like Edit_Label for that type no dialog opens and the flag stays as it is.
        public void Edit()
        {
        }
    }
}
