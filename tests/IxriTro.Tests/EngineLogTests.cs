/*
 * Tests the engine log window and the performance measurements window of SDM_Form, each opened by
 * invoking the main form's button handler through reflection while a TestDevice serves bytes from
 * a temporary file. The static import brings in With, FileDialogWith and the Any flags of
 * LogFilesTests. With answers the modal window from timer ticks that run inside its modal loop, so
 * the handler call returns only after the window is closed. xUnit builds a new instance per test,
 * so each test gets a freshly shown form, and Dispose puts the static
 * USB_Comms.communications_port back to "Auto COM PORT".
 */
using System;
using System.IO;
using System.Windows.Forms;
using Valralio.SDM;
using Xunit;
using static IxriTro.Tests.LogFilesTests;

namespace IxriTro.Tests
{
    /// <summary>
    /// The engine log view and the performance measurements form, from their buttons against the
    /// device stand-in.
    /// </summary>
    public class EngineLogTests : IDisposable
    {
        readonly SDM_Form form = new SDM_Form();

        public EngineLogTests()
        {
            form.Show();
            // Pumps pending messages so the form has finished showing before any handler is
            // invoked on it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            USB_Comms.communications_port = "Auto COM PORT";
        }

        /// <summary>
        /// Writes the bytes to a new temporary file and returns its path, which is passed to
        /// TestDevice right after the option it belongs to.
        /// </summary>
        static string Data(byte[] bytes)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Reads a field of any visibility from the runtime type of o, so it serves the main form
        /// and the forms it opens alike; a misspelled name makes GetField return null and the call
        /// throw NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// Calls the named SDM_Form handler with the form as sender and empty event args, the way a
        /// button click reaches it.
        /// </summary>
        void Click(string handler) => typeof(SDM_Form).GetMethod(handler, Any).Invoke(form, new object[] { form, EventArgs.Empty });

        [Fact]
        public void Both_trip_meters_are_decoded()
        {
            var log = new Engine_Log();
            // Both counters are read low byte first: 0x20 at 0xFFC with 0x01 at 0xFFD make 0x0120
            // = 288, so the second assertion fails if the bytes were taken in the other order.
            log.engine_log_raw[0xFF8] = 0x10;                             // tripmeter1 16
            log.engine_log_raw[0xFFC] = 0x20; log.engine_log_raw[0xFFD] = 0x01;   // tripmeter2 288
            log.Process_Engine_Log_Raw();
            Assert.Equal(16u, log.tripmeter1);
            Assert.Equal(288u, log.tripmeter2);
        }

        [Fact]
        public void The_engine_log_is_decoded_shown_and_cleared()
        {
            var log = new byte[4096];
            // Also low byte first: 0x52 then 0x1C make 0x1C52 = 7250. The alarm entry at offset 0
            // holds a four-byte value, then its type at byte 4 and its reading at byte 6.
            log[0x3b0] = 0x52; log[0x3b1] = 0x1C;                          // max rpm 7250
            BitConverter.GetBytes(1767225600u).CopyTo(log, 0);           // alarm 0: 2026-01-01
            log[4] = 3; log[6] = 95;                                      // LeanLambda, 95
            using (var dev = new TestDevice("SDM500GPS", "--engine-log", Data(log)))
            {
                USB_Comms.communications_port = dev.Port;
                string rpm = null, alarms = null, cleared = null;
                // Other modal windows get false and are offered again; the engine log window is
                // read, cleared and closed in one tick, and returning true keeps it from being
                // handled twice.
                With(f =>
                {
                    if (!(f is Engine_Log_Form)) return false;
                    rpm = Field<Label>(f, "lb_maxrpm").Text;
                    alarms = Field<RichTextBox>(f, "rtb_alarms").Text;
                    Field<Button>(f, "bt_clear_engine_log").PerformClick();
                    cleared = Field<Label>(f, "lb_maxrpm").Text;
                    f.Close();
                    return true;
                }, () => Click("bt_view_engine_log_Click"));
                Assert.Equal("SDM OK", Field<ToolStripLabel>(form, "tlb_device_status").Text);
                Assert.Equal("7250", rpm);
                Assert.StartsWith("1.  LEAN LAMBDA  95.00", alarms);
                Assert.Equal("0", cleared);
            }
        }

        [Fact]
        public void Performance_runs_show_in_both_units_and_save_and_open()
        {
            var perf = new byte[400];
            // These pairs are read high byte first: 0x01C8 = 456 hundredths is 4.56 s and 0x09C5 =
            // 2501 tenths is 250.1 km/h.
            perf[0] = 0x01; perf[1] = 0xC8;                                // 0-100 in 4.56 s
            perf[6] = 0x09; perf[7] = 0xC5;                                // top speed 250.1 km/h
            // A GUID in the name gives each run its own save file.
            string saved = Path.Combine(Path.GetTempPath(), "ixritro_perf_" + Guid.NewGuid().ToString("N") + ".txt");
            using (var dev = new TestDevice("SDM500GPS", "--perf", Data(perf)))
            {
                USB_Comms.communications_port = dev.Port;
                string metric = null, imperial = null, reopened = null;
                int rows = 0;
                With(f =>
                {
                    if (!(f is PerformanceMeasurementsForm p)) return false;
                    var grid = p.grid_performance;
                    rows = grid.Rows.Count;
                    metric = grid.Rows[0].Cells["p0_100"].Value + " " + grid.Rows[0].Cells["top_speed"].Value + " " + grid.Columns["top_speed"].HeaderText;
                    // Switching units rewrites the shown values and header: 250.1 km/h turns into
                    // 155.4 mph.
                    p.SetImperialUnits();
                    imperial = grid.Rows[0].Cells["top_speed"].Value + " " + grid.Columns["top_speed"].HeaderText;
                    With(d => FileDialogWith(d, saved), () => Field<Button>(p, "bt_save_performance").PerformClick());
                    // Changing 4.56 to 5.55 in the saved text proves that Open refills the grid
                    // from the file instead of keeping what was already shown.
                    File.WriteAllText(saved, File.ReadAllText(saved).Replace("<perf_0_100>4.56<", "<perf_0_100>5.55<"));
                    With(d => FileDialogWith(d, saved), () => Field<Button>(p, "bt_open_performance").PerformClick());
                    reopened = (string)grid.Rows[0].Cells["p0_100"].Value;
                    p.Close();
                    return true;
                }, () => Click("bt_performance_measurements_Click"));
                // Ten rows are expected from the 400-byte buffer even though only the first run
                // holds non-zero values.
                Assert.Equal(10, rows);
                Assert.Equal("4.56 250.1 Top km/h", metric);
                Assert.Equal("155.4 Top mph", imperial);
                Assert.Equal("5.55", reopened);
            }
        }
    }
}
