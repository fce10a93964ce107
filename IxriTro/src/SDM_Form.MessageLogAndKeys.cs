/*
 * Shows the CAN log that com_msg_logging_worker reports, and handles the log buttons, bracket-key tab
 * stepping and first-time setup of the settings grid. Each progress report copies the message
 * text, count and frequency held in USB_Comms into the log box and label, and advances a looping
 * progress bar. When the worker ends, the status strip is reset and logging_can_msgs is cleared.
 * The clear and save buttons both act on that same log text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using DevExpress.XtraEditors.DXErrorProvider;
using Valralio.FormHelpers;
using Valralio.SDM;

namespace IxriTro
{
    public partial class SDM_Form : Form
    {
        // Under Mono the TextBox takes longer to take the 8000-character log than a busy bus takes
        // to send the next message, so the box is refreshed only once 100 ms have passed since the
        // last refresh ended, and once at the end.
        Stopwatch can_msgs_shown = Stopwatch.StartNew();

        private void com_msg_logging_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The whole box text is replaced with USB_Comms.new_can_msg, not appended to. The
            // caret is then moved to the end and scrolled so the newest text stays in view.
            if (can_msgs_shown.ElapsedMilliseconds >= 100)
            {
                tb_can_bus_msgs.Text = USB_Comms.new_can_msg;
                tb_can_bus_msgs.SelectionStart = tb_can_bus_msgs.Text.Length;
                tb_can_bus_msgs.ScrollToCaret();
                can_msgs_shown.Restart();
            }
            lb_can_msg_cnt.Text = "MSG CNT: " + USB_Comms.com_msg_cnt.ToString() + "   FREQUENCY: " + USB_Comms.freq.ToString() + " Hz";

            // The bar steps 0, 1, … 10 and then wraps to 0, so one full sweep takes 11 progress
            // reports.
            if ( tpb_com_progress.Value < 10)
            {
                tpb_com_progress.Value++;
            }
            else
            {
                tpb_com_progress.Value = 0;
            }

        }

        private void com_msg_logging_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = Color.Black;
            tlb_device_status.Text = "SDM STATUS";
            tpb_com_progress.Value = 0;
            ts_main.Refresh();

            tb_can_bus_msgs.Text = USB_Comms.new_can_msg;

            // Cleared only after the worker has finished and the status strip has been reset.
            logging_can_msgs = false;
        }

        private void bt_clear_logged_can_msgs_Click(object sender, EventArgs e)
        {
            // Only the box and can_tx_cnt are cleared. USB_Comms.new_can_msg is left as it is, so
            // the next progress report writes its full text back into the box.
            tb_can_bus_msgs.Clear();
            can_tx_cnt = 0;
            // Until the next progress report, the label shows just "0" rather than the "MSG CNT /
            // FREQUENCY" format.
            lb_can_msg_cnt.Text = can_tx_cnt.ToString();
        }

        private void bt_save_logged_can_msgs_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "txt";
            sfd.Filter = "Valralio SDM CAN Log(.txt)|*.txt";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.Title = "Select save location for log file";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // StreamWriter replaces any existing file at this path. WriteLine adds a trailing
                // newline after the log text. Write errors are not caught here; the using block
                // still closes the file.
                using (TextWriter tw = new StreamWriter(sfd.FileName))
                {
                    tw.WriteLine(tb_can_bus_msgs.Text);
                    tw.Close();
                }

                MessageBox.Show("Saved to " + sfd.FileName, "Saved Log File",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void mtb_hex_input_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only hex digits pass; every other character is discarded, Backspace included.
            String goodkeys = "0123456789abcdefABCDEF";
            if (goodkeys.IndexOf(e.KeyChar) == -1)
            {
                e.Handled = true;  // keypress is discarded
            }
        }

        private void SDM_Form_KeyDown(object sender, KeyEventArgs e)
        {
              // '[' selects the previous tab and ']' the next, one step at a time. If that
              // neighbour is hidden, the selection stays put rather than skipping past it. For
              // example, from index 0, '[' gives -1 and nothing changes.
              if (e.KeyCode == Keys.OemOpenBrackets)
            {
                int index = tc_main.SelectedTabPageIndex;
                index--;
                if (index >= 0)
                {
                    if (tc_main.TabPages[index].PageVisible == true)
                        tc_main.SelectedTabPageIndex = index;
                }
            }
            else if (e.KeyCode == Keys.OemCloseBrackets)
            {
                int index = tc_main.SelectedTabPageIndex;
                index++;
                if (index < tc_main.TabPages.Count)
                {
                    if (tc_main.TabPages[index].PageVisible == true)
                        tc_main.SelectedTabPageIndex = index;
                }
            }

            if (tc_main.SelectedTabPage == tabPagesConfig)
            {
                
                if (e.KeyCode == Keys.PageUp)
                {
                }
                else if (e.KeyCode == Keys.PageDown)
                {
                }
                
            }
        }

        private bool Warning_MessageBox(string title, string caption)
        {
            // Returns true only when OK is pressed. Button2 (Cancel) is the default, so pressing
            // Enter declines. The title argument is shown as the box caption and the caption
            // argument as the message text.
            bool ret_bool = false;
            if (MessageBox.Show(caption, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                ret_bool = true;
            }
            return ret_bool;
        }

        private void tc_main_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (tc_main.SelectedTabPage == tabSettings)
            {
                // The grid is built only on the first visit to the settings tab; later visits just
                // redraw it. The flag is set after Initialise_Settings_Grid returns.
                if ( grid_settings_initialised == false )
                {
                    Initialise_Settings_Grid();
                    grid_settings_initialised = true;
                }
                else
                {
                    grid_Settings.Refresh();
                }
                grid_Settings.Focus();
            }
        }
        
    }
}

namespace IxriTro
{
    partial class SDM_Form
    {
        // 
        // Clean up any resources being used.
        // 
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
