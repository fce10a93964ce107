namespace IxriTro
{
    /// <summary>
    /// Display unit choices; Velocity is compared with Config_File.set_units_speed.
    /// </summary>
    static class Units
    {
        public enum Velocity : byte
        {
            kph,
            mph
        }
    }
}
