namespace IxriTro
{
    public partial class SDM_Form : System.Windows.Forms.Form
    {
        private void Write_Configuration_to_Device()
        {
            bool written_ok = false;
            // Sized at 64 KB so any model's settings array fits, since Convert_Settings_To_Array
            // fills it in place for the model of loaded_config.
            byte[] ct = new byte[65536];

            tlb_device_status.Enabled = false;
            tlb_device_status.ForeColor = System.Drawing.Color.Black;
            tlb_device_status.Text = "Writing...";
            tpb_com_progress.Value = 0;
            // Refresh the toolbar now so "Writing..." and the cleared progress bar show before the
            // blocking USB transfer starts.
            toolStrip1.Refresh();

            if (Valralio.SDM.USB_Comms.Find_and_Identify_Device() == 1)
            {
                try
                {
                    // The write goes ahead only when the configuration was built for the same
                    // model as the connected unit. Otherwise the user is told both type names and
                    // nothing is written.
                    if (loaded_config.device_type == Valralio.SDM.USB_Comms.device_id)
                    {
                        loaded_config.Convert_Settings_To_Array(ref ct);

                        // Only the span from ADDR_SETTINGS_RANGE_START up to END is sent, cast to
                        // ushort, so a span over 65535 bytes would wrap. The end address itself is
                        // not counted, e.g. start 0x0100 and end 0x0400 send 0x0300 bytes.
                        if (Valralio.SDM.USB_Comms.newWrite_Device_Config(ct, loaded_config.ADDR_SETTINGS_RANGE_START, (ushort)(loaded_config.ADDR_SETTINGS_RANGE_END - loaded_config.ADDR_SETTINGS_RANGE_START), ref tpb_com_progress) == 1)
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
                    throw;
                }
            }

            // The port is closed on every path that returns normally, whether or not a device was
            // found. An exception rethrown from the try skips this close.
            Valralio.SDM.USB_Comms.Close_Serial_Port();

            if (written_ok)
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = System.Drawing.Color.Green;
                tlb_device_status.Text = "WRITE OK";
                tpb_com_progress.Value = 0;

                // The dash is reset only after a good write, and only after the port has been
                // closed above.
                Valralio.SDM.USB_Comms.Reset_Dash();
            }
            else
            {
                tlb_device_status.Enabled = true;
                tlb_device_status.ForeColor = System.Drawing.Color.Red;
                tlb_device_status.Text = "FAILED";
                tpb_com_progress.Value = 0;
            }

            // The display settings are reloaded only after a confirmed write and after the reset
            // call.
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
                // The returned value is the model number read from the file, and tmp_conf receives
                // up to 32 KB of raw configuration bytes.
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
                    // Exactly 32 KB is copied, so the target model's read buffer must be at least
                    // that long.
                    System.Array.Copy(tmp_conf, pnt_config.fram_buffer_config_read, 32 * 1024);
                    pnt_config.Convert_Array_To_Settings();
                    // Settings are decoded before loaded_config is replaced, so the form never
                    // refers to a half-built configuration.
                    loaded_config = pnt_config;
                    device_config.loaded = true;
                    Process_opened_or_downloaded_config_data();
                    Initialise_Software_Based_On_Device();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        private void Save_Configuration_To_File()
        {
            try
            {
                loaded_config.Save_Configuration_To_File();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        private void tls_AdvancedSettings_Click(object sender, System.EventArgs e)
        {
            // Both branches rebuild the grid after the display mode changes, so the column layout
            // matches advanced_mode. The diagnostics tab is shown only in advanced mode.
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
            // The first argument is not read by Change_Configuration_Type.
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
            // 301 has no config class of its own and is built as an SDM_300_Config, as the switch
            // below shows.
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
                    tmp_new_config = new Valralio.SDM.SDM_300_Config();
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

            // Settings are carried across from the current configuration before it is replaced.
            // loaded_config must already hold a configuration here, because the cast needs it.
            tmp_new_config.Copy_Settings_From_Old_Config((Valralio.SDM.Valralio_Config)loaded_config);
            loaded_config = tmp_new_config;

            // Loaded new config
            Process_opened_or_downloaded_config_data();
            Initialise_Software_Based_On_Device();
            // Channel usage is redisplayed because the new model may have different channel
            // limits.
            Display_Configuration_Channel_Usage();
        }

        private void Populate_Pages_Grid()
        {
            // Grid events stay off while the grid is rebuilt so that filling it does not fire
            // change handlers. They are turned back on at the end. If Grid_Populate throws, they
            // remain off.
            grid_pages_events = false;

            // Get Config settings
            Valralio.SDM.Valralio_Config tmp_config = (Valralio.SDM.Valralio_Config)loaded_config;

            // Setup display page grid function lists
            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Clear();
            // Headers and bold columns are static shared lists, so they are cleared before each
            // rebuild to stop columns piling up.
            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.bold_columns.Clear();

            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("LABEL");
            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.column_headers.Add("TYPE");
            // Column 0 (LABEL) is shown in bold.
            Valralio.SDM.Display_Pages.Display_Page_Grid_Functions.bold_columns.Add(0);

            if (advanced_mode == true)
            {
                // Advanced mode adds the raw Set1 to Set18 columns after LABEL and TYPE, giving 20
                // columns in all, against 2 in normal mode.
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

            grid_pages_events = true;
        }
    }
}
