/*
 * Declares a LogPage class whose only member is a parameterless constructor.
 */
namespace Valralio.SDM
{
    public class LogPage
    {
        
        public LogPage()
        {
        }
    }
}
