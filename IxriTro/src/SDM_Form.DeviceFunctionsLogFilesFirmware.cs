/*
 * Runs the main form's device actions through USB_Comms: time sync, accelerometer calibration, log
 * erase, engine-log and performance reads, log-file listing and download, firmware update, and bus
 * message logging, plus a caption summary of how many configuration channels are in use. Short
 * commands run on the UI thread, with the status label set to "Connecting..." before the call and
 * to green "SDM OK" or red "FAILED" after it. Long transfers run on BackgroundWorkers whose
 * completed handlers update the form. Log downloads share save_mode and tempfile: a start method
 * sets the mode and starts the worker, DoWork fills tempfile from the first checked list entry,
 * and the completed handler saves it and may start the worker again. A firmware update is first
 * prepared by Update_Firmware, then finished on firmware_update_worker, whose progress reports
 * drive a remaining-time estimate.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using Valralio.DataTypes;
using Valralio.SDM;
using Valralio.FormHelpers;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;
using System.ComponentModel;

namespace IxriTro
{
    public partial class SDM_Form : Form
    {
        /// <summary>
        /// Dims the form behind a 0.6 shadow while the configuration's custom alarm editor runs.
        /// The dynamic cast defers the member lookup to run time, so the object in loaded_config
        /// must provide Show_Custom_Alarms, or a binder exception is raised and rethrown.
        /// </summary>
        private void bt_custom_alarms_setup_Click(object sender, EventArgs e)
        {
            FormDim dim_screen = new FormDim(this, 0.6);
            dim_screen.Shadow();

            try
            {
                ((dynamic)loaded_config).Show_Custom_Alarms();
            }
            catch (Exception) { throw; }

            // Brings this form back in front of the shadow before closing it, so it is on top
            // again once the editor returns.
            this.BringToFront();
            dim_screen.Close();
        }
        /// <summary>
        /// A return of 1 from Sync_Time counts as success and shows green "SDM OK". Any other value
        /// shows red "FAILED". The progress bar is zeroed in both cases.
        /// </summary>
        private void bt_sync_time_Click(object sender, EventArgs e)
        {
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = Color.Black;
            tlb_device_status.Text = "Connecting...";
            tpb_com_progress.Value = 0;
            // The USB call below blocks the UI thread, so the tool strip is repainted first;
            // otherwise "Connecting..." would not appear until the call had finished.
            ts_main.Refresh();

            if(USB_Comms.Sync_Time() == 1)
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Green;
                tlb_device_status.Text = "SDM OK";
                tpb_com_progress.Value = 0;
            }
            else
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Red;
                tlb_device_status.Text = "FAILED";
                tpb_com_progress.Value = 0;
            }
        }

        private void bt_calibrate_accel_Click(object sender, EventArgs e)
        {
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = Color.Black;
            tlb_device_status.Text = "Connecting...";
            tpb_com_progress.Value = 0;
            ts_main.Refresh();

            // Same status handling as the time sync, but the progress bar is left as it is after
            // the call.
            if (USB_Comms.Calibrate_Accelerometer() == 1)
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Green;
                tlb_device_status.Text = "SDM OK";
            }
            else
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Red;
                tlb_device_status.Text = "FAILED";
            }
        }
        private void bt_enable_device_options_Click(object sender, EventArgs e)
        {
            // The unlock dialog is shown modally and its result is not read here.
            OptionsUnlock opt_form = new OptionsUnlock();
            opt_form.ShowDialog();
         }
        /// <summary>
        /// Writes "used/limit" into each setup button's caption, working from loaded_config alone.
        /// The device does not need to be connected.
        /// </summary>
        private void Display_Configuration_Channel_Usage()
        {
            int cnt1;
            int cnt2;
            // --------------------------
            // Reads configured can rx
            // --------------------------
            cnt1 = 0;
            // The limit comes from the device settings in the configuration. The used count is the
            // sum of rx_list sizes over the first two CAN buses, and an absent bus adds 0.
            // Example: 12 and 5 items with a limit of 32 give "17/32".
            cnt2 = loaded_config.DEVICE_max_can_rx_items;
            if(loaded_config.CAN_Buses.Count > 0)
            {
                CAN_Protocol bus = (CAN_Protocol)loaded_config.CAN_Buses[0]; 
                cnt1 = bus.rx_list.Count;
            }
            if(loaded_config.CAN_Buses.Count > 1)
            {
                CAN_Protocol bus = (CAN_Protocol)loaded_config.CAN_Buses[1];
                cnt1 += bus.rx_list.Count;
            }
            // Both bus captions get the same combined total, not a per-bus count.
            bt_canbus1_receive.Text = "CAN BUS 1 Receive " + cnt1 + "/" + cnt2;
            bt_canbus2_receive.Text = "CAN BUS 2 Receive " + cnt1 + "/" + cnt2;


            // --------------------------
            // Reads configured can tx
            // --------------------------
            cnt1 = 0;
            // Transmit usage is counted the same way as receive, from tx_list on the first two
            // buses against the transmit message limit.
            cnt2 = loaded_config.DEVICE_max_can_tx_messages;
            if (loaded_config.CAN_Buses.Count > 0)
            {
                CAN_Protocol bus = (CAN_Protocol)loaded_config.CAN_Buses[0];
                cnt1 = bus.tx_list.Count;
            }
            if (loaded_config.CAN_Buses.Count > 1)
            {
                CAN_Protocol bus = (CAN_Protocol)loaded_config.CAN_Buses[1];
                cnt1 += bus.tx_list.Count;
            }
            bt_canbus1_transmit.Text = "CAN BUS 1 Transmit " + cnt1 + "/" + cnt2;
            bt_canbus2_transmit.Text = "CAN BUS 2 Transmit " + cnt1 + "/" + cnt2;

            // --------------------------
            // Reads configured rs232 rx
            // --------------------------
            cnt1 = 0;
            // Only the first RS232 bus is counted. With no bus configured, the caption shows 0
            // against the limit.
            cnt2 = loaded_config.DEVICE_max_rs232_rx_items;
            if(loaded_config.RS232_Buses.Count > 0)
            {
                RS232_Protocol bus = (RS232_Protocol)loaded_config.RS232_Buses[0];
                cnt1 = bus.rx_list.Count;
            } 
            bt_rs232_setup.Text = "RS232 Receive " + cnt1 + "/" + cnt2;


            // --------------------------
            // Reads configured int  channels
            // --------------------------
            
            cnt1 = 0;
            // For internal channels and the input and output lists below, the limit is the list
            // length and the used count is the number of entries whose enabled is exactly 1. Any
            // other value counts as off. Example: 8 inputs with 3 enabled show "3/8".
            cnt2 = loaded_config.INT_Channels.Count;
            for(int k = 0; k < cnt2; k++)
            {
                if (loaded_config.INT_Channels[k].enabled == 1)
                {
                    cnt1++;
                }
            }
            bt_internal_channel_setup.Text = "Internal Channels " + cnt1 + "/" + cnt2;


            // --------------------------
            // Reads configured analog inputs
            // --------------------------

            cnt2 = loaded_config.AN_Inputs.Count;
            cnt1 = 0;
            for (int k = 0; k < cnt2; k++)
            {
                if (loaded_config.AN_Inputs[k].enabled == 1)
                {
                    cnt1++;
                }
            }
            bt_analog_inputs_setup.Text = "Analog Inputs " + cnt1 + "/" + cnt2;


            // --------------------------
            // Reads configured digital inputs
            // --------------------------
            cnt2 = loaded_config.DI_Inputs.Count;
            cnt1 = 0;
            for (int k = 0; k < cnt2; k++)
            {
                if (loaded_config.DI_Inputs[k].enabled == 1)
                {
                    cnt1++;
                }
            }
            bt_digital_inputs_setup.Text = "Digital Inputs " + cnt1 + "/" + cnt2;

            // --------------------------
            // Reads configured frequency inputs
            // --------------------------
            cnt2 = loaded_config.FREQ_Inputs.Count;
            cnt1 = 0;
            for (int k = 0; k < cnt2; k++)
            {
                if (loaded_config.FREQ_Inputs[k].enabled == 1)
                {
                    cnt1++;
                }
            }
            bt_frequency_inputs_setup.Text = "Frequency Inputs " + cnt1 + "/" + cnt2;

            // --------------------------
            // Reads configured aux outputs
            // --------------------------
            cnt2 = loaded_config.AUX_Outputs.Count;
            cnt1 = 0;
            for (int k = 0; k < cnt2; k++)
            {
                if (loaded_config.AUX_Outputs[k].enabled == 1)
                {
                    cnt1++;
                }
            }
            bt_aux_outputs_setup.Text = "AUX Outputs " + cnt1 + "/" + cnt2;

            // ---------------------------------
            // Logbuffer
            // ---------------------------------

            cnt1 = 0;
            // cnt3 is the index of the last log buffer entry; with no entries nothing is counted
            // and the total stays 0.
            int cnt3 = loaded_config.LogBuffer.Count - 1;
            // Only the last log buffer entry is read. Example: if its reference_idx is 9, the
            // count is 10 when internal_units is below 100 and 11 otherwise.
            if (cnt3 >= 0) 
            {
                if (loaded_config.LogBuffer[cnt3].internal_units < 100)
                {
                    cnt1 = loaded_config.LogBuffer[cnt3].reference_idx + 1;
                }
                else cnt1 = loaded_config.LogBuffer[cnt3].reference_idx + 2;
            }
          
            
            // Flags are counted as the full list length, with no enabled filter.
            cnt2 = loaded_config.FlagBuffer.Count;

            // Both limits are form fields, not values from the configuration.
            bt_logbuffer_overview.Text = "Data Overview " + cnt1 + "/" + logbuffer_max_items;
            bt_flagbuffer_overview.Text = "Flags Overview " + cnt2 + "/" + flagbuffer_max_items;
        }
        /// <summary>
        /// Same shadow-and-restore handling as the custom alarms editor, calling the
        /// configuration's late-bound log buffer view.
        /// </summary>
        private void bt_logbuffer_overview_Click(object sender, EventArgs e)
        {
            FormDim dim_screen = new FormDim(this, 0.6);
            dim_screen.Shadow();
            try
            {
                ((dynamic)loaded_config).Show_Log_Buffer();
            }
            catch (Exception) { throw; }
            this.BringToFront();
            dim_screen.Close();
        }
        /// <summary>
        /// Same pattern again, opening the flag buffer view.
        /// </summary>
        private void bt_flagbuffer_overview_Click(object sender, EventArgs e)
        {
            FormDim dim_screen = new FormDim(this, 0.6);
            dim_screen.Shadow();
            try
            {
                ((dynamic)loaded_config).Show_Flag_Buffer();
            }
            catch (Exception) { throw; }
            this.BringToFront();
            dim_screen.Close();
        }
        private void bt_view_engine_log_Click(object sender, EventArgs e)
        {
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = Color.Black;
            tlb_device_status.Text = "Connecting...";
            tpb_com_progress.Value = 0;
            ts_main.Refresh();

            // The empty Engine_Log is filled through the ref parameter. Raw processing and the
            // modal viewer happen only after a successful read, so a failed read shows no form.
            Engine_Log engine_log = new Engine_Log();
            if (USB_Comms.Read_Engine_Log(ref engine_log) == 1)
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Green;
                tlb_device_status.Text = "SDM OK";
                engine_log.Process_Engine_Log_Raw();
                Engine_Log_Form LogForm = new Engine_Log_Form(ref engine_log);
                LogForm.ShowDialog();
            }
            else
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Red;
                tlb_device_status.Text = "FAILED";
            }
        }

        private void bt_performance_measurements_Click(object sender, EventArgs e)
        {
            // The viewer opens whatever the read returns, with log_data as filled by the call.
            Performance_LOGS log_data = new Performance_LOGS();
            USB_Comms.Read_Performance_Measurements(ref log_data);

            PerformanceMeasurementsForm PerformanceMeasurements = new PerformanceMeasurementsForm(this, ref log_data);
            // An mph speed setting selects imperial units. Any other value selects metric.
            if (device_config.set_units_speed == (byte)Units.Velocity.mph)
            {
                PerformanceMeasurements.SetImperialUnits();
            }
            else
            {
                PerformanceMeasurements.SetMetricUnits();
            }
            PerformanceMeasurements.ShowDialog();
        }
        #region Log File List
        /// <summary>
        /// Set by each download start method before the worker runs, and read by the completed
        /// handler to choose how tempfile is saved and whether to start another run.
        /// </summary>
        uint save_mode;
        /// <summary>
        /// bin saves the binary file only. csv writes a CSV export. bin_and_pca saves the binary
        /// file, opens it in the viewer, and processes a single file per button press.
        /// </summary>
        enum FileMode { bin, csv, bin_and_pca }

        /// <summary>
        /// The list box is replaced when the device returns files or reports none, so a failed read
        /// leaves the old entries; the header count comes from USB_Comms.files_count, not from this
        /// list.
        /// </summary>
        private void Get_Log_File_List_From_Device()
        {
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = Color.Black;
            tlb_device_status.Text = "Connecting...";
            tpb_com_progress.Value = 0;
            ts_main.Refresh();

            // Filled through the ref parameter. On a failed read it can stay empty, and the check
            // below then decides whether the old list survives.
            List<string> filelist = new List<string>();
            if(USB_Comms.Get_Log_File_List_From_Device(ref filelist) == 1)
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Green;
                tlb_device_status.Text = "SDM OK";
                tpb_com_progress.Value = 0;
            }
            else
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Red;
                tlb_device_status.Text = "FAILED";
                tpb_com_progress.Value = 0;
            }

            if (filelist.Count > 0 || Valralio.SDM.USB_Comms.files_count == 0)
            {
                clb_LogFiles.Items.Clear();

                for (int cnt = 0; cnt < filelist.Count; cnt++)
                {
                    clb_LogFiles.Items.Add(filelist[cnt]);
                }
            }
            gb_LogFileList.Text = "Log Files: " + Valralio.SDM.USB_Comms.files_count;
        }
        private void bt_GetLogFileList_Click(object sender, EventArgs e)
        {
            Get_Log_File_List_From_Device();
        }
        /// <summary>
        /// Erases the same way as bt_clear_logfiles_Click, but leaves the list box and header as
        /// they are after a successful erase.
        /// </summary>
        private void bt_clear_logfiles_MouseClick(object sender, MouseEventArgs e)
        {
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = Color.Black;
            tlb_device_status.Text = "Connecting...";
            tpb_com_progress.Value = 0;
            ts_main.Refresh();

            if (USB_Comms.Erase_All_Log_Files() == 1)
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Green;
                tlb_device_status.Text = "SDM OK";
            }
            else
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Red;
                tlb_device_status.Text = "FAILED";
            }
        }
        
        /// <summary>
        /// The progress maximum of 100 matches percentage reports from the worker. RunWorkerAsync
        /// returns at once, and the rest happens in the worker's handlers.
        /// </summary>
        private void Download_and_Analyse_File()
        {
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = Color.Black;
            tlb_device_status.Text = "Transferring...";
            tpb_com_progress.Value = 0;
            tpb_com_progress.Maximum = 100;
            ts_main.Refresh();

            save_mode = (uint)FileMode.bin_and_pca;
            logfile_download_worker.RunWorkerAsync();
        }
        private void bt_DownloadOpen_Click(object sender, EventArgs e)
        {
            // Reads the device configuration first when none is loaded, because the log viewer is
            // built from device_config. The download starts in both branches.
            if (device_config.loaded == false)
            {
                Read_Device_Configuration();
                Download_and_Analyse_File();
            }
            else
            {
                Download_and_Analyse_File();
            }
        }
        private void Download_Selected_LogFiles()
        {
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = Color.Black;
            tlb_device_status.Text = "Transferring...";
            tpb_com_progress.Value = 0;
            tpb_com_progress.Maximum = 100;
            ts_main.Refresh();

            // Plain binary mode, in which the completed handler keeps starting runs until no item
            // is checked.
            save_mode = (uint)FileMode.bin;
            logfile_download_worker.RunWorkerAsync();
        }
        private void bt_DownloadLogFiles_Click(object sender, EventArgs e)
        {
            if (device_config.loaded == false)
            {
                Read_Device_Configuration();
                Download_Selected_LogFiles();
            }
            else
            {
                Download_Selected_LogFiles();
            }
        }
        private void Download_Selected_LogFiles_CSV()
        {
            // The device is identified before anything else. If this does not return 1, the method
            // returns with no status change and no download.
            int success = USB_Comms.Find_and_Identify_Device();
            if (success == 1)
            {
                tlb_device_status.Enabled = false;
                tlb_device_status.ForeColor = Color.Black;
                tlb_device_status.Text = "Transferring...";
                tpb_com_progress.Value = 0;
                tpb_com_progress.Maximum = 100;
                ts_main.Refresh();

                save_mode = (uint)FileMode.csv;
                logfile_download_worker.RunWorkerAsync();
            }
        }
        private void bt_DownloadExportCSV_Click(object sender, EventArgs e)
        {
            // The CSV units come from device_config, so the configuration is read first when it is
            // not loaded.
            if (device_config.loaded == false)
            {
                Read_Device_Configuration();
                Download_Selected_LogFiles_CSV();
            }
            else
            {
                Download_Selected_LogFiles_CSV();
            }
        }
        /// <summary>
        /// Downloads the first checked item into tempfile and then stops; the completed handler
        /// saves that file and restarts this worker while any item stays checked, so files are
        /// handled one per run.
        /// </summary>
        private void logfile_download_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Index k is used for both the list box and the USB_Comms file arrays, so the list
            // order must match the arrays filled when the file list was last read.
            for (int k = 0; k < clb_LogFiles.Items.Count; k++)
            {
                if (clb_LogFiles.GetItemCheckState(k) == CheckState.Checked)
                {
                    // A single LogFile is reused across runs. It is created on first use and
                    // cleared at the start of each download.
                    if (tempfile == null)
                    {
                        tempfile = new LogFile(); 
                    }
                    tempfile.Clear_File();
                    tempfile.start_addr = USB_Comms.file_start_addr[k];
                    tempfile.end_addr = USB_Comms.file_end_addr[k];
                    tempfile.epoch = USB_Comms.file_epoch[k];
                    tempfile.ecu_CAN_type = USB_Comms.file_ecu_CAN_type[k];
                    tempfile.ecu_RS232_type = USB_Comms.file_ecu_RS232_type[k];
                    tempfile.Create_LogFile_From_Raw();
                    tempfile.file_initialised = true;
                    // The worker is passed in so the transfer can report progress and check for
                    // cancellation on it.
                    BackgroundWorker myworker = (BackgroundWorker)sender;
                    tempfile.Get_File_Data_From_Device_FTDI_Direct(ref myworker);
                    break;
                }
            }
        }
        private void logfile_download_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Reports above Maximum are clamped, so a value past 100 shows a full bar.
            if (e.ProgressPercentage <= tpb_com_progress.Maximum)
            {
                tpb_com_progress.Value = e.ProgressPercentage;
            }
            else tpb_com_progress.Value = tpb_com_progress.Maximum;
        }
        private void logfile_download_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork ends, whether the transfer finished or was
            // cancelled.
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = Color.Black;
            tlb_device_status.Text = "SDM STATUS";
            tpb_com_progress.Value = 0;
            ts_main.Refresh();



            // A save happens only when DoWork set up tempfile and the file holds data. Otherwise
            // the method goes straight to the restart check below.
            if (tempfile != null && tempfile.file_initialised == true)
            {
                if (tempfile.file_data == true)
                {
                    if (USB_Comms.transfer_cancelled == false)
                    {
                        // save_mode was set by the button that started the run.
                        if (save_mode == (uint)FileMode.bin)
                        {
                            tempfile.Save_File_Binary();
                        }
                        else if (save_mode == (uint)FileMode.bin_and_pca)
                        {
                            // In view mode the file is opened in the viewer only when the binary
                            // save returns 1.
                            if (tempfile.Save_File_Binary() == 1)
                            {
                                Show_Log_File(tempfile);
                            }
                        }
                        else if (save_mode == (uint)FileMode.csv)
                        {
                            // option_syvecs 0 exports with Option_o.mps and 1 with Option_o.mph.
                            // Any other value writes no CSV, although the entry is still unchecked
                            // below.
                            if (device_config.option_syvecs == 0)
                            {
                                tempfile.Save_CSV((uint)Option_o.mps, ref device_config);
                            }
                            else if (device_config.option_syvecs == 1)
                            {
                                tempfile.Save_CSV((uint)Option_o.mph, ref device_config);
                            }
                        }

                        // After each file is downloaded, the corresponding checkbox is cleared
                        for (int cnt = 0; cnt < clb_LogFiles.Items.Count; cnt++)
                        {
                            // DoWork and this loop both scan from index 0, so the first checked
                            // entry is the one just downloaded. Clearing it moves the next run on
                            // to the following file.
                            if (clb_LogFiles.Items[cnt].CheckState == CheckState.Checked)
                            {
                                clb_LogFiles.Items[cnt].CheckState = CheckState.Unchecked;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Transfer cancelled, uncheck selected files
                        for (int cnt = 0; cnt < clb_LogFiles.Items.Count; cnt++)
                        {
                            // After a cancelled transfer, every checked entry is cleared, so the
                            // restart check below finds nothing and the queue stops.
                            if (clb_LogFiles.Items[cnt].CheckState == CheckState.Checked)
                            {
                                clb_LogFiles.Items[cnt].CheckState = CheckState.Unchecked;
                            }
                        }
                    }
                }
            }

            // In bin_and_pca mode no further run starts, and any other checked entries stay
            // checked. In the other modes the worker restarts while any entry is checked. Example:
            // three checked files in bin mode give three runs, each unchecking one.
            if (save_mode != (uint)FileMode.bin_and_pca)
            {
                for (int k = 0; k < clb_LogFiles.Items.Count; k++)
                {
                    if (clb_LogFiles.GetItemCheckState(k) == CheckState.Checked)
                    {
                        logfile_download_worker.RunWorkerAsync();
                        break; // only download one at a time
                    }
                }
            }
        }
        private void bt_cancel_downloads_Click(object sender, EventArgs e)
        {
            // Clearing all checks as well as requesting cancellation means the completed handler
            // finds nothing to restart.
            logfile_download_worker.CancelAsync();
            for (int cnt = 0; cnt < clb_LogFiles.Items.Count; cnt++)
            {
                if (clb_LogFiles.Items[cnt].CheckState == CheckState.Checked)
                {
                    clb_LogFiles.Items[cnt].CheckState = CheckState.Unchecked;
                }
            }
        }
        private void tsm_open_log_file_Click(object sender, EventArgs e)
        {
            // Only a non-null result is passed to the viewer.
            LogFile opened = LogFile.Open_File_Binary();
            if (opened != null)
            {
                Show_Log_File(opened);
            }
        }
        /// <summary>
        /// Charts the log with the channels of the loaded configuration's first dataset.
        /// </summary>
        private void Show_Log_File(LogFile myfile)
        {
            LogViewForm view = new LogViewForm(myfile, device_config);
            view.Show(this);
        }
        #endregion

        private void bt_clear_logfiles_Click(object sender, EventArgs e)
        {
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = Color.Black;
            tlb_device_status.Text = "Connecting...";
            tpb_com_progress.Value = 0;
            ts_main.Refresh();

            if (USB_Comms.Erase_All_Log_Files() == 1)
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Green;
                tlb_device_status.Text = "SDM OK";
                // The unit holds no files now, so none stays listed for download.
                clb_LogFiles.Items.Clear();
                gb_LogFileList.Text = "Log Files: 0";
            }
            else
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = Color.Red;
                tlb_device_status.Text = "FAILED";
            }
        }

        #region Firmware Programming Code
        private void bt_update_firmware_Click(object sender, EventArgs e)
        {
            // Only OK continues. Cancel returns without touching the device.
            if (System.Windows.Forms.MessageBox.Show("Please read the release notes before updating.\n\r" +
                "Do not update the device at the last minute before a race.\n\r" +
                "Allow time for configuration of new and changed features.", "Warning",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                USB_Comms.programming_log = "   \r\n"; // we want a space on the top
                USB_Comms.programming_log += "Firmware update LOG.\r\n";

                // Checking the box forces the slow boot mode. Unchecked means fast mode.
                if (ck_force_slow_update_speed.Checked == true)
                {
                    USB_Comms.boot_fast_mode = false;
                }
                else
                {
                    USB_Comms.boot_fast_mode = true;
                }

                // Set up the communications port from the user select option
                // available as an advanced option
                
                string forced_com = "Auto COM PORT";
                // The default "Auto COM PORT" is passed on when nothing is selected or the
                // selected item is null. A chosen port name is also written to the programming
                // log.
                if (cb_update_com_port_selection.SelectedIndex >= 0 )
                {
                    if (cb_update_com_port_selection.Items[cb_update_com_port_selection.SelectedIndex] != null)
                    {
                        forced_com = (string)(cb_update_com_port_selection.Items[cb_update_com_port_selection.SelectedIndex]);
                        USB_Comms.programming_log += "Starting with " + forced_com + " selected " + "\r\n";
                    }
                }

                // Update_Firmware gets the notes box and progress bar by ref. A true result moves
                // on to the background phase. False appends the log so the reason shows in the
                // notes box.
                if (USB_Comms.Update_Firmware(ref tb_firmware_notes, ref tpb_com_progress, forced_com) == true)
                {
                    // The button stays disabled until firmware_update_worker completes, so a second
                    // update cannot start while one is running.
                    bt_update_firmware.Enabled = false;
                    tlb_device_status.ForeColor = Color.Green;
                    tlb_device_status.Text = "Updating...";
                    tlb_device_status.Enabled = true;

                    tpb_com_progress.Minimum = 0;
                    // The progress maximum is the firmware line count, so the progress handler can
                    // assign LinesOk to the bar directly.
                    tpb_com_progress.Maximum = (int)USB_Comms.FileLines;

                    lb_firmware_version_notes.Focus();
                    firmware_update_worker.RunWorkerAsync();
                }
                else
                {
                    tb_firmware_notes.AppendText(USB_Comms.programming_log);
                }
            }
        }
        private void firmware_update_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Blocks this worker thread until the update ends. Result is always 1 and is not read
            // by the completed handler.
            USB_Comms.Complete_Firmware_Update(firmware_update_worker);
            e.Result = 1;
        }
        /// <summary>
        /// The stopwatch times each batch of progress reports, and firmware_line_cnt counts reports
        /// since the last restart. It is first started by Restart, so the first batch reads 0 ms
        /// and the estimate stays 0 until the second batch.
        /// </summary>
        Stopwatch firmware_stopwatch = new Stopwatch();
        long firmware_line_cnt = 0;
        long calc_firmware_seconds_remaining = 0;
        long disp_firmware_seconds_remaining = 0;
        private void firmware_update_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            long total_elapsed = firmware_stopwatch.ElapsedMilliseconds;
            long seconds_remain;
            long mins_remain;

            firmware_line_cnt++;
            // On every 21st report, the milliseconds for the batch, divided by 20 lines and 1000,
            // give seconds per line; this is multiplied by the remaining lines and blended 7:1
            // with the old estimate. Example: old 80 s, 2000 ms elapsed, 1000 lines left gives 100
            // s new, so (560+100)/8 = 82 s.
            if (firmware_line_cnt > 20)
            {
                firmware_stopwatch.Restart();
                firmware_line_cnt = 0;
                calc_firmware_seconds_remaining = ((calc_firmware_seconds_remaining * 7)
                    + (total_elapsed * ((int)USB_Comms.FileLines - (int)USB_Comms.LinesOk) / (20 * 1000)))/8;
                disp_firmware_seconds_remaining = calc_firmware_seconds_remaining;
            }

            // The bar follows USB_Comms.LinesOk, not the percentage carried by the event.
            tpb_com_progress.Value = (int)USB_Comms.LinesOk;

            // Example: 82 s splits into 1 minute and 22 seconds and shows "Finish in 1:22". D2
            // pads single-digit seconds, such as 5 into "05".
            mins_remain = disp_firmware_seconds_remaining / 60;
            seconds_remain = disp_firmware_seconds_remaining - (mins_remain * 60);
            tlb_device_status.Text = "Finish in " + mins_remain + ":" + seconds_remain.ToString("D2");
        }
        private void firmware_update_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enables the update button, resets the status strip, and appends the log gathered
            // during the background phase to the notes.
            bt_update_firmware.Enabled = true;
            bt_update_firmware.Refresh();

            tlb_device_status.Text = "DEVICE STATUS";
            tpb_com_progress.Value = 0;
            tlb_device_status.Enabled = false;

            tb_firmware_notes.Text += USB_Comms.programming_log;
        }
        #endregion
        #region Help Page Button Links
        private void bt_check_for_software_updates_Click(object sender, EventArgs e)
        {
            // Asks the automatic updater component to check for a newer application version now.
            automaticUpdater1.ForceCheckForUpdate();
        }

        private void bt_view_instructions_manual_Click(object sender, EventArgs e)
        {
            // Opens the instructions manual through the shell, which passes the address to the
            // default browser.
            System.Diagnostics.Process.Start("http://www.device-vendor.example/supportdocs/SDM_Instructions/SDM_300_500_Instructions_Manual.html");
        }

        private void cb_update_com_port_selection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cb_update_com_port_selection.Refresh();
            // Moves focus to the update button once a port is chosen.
            bt_update_firmware.Focus();

            // The chosen name becomes USB_Comms.communications_port. No selection, or a null item,
            // falls back to "Auto COM PORT".
            if (cb_update_com_port_selection.SelectedIndex >= 0)
            {
                if (cb_update_com_port_selection.Items[cb_update_com_port_selection.SelectedIndex] != null)
                {
                    USB_Comms.communications_port = (string)cb_update_com_port_selection.Items[cb_update_com_port_selection.SelectedIndex];
                }
                else USB_Comms.communications_port = "Auto COM PORT";
            }
            else
            {
                USB_Comms.communications_port = "Auto COM PORT";
            }
        }

        private void cb_update_com_port_selection_DropDown(object sender, EventArgs e)
        {
            // The port list is rebuilt each time the drop-down opens, so adapters attached since
            // the last look appear.
            USB_Comms.Find_Available_Com_Ports(cb_update_com_port_selection);
            cb_update_com_port_selection.Refresh();
        }

        private void bt_start_stop_can_msg_logging_Click(object sender, EventArgs e)
        {
            // Each bus button sets com_diagnostics_mode before the shared toggle, and the worker
            // reads the mode when it starts.
            com_diagnostics_mode = (uint)diagnostic_mode.CAN1;
            Start_Stop_Com_msg_logging();
         }

        private void bt_start_stop_can2_msg_logging_Click(object sender, EventArgs e)
        {
            com_diagnostics_mode = (uint)diagnostic_mode.CAN2;
            Start_Stop_Com_msg_logging();
        }

        private void bt_start_stop_rs232_msg_logging_Click(object sender, EventArgs e)
        {
            com_diagnostics_mode = (uint)diagnostic_mode.RS232;
            Start_Stop_Com_msg_logging();
        }

        /// <summary>
        /// Toggles on logging_can_msgs. When it is off, the status and a 10-step progress bar are
        /// set up, the flag is set and the worker starts. When it is on, cancellation is requested,
        /// and the flag is not cleared here.
        /// </summary>
        private void Start_Stop_Com_msg_logging()
        {
            if (logging_can_msgs == false)
            {
                tlb_device_status.ForeColor = Color.Red;
                tlb_device_status.Text = "Receiving...";
                tlb_device_status.Enabled = true;
                // A maximum of 10 gives the progress bar the scale used while message logging
                // runs.
                tpb_com_progress.Maximum = 10;
                tpb_com_progress.Value = 0;
                ts_main.Refresh();

                logging_can_msgs = true;
                com_msg_logging_worker.RunWorkerAsync();

                Thread.Sleep(200);  // force system to wait whilst thread starts from setting logging_can_msgs = true;
            }
            else
            {
                com_msg_logging_worker.CancelAsync();
            }
        }
        /// <summary>
        /// Message counters for the logging session, reset to 0 at the start of each run.
        /// </summary>
        int can_rx_cnt;
        int can_tx_cnt;
        private void com_msg_logging_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            can_rx_cnt = 0;
            can_tx_cnt = 0;
            // com_msg_logging_worker is passed by ref so USB_Comms can report progress and check for
            // cancellation on it.
            USB_Comms.Start_CAN_msg_logging(ref com_msg_logging_worker, (int)com_diagnostics_mode);
        }
        #endregion
    }
}
