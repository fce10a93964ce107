namespace Valralio.SDM
{
    /// <summary>
    /// Adds no members; all configuration behaviour comes from Valralio_Config.
    /// </summary>
    public class SDM_700_Config : Valralio_Config
    {
        /// <summary>
        /// Empty constructor; base defaults are used unchanged.
        /// </summary>
        public SDM_700_Config() : base()
        {

        }
    }
}
