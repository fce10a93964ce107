/*
 * Keeps one device configuration model in loaded_config and keeps the form's grids and tabs in
 * step with it. A model comes from the constructor's default, a USB read from a connected device,
 * an opened file, or a conversion to another device type. Each route that replaces the model then
 * calls Process_opened_or_downloaded_config_data and Initialise_Software_Based_On_Device, in that
 * order, so buffer sizes and device_config are updated before the grids are rebuilt. Writing
 * encodes the model into a 64 KB image and sends its settings address range only when the
 * connected device's id equals the model's device_type. Opening a file can keep chosen parts of
 * the current configuration by copying byte ranges between the two images before the file is
 * decoded.
 */
namespace IxriTro
{
    public partial class SDM_Form : System.Windows.Forms.Form
    {
        internal enum diagnostic_mode { CAN1 = 1, CAN2 = 2, RS232 = 3 }

        // The current Valralio_Config model; dynamic because list items' members are read at run time.
        internal dynamic loaded_config;
        /// <summary>
        /// Only copied from the model when its loaded flag is true; a device read or a file open
        /// sets the flag, and the constructor's default model does not.
        /// </summary>
        internal Config_File device_config = new Config_File();
        internal bool advanced_mode = false;
        /// <summary>
        /// Populate_Pages_Grid clears this while it rebuilds grid_Pages and sets it again once the
        /// grid, page image and counts are done.
        /// </summary>
        internal bool grid_pages_events = false;
        /// <summary>
        /// False means the settings grid still describes an older model and has to be rebuilt
        /// before it is shown.
        /// </summary>
        internal bool grid_settings_initialised = false;
        internal bool logging_can_msgs = false;
        /// <summary>
        /// Holds one of the diagnostic_mode values (1 to 3) as a uint, starting at CAN1.
        /// </summary>
        internal uint com_diagnostics_mode = (uint)diagnostic_mode.CAN1;
        /// <summary>
        /// Copied from the model's DEVICE_logbuffer_size each time a model is processed, so it
        /// changes with the device type.
        /// </summary>
        internal int logbuffer_max_items = 0;
        internal int flagbuffer_max_items = 0;
        internal LogFile tempfile;

        public SDM_Form()
        {
            // The controls must exist before the grids below are populated from the model.
            InitializeComponent();

            // The window opens with an SDM-500 GPS configuration.
            loaded_config = new Valralio.SDM.SDM_500GPS_Config();
            Process_opened_or_downloaded_config_data();
            Initialise_Software_Based_On_Device();
        }

        private void Process_opened_or_downloaded_config_data()
        {
            // These reads go through dynamic, so they are bound at run time; a model without the
            // member throws when this line runs, not at compile time.
            logbuffer_max_items = loaded_config.DEVICE_logbuffer_size;
            flagbuffer_max_items = loaded_config.DEVICE_flagbuffer_size;
            if (device_config.loaded)
            {
                device_config.Load_From_Config((Valralio.SDM.Valralio_Config)loaded_config);
            }
        }

        private void Initialise_Software_Based_On_Device()
        {
            // The pages grid, device tab and channel usage are all rebuilt from loaded_config, so
            // this runs only after loaded_config has been replaced and processed.
            Populate_Pages_Grid();
            Initialise_Device_Configuration_Tab();
            Display_Configuration_Channel_Usage();

            // The settings grid is rebuilt for the new model, now if it is shown, else on its next visit.
            grid_settings_initialised = false;
            if (tc_main.SelectedTabPage == tabSettings)
            {
                Initialise_Settings_Grid();
                grid_settings_initialised = true;
            }
        }

        private void Read_Device_Configuration()
        {
            bool read_ok = false;

            // The label is disabled and the strip repainted at once, because the USB transfer
            // below runs on the UI thread and blocks further painting until it ends.
            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = System.Drawing.Color.Black;
            tlb_device_status.Text = "Reading...";
            tpb_com_progress.Value = 0;
            ts_main.Refresh();

            // Only a return of 1 counts as a found device; any other value skips the read and ends
            // with FAILED.
            if (Valralio.SDM.USB_Comms.Find_and_Identify_Device() == 1)
            {
                Valralio.SDM.Valralio_Config new_config = New_Config_Of_Type(Valralio.SDM.USB_Comms.device_id);

                // Reads END − START bytes from START into the new model's image; for example START
                // 0x0100 and END 0x4100 read 0x4000, or 16384, bytes. The ushort cast limits the
                // length to 65535.
                if (new_config.device_type > 0 && Valralio.SDM.USB_Comms.newRead_Device_Config(ref new_config.fram_buffer_config_read, new_config.ADDR_SETTINGS_RANGE_START, (ushort)(new_config.ADDR_SETTINGS_RANGE_END - new_config.ADDR_SETTINGS_RANGE_START), ref tpb_com_progress) == 1)
                {
                    // The image is decoded before the new model replaces loaded_config, so if
                    // decoding throws, the previous model stays in place.
                    new_config.Convert_Array_To_Settings();
                    loaded_config = new_config;
                    device_config.loaded = true;
                    read_ok = true;
                }
            }
            Valralio.SDM.USB_Comms.Close_Serial_Port();

            tlb_device_status.Enabled = true;
            tlb_device_status.ForeColor = read_ok ? System.Drawing.Color.Green : System.Drawing.Color.Red;
            tlb_device_status.Text = read_ok ? "READ OK" : "FAILED";
            tpb_com_progress.Value = 0;

            // On failure the previous model and grids are kept unchanged.
            if (read_ok)
            {
                Process_opened_or_downloaded_config_data();
                Initialise_Software_Based_On_Device();
            }
        }

        // The model's configuration for a device id, as the file switch builds it.
        private static Valralio.SDM.Valralio_Config New_Config_Of_Type(int type)
        {
            switch (type)
            {
                case 100: return new Valralio.SDM.SDM_100_Config();
                case 102: return new Valralio.SDM.SDM_102_Config();
                case 300: return new Valralio.SDM.SDM_300_Config();
                case 301: return new Valralio.SDM.SDM_301_Config();
                case 500: return new Valralio.SDM.SDM_500_Config();
                case 501: return new Valralio.SDM.SDM_500GPS_Config();
                case 502: return new Valralio.SDM.SDM_500PRO_Config();
                case 700: return new Valralio.SDM.SDM_700_Config();
                case 900: return new Valralio.SDM.VMU_900_Config();
            }
            // Any id not listed gets the base type.
            return new Valralio.SDM.Valralio_Config();
        }

        /// <summary>
        /// Asks which parts of an opened file to take; each part left unticked is copied from the
        /// current configuration's image over the file's image before it is decoded.
        /// </summary>
        private void Keep_Unticked_Parts(Valralio.SDM.Valralio_Config file_config)
        {
            Open_Import_Option opt = new Open_Import_Option();
            // The options are read below whatever way the dialog was closed.
            opt.ShowDialog();

            Valralio.SDM.Valralio_Config cur = (Valralio.SDM.Valralio_Config)loaded_config;
            // 64 KB spans the whole 16-bit address range that the model's ADDR_ constants can
            // name.
            byte[] cur_image = new byte[65536];
            cur.Convert_Settings_To_Array(ref cur_image);

            // The index of each entry must match a case of Part_Ranges: pages 0, data items 1,
            // datasets 2, settings 3, ECU channels 4, analog inputs 5, and aux outputs through the
            // default case.
            bool[] keep = { !opt.import_pages, !opt.import_data_items, !opt.import_datasets, !opt.import_settings, !opt.import_ecu_channels, !opt.import_analog_inputs, !opt.import_aux_outputs };
            for (int part = 0; part < keep.Length; part++)
            {
                if (!keep[part]) continue;
                int[] from = Part_Ranges(cur, part);
                int[] to = Part_Ranges(file_config, part);
                // Arrays hold address and length pairs. Both models get the same case, so from and
                // to have the same number of pairs.
                for (int r = 0; r < to.Length; r += 2)
                {
                    // When the two models differ in size, only the common prefix is copied. For
                    // example, 20 pages against 30 gives page names of 260 and 390 bytes, so 260
                    // bytes are copied and the file keeps its last 130.
                    int len = System.Math.Min(from[r + 1], to[r + 1]);
                    // A pair that would run past either buffer is skipped whole, not cut short.
                    if (len > 0 && from[r] + len <= cur_image.Length && to[r] + len <= file_config.fram_buffer_config_read.Length)
                    {
                        System.Array.Copy(cur_image, from[r], file_config.fram_buffer_config_read, to[r], len);
                    }
                }
            }
        }

        // Address and length pairs of one import part in a model's image, as Convert_Array_To_Settings reads them.
        private static int[] Part_Ranges(Valralio.SDM.Valralio_Config c, int part)
        {
            // The multipliers are the bytes per item in the image, for example 13 per page name,
            // 12 per dataset and 144 per analog input; lists like CAN_Buses give their counts from
            // the model.
            switch (part)
            {
                case 0: return new int[] { c.ADDR_PAGE_LIST, c.DEVICE_max_pages_number, c.ADDR_PAGES_TOTAL, 1,
                                           c.ADDR_PAGES_CONFIG, c.DEVICE_max_pages_number * c.DEVICE_bytes_per_page_configuration, c.ADDR_PAGE_NAMES, c.DEVICE_max_pages_number * 13 };
                case 1: return new int[] { c.ADDR_LIMITS, c.DEVICE_display_parameters_limits * 4, c.ADDR_CHART_LABELS, c.DEVICE_display_parameter_chart_labels * 8,
                                           c.ADDR_LOG_GRAPH_FACTORS, c.DEVICE_log_graph_factors * 4 };
                case 2: return new int[] { c.ADDR_DATASETS, c.DEVICE_review_datasets_number * 12 };
                case 3: return new int[] { c.ADDR_SETTINGS, c.DEVICE_settings_number * 8 };
                // ECU protocol settings (20 bytes) and com data source (5 bytes) have fixed sizes;
                // the other ranges scale with bus and message counts.
                case 4: return new int[] { c.ADDR_ECU_PROTOCOL_SETTTINGS, 20, c.ADDR_CAN_SETUP, c.CAN_Buses.Count * 32, c.ADDR_CAN_RX, c.DEVICE_max_can_rx_items * 32,
                                           c.ADDR_CAN_TX, c.DEVICE_max_can_tx_messages * 48, c.ADDR_RS232_SETUP, c.RS232_Buses.Count * 32,
                                           c.ADDR_CUSTOM_RS232, c.DEVICE_max_rs232_rx_items * 32, c.ADDR_COM_DATA_SOURCE, 5 };
                case 5: return new int[] { c.ADDR_ANALOGS, c.AN_Inputs.Count * 144 };
                default: return new int[] { c.ADDR_AUX, c.AUX_Outputs.Count * 48 };
            }
        }

        private void tls_OpenConfig_Click(object sender, System.EventArgs e)
        {
            Load_Configuration_From_File();
        }

        private void tls_SaveConfig_Click(object sender, System.EventArgs e)
        {
            Save_Configuration_To_File();
        }

        private void tls_ReadConfig_Click(object sender, System.EventArgs e)
        {
            Read_Device_Configuration();
        }

        private void tls_WriteConfig_Click(object sender, System.EventArgs e)
        {
            Write_Configuration_to_Device();
        }

        /// <summary>
        /// Encodes loaded_config, checks the connected device's type, sends the settings range,
        /// then resets the device and reloads its display settings once the write has succeeded.
        /// </summary>
        private void Write_Configuration_to_Device()
        {
            bool written_ok = false;
            // Same 64 KB image size as used when encoding for a part import.
            byte[] config_image = new byte[65536];

            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = System.Drawing.Color.Black;
            tlb_device_status.Text = "Writing...";
            tpb_com_progress.Value = 0;
            ts_main.Refresh();

            if (Valralio.SDM.USB_Comms.Find_and_Identify_Device() == 1)
            {
                try
                {
                    // A device of another type gets nothing written; only a message box is shown,
                    // and the status ends as FAILED.
                    if (loaded_config.device_type == Valralio.SDM.USB_Comms.device_id)
                    {
                        loaded_config.Convert_Settings_To_Array(ref config_image);

                        // The range is worked out the same way as for a read, so a read followed
                        // by a write covers the same bytes.
                        if (Valralio.SDM.USB_Comms.newWrite_Device_Config(config_image, loaded_config.ADDR_SETTINGS_RANGE_START, (ushort)(loaded_config.ADDR_SETTINGS_RANGE_END - loaded_config.ADDR_SETTINGS_RANGE_START), ref tpb_com_progress) == 1)
                        {
                            written_ok = true;
                        }
                    }
                    else
                    {
                        System.String t = Valralio.SDM.USB_Comms.device_type;
                        System.String o = loaded_config.device_type_str;

                        System.Windows.Forms.MessageBox.Show("Mismatch between connected(" + t + ") device and configuration(" + o + ") type!");
                    }
                }
                catch (System.Exception)
                {
                    // The port is closed before the exception leaves, so a failed encode or write
                    // does not keep it open.
                    Valralio.SDM.USB_Comms.Close_Serial_Port();
                    throw;
                }
            }

            // The port is closed on every path that returns normally, whether or not a device was
            // found. An exception rethrown from the try closes it in the catch above.
            Valralio.SDM.USB_Comms.Close_Serial_Port();

            if (written_ok)
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = System.Drawing.Color.Green;
                tlb_device_status.Text = "WRITE OK";
                tpb_com_progress.Value = 0;

                // The reset and the display reload that follows run only after a successful write,
                // and only after the port has been closed.
                Valralio.SDM.USB_Comms.Reset_Dash();
            }
            else
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = System.Drawing.Color.Red;
                tlb_device_status.Text = "FAILED";
                tpb_com_progress.Value = 0;
            }

            if (written_ok)
            {
                Valralio.SDM.USB_Comms.newReload_Display_Settings();
            }
        }

        private void Load_Configuration_From_File()
        {
            // Open a file and decode it, setup the device config object
            try
            {
                Valralio.SDM.Valralio_Config pnt_config = new Valralio.SDM.Valralio_Config();
                byte[] tmp_conf = new byte[32 * 1024];
                // The file's image goes into a 32 KB buffer; the return value is the device number
                // chosen by the switch below.
                System.Int32 tp = Valralio.SDM.Valralio_Config.Load_Configuration_From_File(ref tmp_conf);

                // A number not listed here leaves the base Valralio_Config in place. The device_type
                // check below then keeps the current configuration instead of loading the file.
                switch (tp)
                {
                    case 100:
                        pnt_config = new Valralio.SDM.SDM_100_Config();
                        break;
                    case 102:
                        pnt_config = new Valralio.SDM.SDM_102_Config();
                        break;
                    case 300:
                        pnt_config = new Valralio.SDM.SDM_300_Config();
                        break;
                    case 301:
                        pnt_config = new Valralio.SDM.SDM_301_Config();
                        break;
                    case 500:
                        pnt_config = new Valralio.SDM.SDM_500_Config();
                        break;
                    case 501:
                        pnt_config = new Valralio.SDM.SDM_500GPS_Config();
                        break;
                    case 502:
                        pnt_config = new Valralio.SDM.SDM_500PRO_Config();
                        break;
                    case 700:
                        pnt_config = new Valralio.SDM.SDM_700_Config();
                        break;
                    case 900:
                        pnt_config = new Valralio.SDM.VMU_900_Config();
                        break;
                }

                if (pnt_config.device_type > 0)
                {
                    // Exactly 32 KB is copied, so the model's image must be at least that long or
                    // Array.Copy throws.
                    System.Array.Copy(tmp_conf, pnt_config.fram_buffer_config_read, 32 * 1024);
                    // Must run while loaded_config still holds the current model, since unticked
                    // parts are copied from it into the file's image before decoding.
                    Keep_Unticked_Parts(pnt_config);
                    pnt_config.Convert_Array_To_Settings();
                    loaded_config = pnt_config;
                    device_config.loaded = true;
                    Process_opened_or_downloaded_config_data();
                    Initialise_Software_Based_On_Device();
                }
            }
            catch (System.Exception)
            {
                // Rethrows the same exception with its stack trace intact.
                throw;
            }
        }

        private void Save_Configuration_To_File()
        {
            try
            {
                // Bound at run time through dynamic, so it runs the save method of the model's
                // actual type.
                loaded_config.Save_Configuration_To_File();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        private void tls_AdvancedSettings_Click(object sender, System.EventArgs e)
        {
            // advanced_mode is set before Populate_Pages_Grid because that method reads it to
            // choose the grid columns; the COM diagnostics tab is shown only in advanced mode.
            if (tls_AdvancedSettings.Checked == true)
            {
                advanced_mode = true;
                Grid_Settings_Display_Mode(advanced_mode);
                Populate_Pages_Grid();
                tab_COM_diag.PageVisible = true;
            }
            else
            {
                advanced_mode = false;
                Grid_Settings_Display_Mode(advanced_mode);
                Populate_Pages_Grid();
                tab_COM_diag.PageVisible = false;
            }
        }

        private void tls_uSDM100_Click(object sender, System.EventArgs e)
        {
            // Each menu handler passes the device number that Change_Configuration_Type's switch
            // maps to a model; 501 is the GPS model.
            Change_Configuration_Type(0, 100);
        }

        private void tls_uSDM102_Click(object sender, System.EventArgs e)
        {
            Change_Configuration_Type(0, 102);
        }

        private void tls_SDM300_Click(object sender, System.EventArgs e)
        {
            Change_Configuration_Type(0, 300);
        }

        private void tls_SDM301_Click(object sender, System.EventArgs e)
        {
            Change_Configuration_Type(0, 301);
        }

        private void tls_SDM500_Click(object sender, System.EventArgs e)
        {
            Change_Configuration_Type(0, 500);
        }

        private void tls_SDM500GPS_Click(object sender, System.EventArgs e)
        {
            Change_Configuration_Type(0, 501);
        }

        private void tls_SDM700_Click(object sender, System.EventArgs e)
        {
            Change_Configuration_Type(0, 700);
        }

        private void tls_VMU900_Click(object sender, System.EventArgs e)
        {
            Change_Configuration_Type(0, 900);
        }

        private void Change_Configuration_Type(System.Int32 oldconf, System.Int32 newconf)
        {
            byte[] tmp = new byte[64 * 1024];

            Valralio.SDM.Valralio_Config tmp_new_config = new Valralio.SDM.Valralio_Config();

            // An unknown newconf leaves a base Valralio_Config, which is then filled from the old
            // settings and made the loaded configuration.
            switch (newconf)
            {
                case 100:
                    tmp_new_config = new Valralio.SDM.SDM_100_Config();
                    break;
                case 102:
                    tmp_new_config = new Valralio.SDM.SDM_102_Config();
                    break;
                case 300:
                    tmp_new_config = new Valralio.SDM.SDM_300_Config();
                    break;
                case 301:
                    tmp_new_config = new Valralio.SDM.SDM_301_Config();
                    break;
                case 500:
                    tmp_new_config = new Valralio.SDM.SDM_500_Config();
                    break;
                case 501:
                    tmp_new_config = new Valralio.SDM.SDM_500GPS_Config();
                    break;
                case 502:
                    tmp_new_config = new Valralio.SDM.SDM_500PRO_Config();
                    break;
                case 700:
                    tmp_new_config = new Valralio.SDM.SDM_700_Config();
                    break;
                case 900:
                    tmp_new_config = new Valralio.SDM.VMU_900_Config();
                    break;
            }

            // The old settings are copied across before loaded_config is replaced, since it is the
            // only reference to the old model used here.
            tmp_new_config.Copy_Settings_From_Old_Config((Valralio.SDM.Valralio_Config)loaded_config);
            loaded_config = tmp_new_config;

            // Loaded new config
            Process_opened_or_downloaded_config_data();
            Initialise_Software_Based_On_Device();
            Display_Configuration_Channel_Usage();
        }

        private void Populate_Pages_Grid()
        {
            // Events are disabled until the grid has been fully rebuilt.
            grid_pages_events = false;

            // Get Config settings
            Valralio.SDM.Valralio_Config tmp_config = (Valralio.SDM.Valralio_Config)loaded_config;

            // Setup display page grid function lists
            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Clear();
            // These header lists are static and shared, so they are cleared first; otherwise each
            // call would add its headers again.
            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.bold_columns.Clear();

            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("LABEL");
            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("TYPE");
            // Column 0, LABEL, is the only column shown in bold.
            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.bold_columns.Add(0);

            // Normal mode shows 2 columns, LABEL and TYPE; advanced mode adds Set1 to Set18,
            // giving 20.
            if (advanced_mode == true)
            {
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set1");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set2");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set3");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set4");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set5");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set6");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set7");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set8");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set9");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set10");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set11");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set12");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set13");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set14");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set15");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set16");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set17");
                Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("Set18");
            }

            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.row_header_indexes_visible = true;

            // Populate inputs grid with settings
            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.Grid_Populate(ref grid_Pages, ref tmp_config);

            // Display
            grid_Pages.Refresh();

            // Set page image
            Set_page_image();

            // Used vs Total
            Pages_Show_Used_vs_Total();

            // Re-enabled last, after the page image and used-versus-total counts are updated.
            grid_pages_events = true;
        }
    }
}
