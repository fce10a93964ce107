using System;

// MATH_Channel
// A channel the device computes itself; its record holds the common channel head only.

namespace Valralio.DataTypes
{
    public class MATH_Channel : Data_Item
    {
        public MATH_Channel()
        {
            type = 0x09;
        }

        public void Build_Item_From_Raw_Data(byte[] raw)
        {
            // 0-15     label, enabled, function, internal units, display units (see Item_Raw)
            // 16-31    not used
            Item_Raw.Read_Head(this, raw);
        }

        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            Item_Raw.Write_Head(this, raw);
        }
    }
}
