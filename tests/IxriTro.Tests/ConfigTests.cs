/*
 * Checks how Valralio_Config saves, reopens and converts configurations: whole-file round trips,
 * the row format of the file, the refusal of bad files, the byte image of display pages, and the
 * channel pick list of a display slot. Save and Load run the library calls inside a Dialogs
 * instance. Its WinForms timer answers the file dialogs and message boxes that those calls open
 * modally on the test thread. Each test instance gets its own temporary file name, and xUnit's
 * call to Dispose deletes that file after the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valralio.DataTypes;
using Valralio.SDM;
using Valralio.SDM.Display_Pages;
using Xunit;

namespace IxriTro.Tests
{
    /// <summary>
    /// Answers the modal dialogs a job opens on this thread: a file dialog gets the given file name
    /// and OK (null: Cancel); a message box gets its default button and its caption is kept in Boxes.
    /// The click is posted, so that a dialog it opens in turn is answered as well.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// This is the Windows Forms timer, since only System.Windows.Forms supplies a Timer here.
        /// Its Tick runs on the test thread through the message loop, which a modal dialog keeps
        /// pumping, so dialogs are found while ShowDialog blocks the caller.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Each form is handled only once. A dialog whose posted click has not yet run is still
        /// open at the next tick and would otherwise be clicked again. A form that is neither kind
        /// stays in this set, so it is never looked at again.
        /// </summary>
        readonly HashSet<Form> answered = new HashSet<Form>();
        public readonly List<string> Boxes = new List<string>();

        public Dialogs(string fileName)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!answered.Add(f)) continue;
                    IButtonControl button = f.AcceptButton;
                    // Forms are told apart only by their runtime type name; a message box keeps
                    // its AcceptButton, taken above, as the default answer.
                    if (f.GetType().Name == "MessageBoxForm")
                        Boxes.Add(f.Text);
                    else if (f.GetType().Name != "DialogForm")
                        continue;
                    else if (fileName == null)
                        button = f.CancelButton;
                    else
                        foreach (Control c in f.Controls)
                            if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = fileName;
                    // The click is posted rather than made inside the tick, so the handler returns
                    // first. A dialog opened by that click then runs its own modal loop, and later
                    // ticks answer it. A form with no such button is closed instead.
                    f.BeginInvoke(new Action(() => { if (button != null) button.PerformClick(); else f.Close(); }));
                }
            };
            timer.Start();
        }

        public void Dispose() { timer.Dispose(); }
    }

    public class ConfigTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test class instance keeps tests from sharing a file.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "cfg" + Guid.NewGuid().ToString("N") + ".pdc");

        public void Dispose() { File.Delete(file); }

        int Save(Valralio_Config config)
        {
            using (new Dialogs(file)) return config.Save_Configuration_To_File();
        }

        int Load(byte[] raw, Dialogs dialogs = null)
        {
            // A caller passes its own Dialogs only when it wants to read Boxes afterwards.
            // Load_Configuration_From_File gets the local raw by ref, so a caller sees the data
            // only if the file is read into the array it passed.
            using (var d = dialogs ?? new Dialogs(file)) return Valralio_Config.Load_Configuration_From_File(ref raw);
        }

        static Valralio_Display_Page_Setting_300_500 Slot(Valralio_Config config, int page, int slot)
        {
            return (Valralio_Display_Page_Setting_300_500)((Display_Page_300_500)config.Display_Pages[page]).Settings[slot];
        }

        // Opens the slot's list and leaves it with Escape, as a user who only looks.
        static string Escaped(Valralio_Display_Page_Setting_300_500 slot)
        {
            // Among the open forms, the callback acts only on the channel list window: it sends
            // that window Escape through its private KeyDown handler and reports true.
            LogFilesTests.With(f =>
            {
                if (!(f is Data_Input_Window_dropbox)) return false;
                f.GetType().GetMethod("Data_Input_Window_dropbox_KeyDown", LogFilesTests.Any).Invoke(f, new object[] { f, new KeyEventArgs(Keys.Escape) });
                return true;
            }, () => slot.Edit_Value("VALUE"));
            return slot.VALUE;
        }

        /// <summary>
        /// The reference buffer holds one item per ref, labelled CH plus the ref. For example, refs
        /// 0, 2, 3 give CH0, CH2, CH3, so value 2 names reference_idx 2, which is the second entry
        /// and not the third.
        /// </summary>
        static Valralio_Display_Page_Setting_300_500 Slot(int type, byte value, params byte[] refs)
        {
            var buffer = refs.Select(r => (object)new Data_Item { label = "CH" + r, reference_idx = r }).ToList();
            var slot = new Valralio_Display_Page_Setting_300_500("slot", type);
            slot.Set_Reference_Buffer(ref buffer);
            slot.Set_Value(value);
            return slot;
        }

        [Fact]
        public void Channel_list_opens_on_the_slot_channel_when_an_earlier_channel_takes_two_places()
        {
            // Value 2 must resolve by reference index to CH2, not by position, where the third
            // entry is CH3.
            Assert.Equal("CH2", Escaped(Slot(0, 2, 0, 2, 3)));
        }

        [Fact]
        public void Channel_list_of_a_removed_channel_opens_on_NONE()
        {
            // No entry has reference_idx 2, so the list is expected to show NONE.
            Assert.Equal("NONE", Escaped(Slot(0, 2, 0, 1)));
        }

        [Fact]
        public void Page_edits_with_no_current_cell_do_nothing()
        {
            // A new DataGridView has no current cell; the test passes if both calls return without
            // throwing.
            var grid = new DataGridView();
            Valralio_Config config = new SDM_500GPS_Config();
            Display_Page_Grid_Functions.Page_Label_Edit(ref grid, ref config);
            Display_Page_Grid_Functions.Page_Edit(ref grid, ref config);
        }

        [Fact]
        public void Pages_past_the_device_maximum_are_not_written_over_the_next_regions()
        {
            var config = new SDM_500GPS_Config();
            // The test fills exactly to DEVICE_max_pages_number, adds six more pages of another
            // kind, and expects a byte-for-byte identical image, so the extra pages must leave no
            // trace.
            while (config.Display_Pages.Count < config.DEVICE_max_pages_number)
                config.Display_Pages.Add(new Display_Page_300_500((Display_Page_300_500)config.Pages_Selection[2]));
            byte[] full = new byte[65536], over = new byte[65536];
            config.Convert_Settings_To_Array(ref full);
            for (int i = 0; i < 6; i++) config.Display_Pages.Add(new Display_Page_300_500((Display_Page_300_500)config.Pages_Selection[3]));
            config.Convert_Settings_To_Array(ref over);
            Assert.Equal(full, over);
        }

        [Fact]
        public void Configuration_saved_and_reopened_comes_back_the_same()
        {
            var config = new SDM_500GPS_Config();
            foreach (Valralio_Device_Setting setting in config.Settings) setting.Verify_Setting();     // pick-list limits, as reopening sets them
            ((Valralio_Device_Setting)config.Settings[1]).Set_Values(6500, 0, 9000, 100);
            var an = (ANALOG_Input)config.AN_Inputs[0];
            an.enabled = 1;
            an.label = "BOOST";
            byte[] image = new byte[65536];
            config.Convert_Settings_To_Array(ref image);
            // the starting page's channel slot offers the log buffer's channels
            Slot(config, 0, 3).Set_Value(an.reference_idx);
            Assert.Equal("BOOST", Slot(config, 0, 3).VALUE.Trim());
            config.Display_Pages.Add(new Display_Page_300_500((Display_Page_300_500)config.Pages_Selection[2]));
            ((Display_Page_300_500)config.Display_Pages[1]).Set_Label("MY PAGE");
            // Dialogs gives the save dialog this test's file name.
            Save(config);

            var back = new SDM_500GPS_Config();
            // The expected return value is the device type read from the file.
            Assert.Equal(Valralio_Config.DEVICE_TYPE_SDM500GPS, Load(back.fram_buffer_config_read));
            back.Convert_Array_To_Settings();

            Assert.Equal(6500, ((Valralio_Device_Setting)back.Settings[1]).Get_num_Value());
            Assert.Equal("BOOST", ((ANALOG_Input)back.AN_Inputs[0]).label.Trim());
            Assert.Equal("BOOST", Slot(back, 0, 3).VALUE.Trim());
            Assert.Equal(2, back.Display_Pages.Count);
            Assert.Equal(((Display_Page_300_500)config.Pages_Selection[2]).REF_IDX, ((Display_Page_300_500)back.Display_Pages[1]).REF_IDX);
            back.Convert_Settings_To_Array(ref image);
            // Only the first 0x5000 bytes (20480) are compared between the saved image and the one
            // rebuilt from the reopened settings.
            Assert.Equal(config.fram_buffer_config_write.Take(0x5000), image.Take(0x5000));
        }

        [Fact]
        public void Saved_SDM301_file_reopens_as_SDM301()
        {
            Save(new SDM_301_Config());
            Assert.Equal(Valralio_Config.DEVICE_TYPE_SDM301, Load(new byte[65536]));
        }

        [Fact]
        public void File_of_an_unknown_model_is_refused()
        {
            // The file has a model line, two four-digit lines and one full row. The unknown model
            // must give 0, exactly one message box, and an untouched buffer.
            File.WriteAllLines(file, new[] { "SDM999", "0001", "0001", new string('1', 32) });
            byte[] raw = new byte[65536];
            var dialogs = new Dialogs(file);
            Assert.Equal(0, Load(raw, dialogs));
            Assert.Single(dialogs.Boxes);
            Assert.All(raw, b => Assert.Equal(0, b));
        }

        [Fact]
        public void Rows_from_the_fourth_line_fill_16_bytes_each_and_a_short_row_is_skipped()
        {
            // Each 32-hex-digit row fills 16 bytes. Rows are placed by their line position: the
            // short ABCD row leaves bytes 16 to 31 at zero, and the next row lands at 32, giving
            // 0x33.
            File.WriteAllLines(file, new[] { "SDM100", "0001", "0003", new string('1', 32), "ABCD", new string('3', 32) });
            byte[] raw = new byte[65536];
            Assert.Equal(Valralio_Config.DEVICE_TYPE_SDM100, Load(raw));
            Assert.All(raw.Take(16), b => Assert.Equal(0x11, b));
            Assert.All(raw.Skip(16).Take(16), b => Assert.Equal(0, b));
            Assert.All(raw.Skip(32).Take(16), b => Assert.Equal(0x33, b));
        }

        [Fact]
        public void Row_that_is_not_hex_is_reported_and_the_rows_before_it_are_kept()
        {
            // The second row's Z is not hex. The first row's 0x22 bytes stay, and the row after
            // the bad one is not read either, so bytes 16 to 47 stay zero.
            File.WriteAllLines(file, new[] { "SDM100", "0001", "0002", new string('2', 32), new string('Z', 32), new string('4', 32) });
            byte[] raw = new byte[65536];
            var dialogs = new Dialogs(file);
            Assert.Equal(0, Load(raw, dialogs));
            Assert.Equal(new[] { "Error Message" }, dialogs.Boxes);
            Assert.All(raw.Take(16), b => Assert.Equal(0x22, b));
            Assert.All(raw.Skip(16).Take(32), b => Assert.Equal(0, b));
        }
    }
}
