namespace Valralio.SDM 
{
    /// <summary>
    /// SDM-500 family unit: all settings come from SDM_500GPS_Config.
    /// </summary>
    public class SDM_500PRO_Config : SDM_500GPS_Config 
    {
        public SDM_500PRO_Config() 
        {
            device_type = DEVICE_TYPE_SDM500PRO;
            device_type_str = "SDM500PRO";
        }
    }
}
