namespace Valralio.SDM 
{
    /// <summary>
    /// Adds no members; all settings come from Valralio_Config.
    /// </summary>
    public class SDM_500PRO_Config : Valralio_Config 
    {
        public SDM_500PRO_Config() 
        {
        }
    }
}
