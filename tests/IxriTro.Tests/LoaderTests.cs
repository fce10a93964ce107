using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxriTro.Tests
{
    public class LoaderTests
    {
        [Fact]
        public void Check_connection_without_a_selected_port_reports_an_error()
        {
            using (var form = new SDM700_Firmware_Loader.Form1())
            {
                Assert.Equal(0, form.Identify_Device());
                var log = (TextBox)typeof(SDM700_Firmware_Loader.Form1).GetField("textBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Contains("COM Port not selected", log.Text);
            }
        }
    }
}
