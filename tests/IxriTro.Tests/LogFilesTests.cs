/*
 * Tests the log files tab of SDM_Form against a TestDevice holding two generated logs: listing,
 * downloading to .sdl and CSV, Download & Open, opening a saved file, cancelling and erasing. The
 * constructor writes both logs into a temporary directory for this instance, starts the unit on
 * them and points the static USB_Comms.communications_port at it before showing the form. With,
 * FileDialogWith and Wait are internal static so EngineLogTests can import them: With answers
 * modal windows from timer ticks while the body is blocked in their modal loop, and Wait pumps
 * messages until a condition holds. Download chains them into one list, check, click and save
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valralio.SDM;
using Xunit;

namespace IxriTro.Tests
{
    /// <summary>
    /// The log files tab against the device stand-in holding two log files: list, download to
    /// .sdl / CSV, Download &amp; Open, the "Open log file" command, cancel and erase.
    /// </summary>
    public class LogFilesTests : IDisposable
    {
        /// <summary>
        /// Includes Public, so fields and handlers are found whatever their visibility.
        /// </summary>
        internal const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly SDM_Form form = new SDM_Form();
        readonly TestDevice dev;
        readonly string dir = Path.Combine(Path.GetTempPath(), "ixritro_logs_" + Guid.NewGuid().ToString("N"));

        public LogFilesTests()
        {
            Directory.CreateDirectory(dir);
            // The second log's argument carries extra values after its path; the downloaded copy
            // of that file is expected to report ecu_CAN_type 3.
            dev = new TestDevice("SDM500GPS", "--log", Log("a.bin", 40, 1000, new DateTime(2026, 5, 1, 10, 0, 0)), "--log", Log("b.bin", 25, 2000, new DateTime(2026, 6, 2, 14, 30, 0)) + ",3,4");
            USB_Comms.communications_port = dev.Port;
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Log windows opened by a test are closed before the main form; the list is copied
            // first because closing a form changes OpenForms while it is enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f != form && f is LogViewForm) f.Close();
            form.Close();
            form.Dispose();
            dev.Dispose();
            USB_Comms.communications_port = "Auto COM PORT";
        }

        // A log of 256-byte pages: slot 0 counts up from first by 50, logging time 0.1 s apart.
        string Log(string name, int pages, short first, DateTime utc)
        {
            var data = new byte[pages * 256];
            for (int p = 0; p < pages; p++)
            {
                // Slot 0 and the logging time are stored high byte first, and byte 3 holds the
                // page number. For page 24 of the second log: v = 2000 + 24 * 50 = 3200 and the
                // time is 10 + 24 * 10 = 250, the values the download test reads back.
                short v = (short)(first + p * 50);
                data[p * 256] = (byte)(v >> 8);
                data[p * 256 + 1] = (byte)v;
                data[p * 256 + 3] = (byte)p;
                data[p * 256 + 246] = (byte)((10 + p * 10) >> 8);
                data[p * 256 + 247] = (byte)(10 + p * 10);
            }
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            // The last-write time becomes the log's time: the list shows it and the downloaded
            // file reports it as time_date.
            File.SetLastWriteTimeUtc(path, utc);
            return path;
        }

        T Get<T>(string name) => (T)typeof(SDM_Form).GetField(name, Any).GetValue(form);
        void Invoke(string handler) => typeof(SDM_Form).GetMethod(handler, Any).Invoke(form, new object[] { form, EventArgs.Empty });
        /// <summary>
        /// Both properties read the field again on each access, so they follow whatever object the
        /// form holds at that moment.
        /// </summary>
        CheckedListBoxControl Files => Get<CheckedListBoxControl>("clb_LogFiles");
        Config_File Config => Get<Config_File>("device_config");

        // Runs body while each modal window that comes up is handed to answer.
        internal static void With(Func<Form, bool> answer, Action body)
        {
            var done = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // done keeps a window from being answered twice; when answer returns false the
                // window is taken out of done again and offered on the next tick. OpenForms is
                // copied because answering can close forms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.Visible && done.Add(f) && !answer(f)) done.Remove(f);
            };
            timer.Start();
            // The timer is stopped and disposed even when body throws, so it cannot answer windows
            // of a later test.
            try { body(); } finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// Treats a form as a file dialog when its owner field holds a FileDialog, fills that
        /// dialog's file name box with path and presses its open or save button; any other form
        /// gives false.
        /// </summary>
        internal static bool FileDialogWith(Form f, string path)
        {
            var owner = f.GetType().GetField("owner", Any)?.GetValue(f) as FileDialog;
            if (owner == null) return false;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(owner)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(owner)).PerformClick();
            return true;
        }

        /// <summary>
        /// Pumps messages every 20 ms until until() holds or ms milliseconds pass. A timeout
        /// returns quietly, so the assertions that follow report the failure.
        /// </summary>
        internal static void Wait(Func<bool> until, int ms = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        // Lists the files, checks the given ones and presses the button; save dialogs get path.
        int Download(string button, string path, params int[] files)
        {
            Invoke("bt_GetLogFileList_Click");
            foreach (int i in files) Files.SetItemChecked(i, true);
            int dialogs = 0;
            var worker = Get<BackgroundWorker>("logfile_download_worker");
            With(f => FileDialogWith(f, path) && ++dialogs > 0, () =>
            {
                Invoke(button);
                Wait(() => !worker.IsBusy && Files.CheckedIndices.Count == 0);
                // One more pump runs messages still queued when the wait ended, before the results
                // are read.
                Application.DoEvents();
            });
            return dialogs;
        }

        [Fact]
        public void The_list_shows_the_units_log_files()
        {
            Invoke("bt_GetLogFileList_Click");
            Assert.Equal("SDM OK", Get<ToolStripLabel>("tlb_device_status").Text);
            Assert.Equal(2, Files.Items.Count);
            Assert.StartsWith("LOG001 2026-05-01", Files.Items[0].ToString());
            Assert.StartsWith("LOG002 2026-06-02", Files.Items[1].ToString());
            Assert.Equal("Log Files: 2", Get<GroupBox>("gb_LogFileList").Text);
        }

        [Fact]
        public void A_downloaded_file_saves_as_sdl_and_opens_in_the_log_window()
        {
            string path = Path.Combine(dir, "b.sdl");
            // One checked file means exactly one save dialog, and the download is expected to
            // leave the configuration loaded.
            Assert.Equal(1, Download("bt_DownloadLogFiles_Click", path, 1));
            Assert.True(Config.loaded);

            // The saved file is opened again through the menu handler, answering its dialog with
            // the same path.
            With(f => FileDialogWith(f, path), () => typeof(SDM_Form).GetMethod("tsm_open_log_file_Click", Any).Invoke(form, new object[] { form, EventArgs.Empty }));
            var view = Application.OpenForms.OfType<LogViewForm>().Single();
            var file = (LogFile)typeof(LogViewForm).GetField("logfile", Any).GetValue(view);
            Assert.Equal(new DateTime(2026, 6, 2, 14, 30, 0), file.time_date);
            Assert.Equal(3, file.ecu_CAN_type);
            Assert.Equal(25, file.Data.Count);
            // 2000 + 24 * 50 = 3200 and 10 + 24 * 10 = 250, as the generator wrote them for the
            // last of the 25 pages.
            Assert.Equal(2000 + 24 * 50, file.Data[24].ecu[0]);
            Assert.Equal(250u, file.Data[24].logging_time);
            // Series 0 of the chart has one point per page, its Y values taken from slot 0.
            Assert.Equal(25, view.chart_log.Series(0).Count);
            Assert.Equal(2000 + 24 * 50, view.chart_log.Series(0).YValues[24]);
        }

        [Fact]
        public void Download_and_open_saves_the_file_and_charts_it()
        {
            string path = Path.Combine(dir, "a.sdl");
            // The return value is not checked here; the file must exist and a log window must show
            // all 40 pages.
            Download("bt_DownloadOpen_Click", path, 0);
            Assert.True(File.Exists(path));
            var view = Application.OpenForms.OfType<LogViewForm>().Single();
            Assert.Equal(40, view.chart_log.Series(0).Count);
        }

        [Fact]
        public void The_csv_of_each_type_has_its_header_and_a_row_per_page()
        {
            Invoke("bt_GetLogFileList_Click");
            // The configuration is read first; option_syvecs then chooses the CSV layout, 0 giving
            // a %DataLog% file and 1 a header of TIME and the slot labels.
            Get<ToolStripMenuItem>("tls_ReadConfig").PerformClick();
            Assert.True(Config.loaded);

            string manager = Path.Combine(dir, "a1.csv"), labelled = Path.Combine(dir, "a2.csv");
            Config.option_syvecs = 0;
            Assert.Equal(1, Download("bt_DownloadExportCSV_Click", manager, 0));
            var lines = File.ReadAllLines(manager);
            Assert.Equal("%DataLog%", lines[0]);
            // The rows after the "Log : " line must be exactly 40, one per page; the first starts
            // at 0.100 s (time 10) with slot 0 = 1000.
            Assert.Equal(40, lines.Length - 1 - Array.FindIndex(lines, l => l.StartsWith("Log : ")));
            Assert.StartsWith("00:00:00.100,1000,", lines[lines.Length - 40]);

            Config.option_syvecs = 1;
            Config.ecu_labels[0] = "RPM";
            Assert.Equal(1, Download("bt_DownloadExportCSV_Click", labelled, 0));
            lines = File.ReadAllLines(labelled);
            Assert.StartsWith("TIME,RPM,", lines[0]);
            // 41 lines: the header plus one row for each of the 40 pages.
            Assert.Equal(41, lines.Length);
        }

        [Fact]
        public void The_configuration_names_and_scales_the_log_slots()
        {
            var config = new SDM_500GPS_Config();
            // VBAT, GEAR, TRIP 1, TRIP 2, ODO and the 32-bit Time take slots 0 to 6.
            foreach (var channel in config.INT_Channels.Take(6).Cast<Valralio.DataTypes.Data_Item>()) channel.enabled = 1;
            ((Valralio.DataTypes.Data_Item)config.INT_Channels[0]).display_units = 2;
            config.datasets[0, 1] = 5;
            var image = new byte[65536];
            config.Convert_Settings_To_Array(ref image);
            ((Valralio.DataTypes.CAN_Protocol)config.CAN_Buses[0]).rx_mode = 26;

            var file = new Config_File();
            file.Load_From_Config(config);
            Assert.True(file.loaded);
            Assert.Equal(new[] { "VBAT", "GEAR", "TRIP 1", "TRIP 2", "ODO", "Time", "" }, file.ecu_labels.Take(7).Select(l => l.Trim()));
            // With display_units 2 on the first channel, raw 1234 is expected to scale to 12.34
            // and to print with its unit as "12.34 V".
            Assert.Equal(12.34, file.GetParameterInRealUnits(0, 1234));
            Assert.Equal("12.34 V", file.GetParameterAsString(1234, 0));
            Assert.Equal(5, file.datasets[0, 1]);
            Assert.Equal(1, file.option_syvecs);
        }

        [Fact]
        public void A_cancelled_download_saves_nothing()
        {
            string path = Path.Combine(dir, "cancelled.sdl");
            Invoke("bt_GetLogFileList_Click");
            Get<ToolStripMenuItem>("tls_ReadConfig").PerformClick();
            Files.SetItemChecked(0, true);
            Files.SetItemChecked(1, true);
            int dialogs = 0;
            var worker = Get<BackgroundWorker>("logfile_download_worker");
            With(f => FileDialogWith(f, path) && ++dialogs > 0, () =>
            {
                // Progress is raised on the form's thread; the first report while the worker runs
                // and no cancel is pending presses Cancel, so the first file stops part way. The
                // test then expects no save dialog for either file, between 1 and 39 of its 40
                // pages in tempfile, and every tick cleared.
                worker.ProgressChanged += (s, e) => { if (worker.IsBusy && !worker.CancellationPending) Invoke("bt_cancel_downloads_Click"); };
                Invoke("bt_DownloadLogFiles_Click");
                Wait(() => !worker.IsBusy);
                Application.DoEvents();
            });
            Assert.Equal(0, dialogs);
            Assert.False(File.Exists(path));
            Assert.True(USB_Comms.transfer_cancelled);
            Assert.InRange(Get<LogFile>("tempfile").Data.Count, 1, 39);
            Assert.Equal(0, Files.CheckedIndices.Count);
        }

        [Fact]
        public void Erasing_empties_the_list()
        {
            Invoke("bt_GetLogFileList_Click");
            // files_count is a static value of USB_Comms that the listing sets.
            Assert.Equal(2, USB_Comms.files_count);
            Invoke("bt_clear_logfiles_Click");
            Assert.Equal("SDM OK", Get<ToolStripLabel>("tlb_device_status").Text);
            // The list is empty right after erasing, and a fresh listing then reports no files on
            // the unit.
            Assert.Equal(0, Files.Items.Count);
            Invoke("bt_GetLogFileList_Click");
            Assert.Equal(0, USB_Comms.files_count);
            Assert.Equal("Log Files: 0", Get<GroupBox>("gb_LogFileList").Text);
        }
    }
}
