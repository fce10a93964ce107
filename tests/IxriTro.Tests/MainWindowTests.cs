/*
 * Tests the main SDM_Form through its menu items, buttons and handlers: switching models, saving
 * and reopening .pdc files, editing pages and settings, stepping tabs, writing and reading the
 * unit, time sync, calibration, unlock codes, CAN message logging, firmware update and the log
 * chart. Private members are reached by reflection through Get and Invoke, and Click first selects
 * the tab page holding a button. This class's own With answers modal windows from timer ticks
 * inside their modal loops and also records each window with a msgbox_text field in messages and
 * closes it with OK, so tests can assert on message box text. The static communications_port is
 * reset in the constructor and in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valralio.SDM;
using Xunit;

namespace IxriTro.Tests
{
    /// <summary>
    /// The main window's jobs, driven through its own controls and handlers. Dialogs are answered
    /// by a timer that runs while the modal loop of the dialog is up.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Includes Public, so fields, properties' backing controls and handlers are found whatever
        /// their visibility.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly SDM_Form form = new SDM_Form();
        /// <summary>
        /// Each entry is "window title|message text", searched with Contains by the tests.
        /// </summary>
        readonly List<string> messages = new List<string>();

        public MainWindowTests()
        {
            USB_Comms.communications_port = "Auto COM PORT";
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            USB_Comms.communications_port = "Auto COM PORT";
        }

        T Get<T>(string name) => (T)typeof(SDM_Form).GetField(name, Any).GetValue(form);
        /// <summary>
        /// Read again on every access, so it follows whatever loaded_config holds at that moment,
        /// for example after a model item or Open has run.
        /// </summary>
        Valralio_Config Config => (Valralio_Config)Get<object>("loaded_config");
        string Status => Get<ToolStripLabel>("tlb_device_status").Text;

        // Shows the button's tab and clicks the button.
        void Click(string button)
        {
            var b = Get<Button>(button);
            // Walks up the parents to the tab page holding the button and selects it; PerformClick
            // raises Click only on a control that can be selected, which needs it visible.
            for (Control c = b; c != null; c = c.Parent)
                if (c is DevExpress.XtraTab.XtraTabPage page) Get<DevExpress.XtraTab.XtraTabControl>("tc_main").SelectedTabPage = page;
            Application.DoEvents();
            b.PerformClick();
        }

        // Runs body while every modal window that comes up is handed to answer; message boxes are
        // recorded in messages and answered OK.
        void With(Func<Form, bool> answer, Action body)
        {
            var done = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Skips the main form, windows that are not modal or not shown, and windows
                    // already handled.
                    if (f == form || !f.Modal || !f.Visible || !done.Add(f)) continue;
                    // Only the application's message box window has a field of this name, so its
                    // presence marks a message box.
                    var text = f.GetType().GetField("msgbox_text", Any);
                    if (text != null)
                    {
                        messages.Add(f.Text + "|" + text.GetValue(f));
                        // A worker's message box belongs to the worker's thread.
                        f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.OK));
                    }
                    else if (!answer(f)) done.Remove(f);
                }
            };
            timer.Start();
            try { body(); } finally { timer.Stop(); timer.Dispose(); }
        }

        // Answers a file dialog with a path; false for other windows.
        static bool FileDialogWith(Form f, string path)
        {
            // Any other window gives false, so callers can chain further answers with ||.
            var owner = f.GetType().GetField("owner", Any)?.GetValue(f) as FileDialog;
            if (owner == null) return false;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(owner)).Text = path;
            // Clicked after this tick, so a prompt that the click opens is answered by the next ones.
            f.BeginInvoke((Action)((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(owner)).PerformClick);
            return true;
        }

        /// <summary>
        /// Same loop as in LogFilesTests but with a 10 s default.
        /// </summary>
        static void Wait(Func<bool> until, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        /// <summary>
        /// A child setting (its description starts with a space) with no string choices and a range
        /// wider than 10, so the min + 1, 2, 3 and 5 used below stay inside it. Called after a
        /// reload, it applies the same rule to the new configuration.
        /// </summary>
        Valralio_Device_Setting FirstNumericSetting() =>
            Config.Settings.Cast<Valralio_Device_Setting>().First(s => s.description.StartsWith(" ") && s.str_values == "" && s.Get_num_Max() > s.Get_num_Min() + 10);

        [Fact]
        public void Every_model_item_switches_the_model_and_shows_its_pages()
        {
            // The form starts with a model whose pages are already listed.
            Assert.True(Get<DataGridView>("grid_Pages").Rows.Count > 0);
            // Each model menu item and the device_type it must select; SDM500GPS is 501.
            var items = new Dictionary<string, int> { { "tls_uSDM100", 100 }, { "tls_uSDM102", 102 }, { "tls_SDM300", 300 }, { "tls_SDM301", 301 },
                { "tls_SDM500", 500 }, { "tls_SDM500GPS", 501 }, { "tls_SDM700", 700 }, { "tls_VMU900", 900 } };
            foreach (var item in items)
            {
                Get<ToolStripMenuItem>(item.Key).PerformClick();
                Assert.Equal(item.Value, Config.device_type);
                Assert.Equal(Config.Display_Pages.Count, Get<DataGridView>("grid_Pages").Rows.Count);
                // The page group box shows the count before a slash.
                Assert.StartsWith("PAGES " + Config.Display_Pages.Count + "/", Get<GroupBox>("gb_Pages").Text);
            }
        }

        [Fact]
        public void A_saved_pdc_opens_again_with_the_same_pages_and_settings_and_unticked_parts_stay()
        {
            // A fixed name in the temp folder; deleted first so File.Exists proves this save wrote
            // it.
            string path = Path.Combine(Path.GetTempPath(), "ixritro_test.pdc");
            File.Delete(path);
            Get<ToolStripMenuItem>("tls_SDM300").PerformClick();
            var setting = FirstNumericSetting();
            short min = setting.Get_num_Min();
            // Sets the value to min + 3 and keeps the range and step as they were.
            setting.Set_Values((short)(min + 3), min, setting.Get_num_Max(), setting.Get_num_Step());
            string[] pages = Config.Display_Pages.Cast<Display_Page_300_500>().Select(p => p.layout_description).ToArray();
            With(f => FileDialogWith(f, path), () => Get<ToolStripMenuItem>("tls_SaveConfig").PerformClick());
            Assert.True(File.Exists(path));

            // Another model is chosen first, so the reopened file has to restore model 300 as well
            // as its pages and values.
            Get<ToolStripMenuItem>("tls_VMU900").PerformClick();
            // The dialog is answered first; the import options window that follows is passed to
            // Next with every part left ticked.
            With(f => FileDialogWith(f, path) || f is Open_Import_Option && Next(f, false), () => Get<ToolStripMenuItem>("tls_OpenConfig").PerformClick());
            Assert.Equal(300, Config.device_type);
            Assert.Equal(pages, Config.Display_Pages.Cast<Display_Page_300_500>().Select(p => p.layout_description).ToArray());
            Assert.Equal(min + 3, FirstNumericSetting().Get_num_Value());
            Assert.Equal(pages.Length, Get<DataGridView>("grid_Pages").Rows.Count);

            // Settings left unticked keep the value the window has now.
            FirstNumericSetting().Set_Values((short)(min + 5), min, setting.Get_num_Max(), setting.Get_num_Step());
            // Reopened with settings unticked, the setting must keep min + 5 instead of the saved
            // min + 3.
            With(f => FileDialogWith(f, path) || f is Open_Import_Option && Next(f, true), () => Get<ToolStripMenuItem>("tls_OpenConfig").PerformClick());
            Assert.Equal(min + 5, FirstNumericSetting().Get_num_Value());
        }

        [Fact]
        public void Pages_are_added_removed_and_moved()
        {
            var grid = Get<DataGridView>("grid_Pages");
            int count = Config.Display_Pages.Count;
            var first = Config.Display_Pages[0];
            // With row 0 current, the new page goes in at index 0 and the former first page moves
            // to index 1.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            // The chooser offers the model's page templates; the first non-virtual one that may repeat is picked.
            int pick = Config.Pages_Selection.Cast<Display_Page_300_500>().ToList().FindIndex(p => !p.only_one && !p.is_virtual);
            With(f => f is Valralio.DataTypes.Data_Input_Window_dropbox && Pick(f, pick), () => Click("bt_page_add"));
            Assert.Equal(count + 1, Config.Display_Pages.Count);
            Assert.Equal(count + 1, grid.Rows.Count);
            Assert.Same(first, Config.Display_Pages[1]);

            // Move up brings the page back to index 0; move down then takes the same page to index
            // 1, which shows the current row follows the moved page.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Click("bt_page_move_up");
            Assert.Same(first, Config.Display_Pages[0]);
            Click("bt_page_move_down");
            Assert.Same(first, Config.Display_Pages[1]);

            grid.CurrentCell = grid.Rows[1].Cells[0];
            // Row 1 holds the original first page, which must be gone afterwards.
            Click("bt_page_remove");
            Assert.Equal(count, Config.Display_Pages.Count);
            Assert.DoesNotContain(first, Config.Display_Pages);
        }

        static bool Pick(Form f, int index)
        {
            // result_index is a public field, so the default GetField flags find it; closing the
            // window returns control to the handler that opened it.
            f.GetType().GetField("result_index").SetValue(f, index);
            f.Close();
            return true;
        }

        [Fact]
        public void The_settings_grid_edits_a_value_of_the_current_model()
        {
            Get<ToolStripMenuItem>("tls_SDM300").PerformClick();
            var tabs = Get<DevExpress.XtraTab.XtraTabControl>("tc_main");
            tabs.SelectedTabPage = Get<DevExpress.XtraTab.XtraTabPage>("tabSettings");
            Application.DoEvents();
            var grid = Get<DataGridView>("grid_Settings");
            var setting = FirstNumericSetting();
            int row = Config.Settings.IndexOf(setting);
            // The grid is bound to the Settings list object itself, so row indexes and list
            // indexes agree.
            Assert.Same(Config.Settings, grid.DataSource);

            int header = row;
            while (((Valralio_Device_Setting)Config.Settings[header]).description.StartsWith(" ")) header--;
            grid.CurrentCell = grid.Rows[header].Cells[0];
            // Clicking the header is expected to make the setting's row visible.
            Invoke("grid_Settings_CellClick", grid, new DataGridViewCellEventArgs(0, header));
            Assert.True(grid.Rows[row].Visible);

            short target = (short)(setting.Get_num_Min() + 1);
            grid.CurrentCell = grid.Rows[row].Cells[1];
            // A click on the value column opens NumericDataEdit, which Answer fills with min + 1
            // and closes.
            With(f => f is Valralio.DataTypes.NumericDataEdit && Answer(f, target), () => Invoke("grid_Settings_CellClick", grid, new DataGridViewCellEventArgs(1, row)));
            Assert.Equal(target, setting.Get_num_Value());
        }

        static bool Answer(Form f, short value)
        {
            // result is a public field, so it is set with the default GetField flags before
            // closing.
            f.GetType().GetField("result").SetValue(f, value);
            f.Close();
            return true;
        }

        /// <summary>
        /// Passes the arguments as given, so each call supplies the sender and the event args the
        /// handler expects.
        /// </summary>
        void Invoke(string handler, params object[] args) => typeof(SDM_Form).GetMethod(handler, Any).Invoke(form, args);

        [Fact]
        public void Brackets_step_through_the_shown_tabs_and_advanced_mode_shows_com_diagnostics()
        {
            var tabs = Get<DevExpress.XtraTab.XtraTabControl>("tc_main");
            int last = tabs.TabPages.Count - 1;
            // The COM diagnostics tab is the last page of the tab control.
            Assert.Same(Get<DevExpress.XtraTab.XtraTabPage>("tab_COM_diag"), tabs.TabPages[last]);
            tabs.SelectedTabPageIndex = last - 1;
            // Without advanced mode the last tab is not reachable: ] from the one before it stays
            // put, while [ still steps back one.
            Invoke("SDM_Form_KeyDown", form, new KeyEventArgs(Keys.OemCloseBrackets));
            Assert.Equal(last - 1, tabs.SelectedTabPageIndex);
            Invoke("SDM_Form_KeyDown", form, new KeyEventArgs(Keys.OemOpenBrackets));
            Assert.Equal(last - 2, tabs.SelectedTabPageIndex);

            Get<ToolStripButton>("tls_AdvancedSettings").PerformClick();
            // Advanced mode is taken as on when the pages grid shows more than two columns; ] then
            // reaches the last tab.
            Assert.True(Get<DataGridView>("grid_Pages").Columns.Count > 2);
            tabs.SelectedTabPageIndex = last - 1;
            Invoke("SDM_Form_KeyDown", form, new KeyEventArgs(Keys.OemCloseBrackets));
            Assert.Equal(last, tabs.SelectedTabPageIndex);
        }

        // A .pdc of the given model, the way Save_Configuration_To_File writes one.
        static string Pdc(Valralio_Config config)
        {
            byte[] image = new byte[65536];
            config.Convert_Settings_To_Array(ref image);
            // One line per 16 bytes from 0 up to ADDR_SETTINGS_RANGE_END; an end of 0x0FFF gives
            // (4095 + 1) / 16 = 256 rows, written as "0100" in the third header line.
            int rows = (config.ADDR_SETTINGS_RANGE_END + 1) / 16;
            var lines = new List<string> { config.device_type_str, "0001", rows.ToString("X4") };
            // BitConverter.ToString gives "AB-CD-..."; removing the dashes leaves 32 hex digits
            // per row.
            for (int r = 0; r < rows; r++) lines.Add(BitConverter.ToString(image, r * 16, 16).Replace("-", ""));
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void A_configuration_written_to_the_unit_reads_back_the_same()
        {
            using (var dev = new TestDevice("SDM300"))
            {
                USB_Comms.communications_port = dev.Port;
                Get<ToolStripMenuItem>("tls_SDM300").PerformClick();
                var setting = FirstNumericSetting();
                short value = (short)(setting.Get_num_Min() + 2);
                setting.Set_Values(value, setting.Get_num_Min(), setting.Get_num_Max(), setting.Get_num_Step());
                int pages = Config.Display_Pages.Count;

                Get<ToolStripMenuItem>("tls_WriteConfig").PerformClick();
                Assert.Equal("WRITE OK", Status);

                // Switching to another model before reading proves the read restores model 300,
                // the value and the page count from the unit.
                Get<ToolStripMenuItem>("tls_uSDM100").PerformClick();
                Get<ToolStripMenuItem>("tls_ReadConfig").PerformClick();
                Assert.Equal("READ OK", Status);
                Assert.Equal(300, Config.device_type);
                Assert.Equal(value, FirstNumericSetting().Get_num_Value());
                Assert.Equal(pages, Get<DataGridView>("grid_Pages").Rows.Count);
            }
        }

        [Fact]
        public void A_configuration_of_another_model_is_not_written()
        {
            // The unit holds an SDM300 configuration while the window is switched to SDM100, so
            // writing must fail with a mismatch message.
            using (var dev = new TestDevice("SDM300", "--pdc", Pdc(new SDM_300_Config())))
            {
                USB_Comms.communications_port = dev.Port;
                Get<ToolStripMenuItem>("tls_uSDM100").PerformClick();
                // f => false answers no other window; message boxes are still recorded and closed
                // by With.
                With(f => false, () => Get<ToolStripMenuItem>("tls_WriteConfig").PerformClick());
                Assert.Equal("FAILED", Status);
                Assert.Contains(messages, m => m.Contains("|Mismatch between connected(SDM300) device and configuration(SDM100)"));
            }
        }

        [Fact]
        public void Sync_time_reports_the_unit_ok_and_fails_without_a_unit()
        {
            using (var dev = new TestDevice("SDM500GPS"))
            {
                USB_Comms.communications_port = dev.Port;
                Click("bt_sync_time");
                Assert.Equal("SDM OK", Status);
                // With the unit paused, the same button is expected to end in FAILED.
                dev.Pause();
                Click("bt_sync_time");
                Assert.Equal("FAILED", Status);
            }
        }

        [Fact]
        public void Calibrate_reports_the_unit_ok()
        {
            using (var dev = new TestDevice("SDM500GPS"))
            {
                USB_Comms.communications_port = dev.Port;
                Click("bt_calibrate_accel");
                Assert.Equal("SDM OK", Status);
            }
        }

        [Fact]
        public void A_refused_unlock_code_is_reported_and_the_dialog_stays_open()
        {
            using (var dev = new TestDevice("SDM500"))
            {
                USB_Comms.communications_port = dev.Port;
                bool clicked = false, stayed_open = false;
                With(f =>
                {
                    if (!(f is OptionsUnlock)) return false;
                    // The first time the unlock window is seen, it picks option 1 and code 12 and
                    // queues the click, so the click runs after this tick and its message box is
                    // handled by later ticks; false keeps the window on offer.
                    if (!clicked)
                    {
                        ((ComboBox)f.GetType().GetField("cb_option", Any).GetValue(f)).SelectedIndex = 1;
                        ((NumericUpDown)f.GetType().GetField("nm_code0", Any).GetValue(f)).Value = 12;
                        f.BeginInvoke((Action)((Button)f.GetType().GetField("bt_enable_device_options", Any).GetValue(f)).PerformClick);
                        clicked = true;
                        return false;
                    }
                    // Once a message has been recorded, the window's visibility shows whether the
                    // refusal left it open, and it is then closed.
                    if (messages.Count == 0) return false;
                    stayed_open = f.Visible;
                    f.Close();
                    return true;
                }, () => Click("bt_enable_device_options"));
                Assert.True(stayed_open);
                Assert.Contains(messages, m => m.Contains("not accepted"));
            }
        }

        [Fact]
        public void Com_diagnostics_start_stop_clear_and_save_the_can_log()
        {
            string traffic = Path.GetTempFileName(), saved = Path.GetTempFileName();
            // Two frames of the form id followed by data bytes, read by the unit from this file.
            File.WriteAllLines(traffic, new[] { "18FF010A 6A 01 02 03 04 05 06 07", "0CF00400 11 22" });
            using (var dev = new TestDevice("SDM500GPS", "--can1", traffic))
            {
                USB_Comms.communications_port = dev.Port;
                Get<ToolStripButton>("tls_AdvancedSettings").PerformClick();
                var box = Get<TextBox>("tb_can_bus_msgs");
                Click("bt_start_stop_can_msg_logging");
                Wait(() => box.Text.Contains("18FF010A 6A 01 02 03 04 05 06 07"));
                // A substring, so the id is accepted with or without its leading zero.
                Assert.Contains("CF00400 11 22", box.Text);
                // The window must keep up with a full log, or the Stop click waits behind the messages: then
                // the pump below does not return until a watchdog ends the logging after 30 s.
                var worker = Get<System.ComponentModel.BackgroundWorker>("com_msg_logging_worker");
                // A single shot after 30 s (period -1) cancels the logging worker, so the test
                // cannot hang if the window falls behind.
                using (new System.Threading.Timer(_ => worker.CancelAsync(), null, 30000, -1))
                    Wait(() => box.Text.Length > 7500, 30000);
                Assert.True(Get<bool>("logging_can_msgs"));
                Click("bt_start_stop_can_msg_logging");
                Wait(() => !Get<bool>("logging_can_msgs"));
                Assert.False(Get<bool>("logging_can_msgs"));
                // Once logging stops, the status label is expected to read SDM STATUS.
                Assert.Equal("SDM STATUS", Status);

                string text = box.Text;
                With(f => FileDialogWith(f, saved), () => Click("bt_save_logged_can_msgs"));
                // The saved file holds the box text followed by one line break.
                Assert.Equal(text + Environment.NewLine, File.ReadAllText(saved));
                Click("bt_clear_logged_can_msgs");
                Assert.Equal("", box.Text);
            }
        }

        [Fact]
        public void A_firmware_update_sends_every_hex_line_over_the_chosen_port()
        {
            string hex = Path.GetTempFileName(), received = Path.GetTempFileName();
            // 150 lines in Intel HEX layout: count 0x10, address i * 16, record type 00, 16 data
            // bytes written as 32 'A's, and i % 256 as the last two hex digits.
            var lines = Enumerable.Range(0, 150).Select(i => ":10" + (i * 16).ToString("X4") + "00" + new string('A', 32) + (i % 256).ToString("X2")).ToArray();
            File.WriteAllLines(hex, lines);
            // A .txt file with the same name beside the hex file, whose text must appear at the
            // start of the firmware notes.
            File.WriteAllText(Path.ChangeExtension(hex, "txt"), "Release notes: new page types.");
            using (var dev = new TestDevice("SDM500GPS", "--hex-out", received))
            {
                var ports = Get<ComboBox>("cb_update_com_port_selection");
                // The DropDown handler fills the list; committing the choice is what sets
                // USB_Comms.communications_port.
                Invoke("cb_update_com_port_selection_DropDown", ports, EventArgs.Empty);
                ports.SelectedItem = dev.Port;
                Invoke("cb_update_com_port_selection_SelectionChangeCommitted", ports, EventArgs.Empty);
                Assert.Equal(dev.Port, USB_Comms.communications_port);

                With(f => FileDialogWith(f, hex), () =>
                {
                    Click("bt_update_firmware");
                    // The button comes back enabled when the update ends, with a 30 s limit.
                    Wait(() => Get<Button>("bt_update_firmware").Enabled, 30000);
                });
                Assert.StartsWith("Release notes: new page types.", Get<TextBox>("tb_firmware_notes").Text);
                Assert.Contains("Device programmed correctly.", Get<TextBox>("tb_firmware_notes").Text);
                Assert.Contains(messages, m => m.Contains("Device Programmed successfully!"));
                // The unit must have received every line exactly as the file holds it.
                Assert.Equal(lines, File.ReadAllLines(received));
            }
        }

        [Fact]
        public void The_log_window_charts_the_pages_after_a_gap()
        {
            var file = new LogFile();
            // Times in hundredths of a second with a jump from 30 to 200.
            foreach (uint t in new uint[] { 10, 20, 30, 200, 210, 220 }) file.Data.Add(new LogPage { logging_time = t });
            Invoke("Show_Log_File", file);
            var view = Application.OpenForms.OfType<LogViewForm>().Single();
            var series = view.chart_log.Series(0);
            double[] x = Enumerable.Range(0, series.Count).Select(i => series.XValues[i]).ToArray();
            view.Close();
            // The page at 200, the first one after the gap, is expected to be left out; the others
            // plot at logging_time / 100, so six pages give five points.
            Assert.Equal(new[] { 0.1, 0.2, 0.3, 2.1, 2.2 }, x);
        }

        static bool Next(Form f, bool untick_settings)
        {
            // When asked, clears cb_settings so the settings part is not imported, then presses
            // Next.
            if (untick_settings) ((CheckBox)f.GetType().GetField("cb_settings", Any).GetValue(f)).Checked = false;
            ((Button)f.GetType().GetField("bt_next", Any).GetValue(f)).PerformClick();
            return true;
        }
    }
}
