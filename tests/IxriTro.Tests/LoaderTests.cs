/*
 * Tests Form1 of the firmware loader against TestDevice units: identifying the model on the
 * selected serial port, logging an other model, a silent unit, a missing selection and an
 * unplugged port, and programming an image. Private fields and the non-public
 * Device_Program_SDM700 are reached through reflection. UpdateFirmware keeps the button's order:
 * select the port, Identify_Device must return 1, arm the timer that answers the file dialog, call
 * Update_Firmware_SDM700 and only then program. The two programming tests check the result from
 * outside the form, as the bytes the unit kept or the baud rate of the static port.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SDM700_Firmware_Loader;
using Xunit;

namespace IxriTro.Tests
{
    public class LoaderTests
    {
        /// <summary>
        /// Only non-public instance members; the static field sp is read with its own flags further
        /// down.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        static T Field<T>(Form1 form, string name) { return (T)typeof(Form1).GetField(name, Any).GetValue(form); }

        /// <summary>
        /// The log text box accumulates, so Contains finds messages from earlier calls in the same
        /// test too.
        /// </summary>
        static string Log(Form1 form) { return Field<TextBox>(form, "tb_log").Text; }

        // Picks the port the way a user does: from the list the combo box is filled with.
        static void Select(Form1 form, string port)
        {
            var box = Field<ComboBox>(form, "cb_com_port");
            // Each call appends the current port names again, so the list can hold duplicates;
            // selecting by value still finds a match. A port that is not present leaves
            // SelectedItem null and the assertion fails.
            box.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            box.SelectedItem = port;
            Assert.Equal(port, box.SelectedItem);
        }

        // Answers the file dialog that Update_Firmware_SDM700 opens, as a user would: types the name, presses Open.
        static void AnswerFileDialog(string path)
        {
            // Polls every 200 ms for the first open form that is not Form1 and takes it as the
            // file dialog; the timer stops at that first hit so the dialog is answered once.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1));
                if (dialog == null) return;
                timer.Stop();
                var all = Descendants(dialog).ToList();
                // The file name box is picked as a plain ComboBox (not a subclass) with the
                // editable DropDown style, and the button by its text containing Open.
                all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
            };
            timer.Start();
        }

        // The steps of the Update Firmware button: identify, choose the .bin and send the update command, program.
        static void UpdateFirmware(Form1 form, string port, string bin)
        {
            Select(form, port);
            Assert.Equal(1, form.Identify_Device());
            // Armed before the call, because Update_Firmware_SDM700 blocks in the dialog's modal
            // loop and the timer ticks run inside that loop.
            AnswerFileDialog(bin);
            Assert.True(form.Update_Firmware_SDM700('N', 'R'));
            // Invoked through reflection with no arguments, since it is not public.
            typeof(Form1).GetMethod("Device_Program_SDM700", Any).Invoke(form, null);
        }

        /// <summary>
        /// Yields every control below c depth-first, each parent before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in Descendants(child)) yield return d;
            }
        }

        [Fact]
        public void Check_connection_finds_the_SDM700()
        {
            using (var unit = new TestDevice("SDM700"))
            using (var form = new Form1())
            {
                Select(form, unit.Port);
                Assert.Equal(1, form.Identify_Device());
                Assert.Contains("Found SDM700", Log(form));
                form.Close_Serial_Port();
            }
        }

        [Fact]
        public void Check_connection_reports_a_silent_port_an_other_model_and_no_selection()
        {
            using (var unit = new TestDevice("SDM100"))
            using (var form = new Form1())
            {
                Select(form, unit.Port);
                // An SDM100 answers, but not as the SDM700 the loader expects, so the result is 0.
                Assert.Equal(0, form.Identify_Device());
                Assert.Contains("Unknown Device!", Log(form));

                // With the unit paused the test expects no reply at all, and the log reports that.
                unit.Pause();
                Assert.Equal(0, form.Identify_Device());
                Assert.Contains("No response received.", Log(form));

                // Clearing the selection makes the call fail before any port is opened.
                Field<ComboBox>(form, "cb_com_port").SelectedItem = null;
                Assert.Equal(0, form.Identify_Device());
                Assert.Contains("COM Port not selected", Log(form));
            }
        }

        [Fact]
        public void Check_connection_tests_the_port_selected_now_and_logs_an_unplugged_one()
        {
            using (var other = new TestDevice("SDM100"))
            using (var form = new Form1())
            {
                using (var unit = new TestDevice("SDM700"))
                {
                    Select(form, unit.Port);
                    Assert.Equal(1, form.Identify_Device());

                    Select(form, other.Port);
                    Assert.Equal(0, form.Identify_Device());
                    Assert.Contains("Unknown Device!", Log(form));

                    // The SDM700 is chosen again and then disposed at the end of the using block,
                    // so the last call targets a port that no longer answers and is expected to
                    // log Unknown Error!.
                    Select(form, unit.Port);
                }
                Assert.Equal(0, form.Identify_Device());
                Assert.Contains("Unknown Error!", Log(form));
            }
        }

        [Fact]
        public void Update_firmware_programs_the_image_into_the_unit()
        {
            string bin = Path.GetTempFileName(), kept = Path.GetTempFileName();
            var image = new byte[5000];
            // A fixed seed gives the same 5000 bytes on every run; the file named by --image-out
            // must end up equal to this image byte for byte.
            new Random(7).NextBytes(image);
            File.WriteAllBytes(bin, image);
            try
            {
                using (var unit = new TestDevice("SDM700", "--image-out", kept))
                using (var form = new Form1())
                {
                    UpdateFirmware(form, unit.Port, bin);
                    Assert.Contains("Device programmed correctly.", Log(form));
                    form.Close_Serial_Port();
                }
                // Compared after the form is disposed and the port closed, once the unit's output
                // is final.
                Assert.Equal(image, File.ReadAllBytes(kept));
            }
            finally
            {
                File.Delete(bin);
                File.Delete(kept);
            }
        }

        [Fact]
        public void Update_firmware_of_an_SDM550_sends_the_pages_at_its_raised_speed()
        {
            string bin = Path.GetTempFileName();
            File.WriteAllBytes(bin, new byte[1000]);
            try
            {
                using (var unit = new TestDevice("SDM550"))
                using (var form = new Form1())
                {
                    UpdateFirmware(form, unit.Port, bin);
                    // sp is a static field of Form1; after programming an SDM550 its baud rate is
                    // expected to have been raised to 3000000.
                    var port = (System.IO.Ports.SerialPort)typeof(Form1).GetField("sp", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    Assert.Equal(3000000, port.BaudRate);
                    form.Close_Serial_Port();
                }
            }
            finally
            {
                File.Delete(bin);
            }
        }
    }
}
