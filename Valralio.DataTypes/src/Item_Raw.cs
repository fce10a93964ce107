/*
 * The 16-byte head that every channel record starts with, as INTERN_Channel and AUX_Output lay it
 * out: 0-11 label (ASCII, padded with spaces), 12 enabled, 13 function, 14 internal units,
 * 15 display units. Multi-byte values after it are big-endian.
 */
using System;

namespace Valralio.DataTypes
{
    internal static class Item_Raw
    {
        /// <summary>
        /// Expects raw to hold at least 16 bytes. A label longer than 12 characters is cut to its
        /// first 12, and a shorter one is padded with spaces (32): "RPM" becomes R, P, M and then
        /// nine 32s.
        /// </summary>
        public static void Write_Head(Data_Item item, byte[] raw)
        {
            try
            {
                byte[] label_data = System.Text.Encoding.ASCII.GetBytes(item.label);
                for (int x = 0; x < 12; x++) { if (x < label_data.Length) raw[x] = label_data[x]; else raw[x] = 32; }
            }
            catch (Exception)
            {
                // A label that cannot be encoded, such as null, leaves a blank label field and
                // rethrows, so bytes 12-15 keep their old contents.
                for (int x = 0; x < 12; x++) raw[x] = 32;
                throw;
            }
            raw[12] = item.enabled;
            raw[13] = item.function;
            raw[14] = item.internal_units;
            raw[15] = item.display_units;
        }

        public static void Read_Head(Data_Item item, byte[] raw)
        {
            char[] chars = new char[12];
            for (int x = 0; x < 12; x++) chars[x] = (char)raw[x];
            // The space padding is not trimmed, so "RPM" reads back as "RPM" followed by nine
            // spaces.
            item.label = new string(chars);
            // Any nonzero enabled byte is read as 1.
            if (raw[12] > 0) item.enabled = 1;
            else item.enabled = 0;
            item.function = raw[13];
            item.internal_units = raw[14];
            item.display_units = raw[15];
        }

        public static void Write_UInt(UInt32 value, byte[] raw, int idx)
        {
            raw[idx] = Data_Item.Highest(value);
            raw[idx + 1] = Data_Item.Higher(value);
            raw[idx + 2] = Data_Item.Hi(value);
            raw[idx + 3] = Data_Item.Lo(value);
        }

        /// <summary>
        /// Bytes 12 34 56 78 give 0x12345678. When the first byte is 0x80 or above, the int shift
        /// turns negative, and the cast back to UInt32 restores the bits.
        /// </summary>
        public static UInt32 Read_UInt(byte[] raw, int idx)
        {
            return (UInt32)((raw[idx] << 24) | (raw[idx + 1] << 16) | (raw[idx + 2] << 8) | raw[idx + 3]);
        }
    }
}
