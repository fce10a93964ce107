namespace Valralio.SDM
{
    /// <summary>
    /// SDM-500 family unit without the GPS option: all settings come from SDM_500GPS_Config.
    /// </summary>
    public class SDM_500_Config : SDM_500GPS_Config
    {
        public SDM_500_Config()
        {
            device_type = DEVICE_TYPE_SDM500;
            device_type_str = "SDM500";
        }
    }
}
