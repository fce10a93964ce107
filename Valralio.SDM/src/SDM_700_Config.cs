namespace Valralio.SDM
{
    /// <summary>
    /// Adds no members; all configuration behaviour comes from Valralio_Config.
    /// </summary>
    public class SDM_700_Config : Valralio_Config
    {
        /// <summary>
        /// Sets the model; base defaults are used for everything else.
        /// </summary>
        public SDM_700_Config() : base()
        {
            device_type = DEVICE_TYPE_SDM700;
            device_type_str = "SDM700";
        }
    }
}
