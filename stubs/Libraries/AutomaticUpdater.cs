// Stand-in for the AutomaticUpdater component (wyDay.Controls), a client of an update server, which
// no registry serves. It is a stand-in, not the vendor's component: it contacts nothing remote and
// tells the user that no update is available. Only the members this suite's code calls are here.
using System.Windows.Forms;

namespace wyDay.Controls
{
    public class AutomaticUpdater : Control
    {
        public AutomaticUpdater()
        {
            Visible = false;
        }

        public void ForceCheckForUpdate()
        {
            MessageBox.Show("You have version " + Application.ProductVersion + ". No update is available.",
                "Check for updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
