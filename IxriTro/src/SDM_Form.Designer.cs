namespace IxriTro
{
    partial class SDM_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ts_main = new System.Windows.Forms.ToolStrip();
            this.tls_OpenConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_SaveConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_ReadConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_WriteConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_open_log_file = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_File = new System.Windows.Forms.ToolStripDropDownButton();
            this.tls_Model = new System.Windows.Forms.ToolStripDropDownButton();
            this.tls_uSDM100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_uSDM102 = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_SDM300 = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_SDM301 = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_SDM500 = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_SDM500GPS = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_SDM700 = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_VMU900 = new System.Windows.Forms.ToolStripMenuItem();
            this.tls_AdvancedSettings = new System.Windows.Forms.ToolStripButton();
            this.tlb_device_status = new System.Windows.Forms.ToolStripLabel();
            this.tpb_com_progress = new System.Windows.Forms.ToolStripProgressBar();
            this.tc_main = new DevExpress.XtraTab.XtraTabControl();
            this.tabPagesConfig = new DevExpress.XtraTab.XtraTabPage();
            this.tabSettings = new DevExpress.XtraTab.XtraTabPage();
            this.tabDeviceConfig = new DevExpress.XtraTab.XtraTabPage();
            this.tabDeviceFunctions = new DevExpress.XtraTab.XtraTabPage();
            this.tabLogFiles = new DevExpress.XtraTab.XtraTabPage();
            this.tabFirmware = new DevExpress.XtraTab.XtraTabPage();
            this.tab_COM_diag = new DevExpress.XtraTab.XtraTabPage();
            this.gb_Pages = new System.Windows.Forms.GroupBox();
            this.grid_Pages = new System.Windows.Forms.DataGridView();
            this.bt_page_add = new System.Windows.Forms.Button();
            this.bt_page_remove = new System.Windows.Forms.Button();
            this.bt_page_move_up = new System.Windows.Forms.Button();
            this.bt_page_move_down = new System.Windows.Forms.Button();
            this.pb_page_image = new System.Windows.Forms.PictureBox();
            this.rtPagesHelp = new System.Windows.Forms.RichTextBox();
            this.grid_Settings = new System.Windows.Forms.DataGridView();
            this.cb_can_1_rx_mode = new System.Windows.Forms.ComboBox();
            this.cb_can_2_rx_mode = new System.Windows.Forms.ComboBox();
            this.cb_rs232_1_rx_mode = new System.Windows.Forms.ComboBox();
            this.bt_canbus1_receive = new System.Windows.Forms.Button();
            this.bt_canbus1_transmit = new System.Windows.Forms.Button();
            this.bt_canbus2_receive = new System.Windows.Forms.Button();
            this.bt_canbus2_transmit = new System.Windows.Forms.Button();
            this.bt_rs232_setup = new System.Windows.Forms.Button();
            this.bt_analog_inputs_setup = new System.Windows.Forms.Button();
            this.bt_digital_inputs_setup = new System.Windows.Forms.Button();
            this.bt_frequency_inputs_setup = new System.Windows.Forms.Button();
            this.bt_aux_outputs_setup = new System.Windows.Forms.Button();
            this.bt_internal_channel_setup = new System.Windows.Forms.Button();
            this.bt_math_channel_setup = new System.Windows.Forms.Button();
            this.bt_custom_alarms_setup = new System.Windows.Forms.Button();
            this.bt_logbuffer_overview = new System.Windows.Forms.Button();
            this.bt_flagbuffer_overview = new System.Windows.Forms.Button();
            this.bt_sync_time = new System.Windows.Forms.Button();
            this.bt_calibrate_accel = new System.Windows.Forms.Button();
            this.bt_enable_device_options = new System.Windows.Forms.Button();
            this.bt_view_engine_log = new System.Windows.Forms.Button();
            this.bt_performance_measurements = new System.Windows.Forms.Button();
            this.gb_LogFileList = new System.Windows.Forms.GroupBox();
            this.clb_LogFiles = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.bt_GetLogFileList = new System.Windows.Forms.Button();
            this.bt_DownloadLogFiles = new System.Windows.Forms.Button();
            this.bt_DownloadExportCSV = new System.Windows.Forms.Button();
            this.bt_DownloadOpen = new System.Windows.Forms.Button();
            this.bt_cancel_downloads = new System.Windows.Forms.Button();
            this.bt_clear_logfiles = new System.Windows.Forms.Button();
            this.cb_update_com_port_selection = new System.Windows.Forms.ComboBox();
            this.ck_force_slow_update_speed = new System.Windows.Forms.CheckBox();
            this.bt_update_firmware = new System.Windows.Forms.Button();
            this.lb_firmware_version_notes = new System.Windows.Forms.Label();
            this.tb_firmware_notes = new System.Windows.Forms.TextBox();
            this.bt_check_for_software_updates = new System.Windows.Forms.Button();
            this.bt_view_instructions_manual = new System.Windows.Forms.Button();
            this.bt_start_stop_can_msg_logging = new System.Windows.Forms.Button();
            this.bt_start_stop_can2_msg_logging = new System.Windows.Forms.Button();
            this.bt_start_stop_rs232_msg_logging = new System.Windows.Forms.Button();
            this.bt_clear_logged_can_msgs = new System.Windows.Forms.Button();
            this.bt_save_logged_can_msgs = new System.Windows.Forms.Button();
            this.mtb_hex_input = new System.Windows.Forms.MaskedTextBox();
            this.lb_can_msg_cnt = new System.Windows.Forms.Label();
            this.tb_can_bus_msgs = new System.Windows.Forms.TextBox();
            this.firmware_update_worker = new System.ComponentModel.BackgroundWorker();
            this.com_msg_logging_worker = new System.ComponentModel.BackgroundWorker();
            this.logfile_download_worker = new System.ComponentModel.BackgroundWorker();
            this.automaticUpdater1 = new wyDay.Controls.AutomaticUpdater();
            this.ts_main.SuspendLayout();
            this.tc_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_Pages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_page_image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_Settings)).BeginInit();
            this.SuspendLayout();
            // 
            // ts_main
            // 
            this.ts_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tls_File,
            this.tls_Model,
            this.tls_AdvancedSettings,
            this.tlb_device_status,
            this.tpb_com_progress});
            this.ts_main.Name = "ts_main";
            this.ts_main.Text = "toolStrip1";
            // 
            // tls_File
            // 
            this.tls_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tls_OpenConfig,
            this.tls_SaveConfig,
            this.tls_ReadConfig,
            this.tls_WriteConfig,
            this.tsm_open_log_file});
            this.tls_File.Name = "tls_File";
            this.tls_File.Text = "File";
            // 
            // tsm_open_log_file
            // 
            this.tsm_open_log_file.Name = "tsm_open_log_file";
            this.tsm_open_log_file.Text = "Open log file";
            this.tsm_open_log_file.Click += new System.EventHandler(this.tsm_open_log_file_Click);
            // 
            // tls_OpenConfig
            // 
            this.tls_OpenConfig.Name = "tls_OpenConfig";
            this.tls_OpenConfig.Text = "Open .pdc";
            this.tls_OpenConfig.Click += new System.EventHandler(this.tls_OpenConfig_Click);
            // 
            // tls_SaveConfig
            // 
            this.tls_SaveConfig.Name = "tls_SaveConfig";
            this.tls_SaveConfig.Text = "Save .pdc";
            this.tls_SaveConfig.Click += new System.EventHandler(this.tls_SaveConfig_Click);
            // 
            // tls_ReadConfig
            // 
            this.tls_ReadConfig.Name = "tls_ReadConfig";
            this.tls_ReadConfig.Text = "Read from device";
            this.tls_ReadConfig.Click += new System.EventHandler(this.tls_ReadConfig_Click);
            // 
            // tls_WriteConfig
            // 
            this.tls_WriteConfig.Name = "tls_WriteConfig";
            this.tls_WriteConfig.Text = "Write to device";
            this.tls_WriteConfig.Click += new System.EventHandler(this.tls_WriteConfig_Click);
            // 
            // tls_Model
            // 
            this.tls_Model.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tls_uSDM100,
            this.tls_uSDM102,
            this.tls_SDM300,
            this.tls_SDM301,
            this.tls_SDM500,
            this.tls_SDM500GPS,
            this.tls_SDM700,
            this.tls_VMU900});
            this.tls_Model.Name = "tls_Model";
            this.tls_Model.Text = "Model";
            // 
            // model items
            // 
            this.tls_uSDM100.Name = "tls_uSDM100";
            this.tls_uSDM100.Text = "uSDM-100";
            this.tls_uSDM100.Click += new System.EventHandler(this.tls_uSDM100_Click);
            this.tls_uSDM102.Name = "tls_uSDM102";
            this.tls_uSDM102.Text = "uSDM-102";
            this.tls_uSDM102.Click += new System.EventHandler(this.tls_uSDM102_Click);
            this.tls_SDM300.Name = "tls_SDM300";
            this.tls_SDM300.Text = "SDM-300";
            this.tls_SDM300.Click += new System.EventHandler(this.tls_SDM300_Click);
            this.tls_SDM301.Name = "tls_SDM301";
            this.tls_SDM301.Text = "SDM-300 + IO";
            this.tls_SDM301.Click += new System.EventHandler(this.tls_SDM301_Click);
            this.tls_SDM500.Name = "tls_SDM500";
            this.tls_SDM500.Text = "SDM-500";
            this.tls_SDM500.Click += new System.EventHandler(this.tls_SDM500_Click);
            this.tls_SDM500GPS.Name = "tls_SDM500GPS";
            this.tls_SDM500GPS.Text = "SDM-500 GPS";
            this.tls_SDM500GPS.Click += new System.EventHandler(this.tls_SDM500GPS_Click);
            this.tls_SDM700.Name = "tls_SDM700";
            this.tls_SDM700.Text = "SDM-700";
            this.tls_SDM700.Click += new System.EventHandler(this.tls_SDM700_Click);
            this.tls_VMU900.Name = "tls_VMU900";
            this.tls_VMU900.Text = "VMU-900";
            this.tls_VMU900.Click += new System.EventHandler(this.tls_VMU900_Click);
            // 
            // tls_AdvancedSettings
            // 
            this.tls_AdvancedSettings.CheckOnClick = true;
            this.tls_AdvancedSettings.Name = "tls_AdvancedSettings";
            this.tls_AdvancedSettings.Text = "Advanced";
            this.tls_AdvancedSettings.Click += new System.EventHandler(this.tls_AdvancedSettings_Click);
            // 
            // tlb_device_status
            // 
            this.tlb_device_status.Enabled = false;
            this.tlb_device_status.Name = "tlb_device_status";
            this.tlb_device_status.Text = "SDM STATUS";
            // 
            // tpb_com_progress
            // 
            this.tpb_com_progress.Name = "tpb_com_progress";
            this.tpb_com_progress.Size = new System.Drawing.Size(200, 22);
            // 
            // tc_main
            // 
            this.tc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_main.Name = "tc_main";
            this.tc_main.TabPages.Add(this.tabPagesConfig);
            this.tc_main.TabPages.Add(this.tabSettings);
            this.tc_main.TabPages.Add(this.tabDeviceConfig);
            this.tc_main.TabPages.Add(this.tabDeviceFunctions);
            this.tc_main.TabPages.Add(this.tabLogFiles);
            this.tc_main.TabPages.Add(this.tabFirmware);
            this.tc_main.TabPages.Add(this.tab_COM_diag);
            this.tc_main.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tc_main_SelectedPageChanged);
            // 
            // tabPagesConfig
            // 
            this.tabPagesConfig.Controls.Add(this.gb_Pages);
            this.tabPagesConfig.Controls.Add(this.bt_page_add);
            this.tabPagesConfig.Controls.Add(this.bt_page_remove);
            this.tabPagesConfig.Controls.Add(this.bt_page_move_up);
            this.tabPagesConfig.Controls.Add(this.bt_page_move_down);
            this.tabPagesConfig.Controls.Add(this.pb_page_image);
            this.tabPagesConfig.Controls.Add(this.rtPagesHelp);
            this.tabPagesConfig.Name = "tabPagesConfig";
            this.tabPagesConfig.Text = "Display Pages";
            // 
            // gb_Pages
            // 
            this.gb_Pages.Controls.Add(this.grid_Pages);
            this.gb_Pages.Location = new System.Drawing.Point(8, 8);
            this.gb_Pages.Name = "gb_Pages";
            this.gb_Pages.Size = new System.Drawing.Size(700, 780);
            this.gb_Pages.Text = "PAGES";
            // 
            // grid_Pages
            // 
            this.grid_Pages.AllowUserToAddRows = false;
            this.grid_Pages.AllowUserToDeleteRows = false;
            this.grid_Pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Pages.Name = "grid_Pages";
            this.grid_Pages.ReadOnly = true;
            this.grid_Pages.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_Pages_CellClick);
            // 
            // page buttons
            // 
            this.bt_page_add.Location = new System.Drawing.Point(720, 16);
            this.bt_page_add.Name = "bt_page_add";
            this.bt_page_add.Size = new System.Drawing.Size(120, 28);
            this.bt_page_add.Text = "Add Page";
            this.bt_page_add.Click += new System.EventHandler(this.bt_page_add_Click);
            this.bt_page_remove.Location = new System.Drawing.Point(850, 16);
            this.bt_page_remove.Name = "bt_page_remove";
            this.bt_page_remove.Size = new System.Drawing.Size(120, 28);
            this.bt_page_remove.Text = "Remove Page";
            this.bt_page_remove.Click += new System.EventHandler(this.bt_page_remove_Click);
            this.bt_page_move_up.Location = new System.Drawing.Point(980, 16);
            this.bt_page_move_up.Name = "bt_page_move_up";
            this.bt_page_move_up.Size = new System.Drawing.Size(120, 28);
            this.bt_page_move_up.Text = "Move Up";
            this.bt_page_move_up.Click += new System.EventHandler(this.bt_page_move_up_Click);
            this.bt_page_move_down.Location = new System.Drawing.Point(1110, 16);
            this.bt_page_move_down.Name = "bt_page_move_down";
            this.bt_page_move_down.Size = new System.Drawing.Size(120, 28);
            this.bt_page_move_down.Text = "Move Down";
            this.bt_page_move_down.Click += new System.EventHandler(this.bt_page_move_down_Click);
            // 
            // pb_page_image
            // 
            this.pb_page_image.Location = new System.Drawing.Point(720, 56);
            this.pb_page_image.Name = "pb_page_image";
            this.pb_page_image.Size = new System.Drawing.Size(480, 272);
            this.pb_page_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // rtPagesHelp
            // 
            this.rtPagesHelp.Location = new System.Drawing.Point(720, 340);
            this.rtPagesHelp.Name = "rtPagesHelp";
            this.rtPagesHelp.ReadOnly = true;
            this.rtPagesHelp.Size = new System.Drawing.Size(480, 300);
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.grid_Settings);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Text = "Settings";
            // 
            // grid_Settings
            // 
            this.grid_Settings.AllowUserToAddRows = false;
            this.grid_Settings.AllowUserToDeleteRows = false;
            this.grid_Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Settings.Name = "grid_Settings";
            this.grid_Settings.ReadOnly = true;
            this.grid_Settings.RowHeadersVisible = false;
            this.grid_Settings.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_Settings_CellClick);
            this.grid_Settings.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.grid_Settings_DataBindingComplete);
            this.grid_Settings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_Settings_KeyDown);
            // 
            // tabDeviceConfig
            // 
            this.tabDeviceConfig.Controls.Add(this.cb_can_1_rx_mode);
            this.tabDeviceConfig.Controls.Add(this.bt_canbus1_receive);
            this.tabDeviceConfig.Controls.Add(this.bt_canbus1_transmit);
            this.tabDeviceConfig.Controls.Add(this.cb_can_2_rx_mode);
            this.tabDeviceConfig.Controls.Add(this.bt_canbus2_receive);
            this.tabDeviceConfig.Controls.Add(this.bt_canbus2_transmit);
            this.tabDeviceConfig.Controls.Add(this.cb_rs232_1_rx_mode);
            this.tabDeviceConfig.Controls.Add(this.bt_rs232_setup);
            this.tabDeviceConfig.Controls.Add(this.bt_analog_inputs_setup);
            this.tabDeviceConfig.Controls.Add(this.bt_digital_inputs_setup);
            this.tabDeviceConfig.Controls.Add(this.bt_frequency_inputs_setup);
            this.tabDeviceConfig.Controls.Add(this.bt_aux_outputs_setup);
            this.tabDeviceConfig.Controls.Add(this.bt_internal_channel_setup);
            this.tabDeviceConfig.Controls.Add(this.bt_math_channel_setup);
            this.tabDeviceConfig.Controls.Add(this.bt_custom_alarms_setup);
            this.tabDeviceConfig.Controls.Add(this.bt_logbuffer_overview);
            this.tabDeviceConfig.Controls.Add(this.bt_flagbuffer_overview);
            this.tabDeviceConfig.Name = "tabDeviceConfig";
            this.tabDeviceConfig.Text = "Device Configuration";
            // 
            // receive mode boxes and their buttons, one row per port
            // 
            this.cb_can_1_rx_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_can_1_rx_mode.Location = new System.Drawing.Point(16, 20);
            this.cb_can_1_rx_mode.Name = "cb_can_1_rx_mode";
            this.cb_can_1_rx_mode.Size = new System.Drawing.Size(300, 24);
            this.cb_can_1_rx_mode.SelectionChangeCommitted += new System.EventHandler(this.cb_can_1_rx_mode_SelectionChangeCommitted);
            this.bt_canbus1_receive.Location = new System.Drawing.Point(330, 16);
            this.bt_canbus1_receive.Name = "bt_canbus1_receive";
            this.bt_canbus1_receive.Size = new System.Drawing.Size(260, 30);
            this.bt_canbus1_receive.Text = "CAN BUS 1 Receive";
            this.bt_canbus1_receive.Click += new System.EventHandler(this.bt_canbus1_receive_Click);
            this.bt_canbus1_transmit.Location = new System.Drawing.Point(600, 16);
            this.bt_canbus1_transmit.Name = "bt_canbus1_transmit";
            this.bt_canbus1_transmit.Size = new System.Drawing.Size(260, 30);
            this.bt_canbus1_transmit.Text = "CAN BUS 1 Transmit";
            this.bt_canbus1_transmit.Click += new System.EventHandler(this.bt_canbus1_transmit_Click);
            this.cb_can_2_rx_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_can_2_rx_mode.Location = new System.Drawing.Point(16, 60);
            this.cb_can_2_rx_mode.Name = "cb_can_2_rx_mode";
            this.cb_can_2_rx_mode.Size = new System.Drawing.Size(300, 24);
            this.cb_can_2_rx_mode.SelectionChangeCommitted += new System.EventHandler(this.cb_can_2_rx_mode_SelectionChangeCommitted);
            this.bt_canbus2_receive.Location = new System.Drawing.Point(330, 56);
            this.bt_canbus2_receive.Name = "bt_canbus2_receive";
            this.bt_canbus2_receive.Size = new System.Drawing.Size(260, 30);
            this.bt_canbus2_receive.Text = "CAN BUS 2 Receive";
            this.bt_canbus2_receive.Click += new System.EventHandler(this.bt_canbus2_receive_Click);
            this.bt_canbus2_transmit.Location = new System.Drawing.Point(600, 56);
            this.bt_canbus2_transmit.Name = "bt_canbus2_transmit";
            this.bt_canbus2_transmit.Size = new System.Drawing.Size(260, 30);
            this.bt_canbus2_transmit.Text = "CAN BUS 2 Transmit";
            this.bt_canbus2_transmit.Click += new System.EventHandler(this.bt_canbus2_transmit_Click);
            this.cb_rs232_1_rx_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_rs232_1_rx_mode.Location = new System.Drawing.Point(16, 100);
            this.cb_rs232_1_rx_mode.Name = "cb_rs232_1_rx_mode";
            this.cb_rs232_1_rx_mode.Size = new System.Drawing.Size(300, 24);
            this.cb_rs232_1_rx_mode.SelectionChangeCommitted += new System.EventHandler(this.cb_rs232_1_rx_mode_SelectionChangeCommitted);
            this.bt_rs232_setup.Location = new System.Drawing.Point(330, 96);
            this.bt_rs232_setup.Name = "bt_rs232_setup";
            this.bt_rs232_setup.Size = new System.Drawing.Size(260, 30);
            this.bt_rs232_setup.Text = "RS232 Receive";
            this.bt_rs232_setup.Click += new System.EventHandler(this.bt_rs232_setup_Click);
            // 
            // channel buttons
            // 
            this.bt_analog_inputs_setup.Location = new System.Drawing.Point(16, 160);
            this.bt_analog_inputs_setup.Name = "bt_analog_inputs_setup";
            this.bt_analog_inputs_setup.Size = new System.Drawing.Size(260, 30);
            this.bt_analog_inputs_setup.Text = "Analog Inputs";
            this.bt_analog_inputs_setup.Click += new System.EventHandler(this.bt_analog_inputs_setup_Click);
            this.bt_digital_inputs_setup.Location = new System.Drawing.Point(16, 200);
            this.bt_digital_inputs_setup.Name = "bt_digital_inputs_setup";
            this.bt_digital_inputs_setup.Size = new System.Drawing.Size(260, 30);
            this.bt_digital_inputs_setup.Text = "Digital Inputs";
            this.bt_digital_inputs_setup.Click += new System.EventHandler(this.bt_digital_inputs_setup_Click);
            this.bt_frequency_inputs_setup.Location = new System.Drawing.Point(16, 240);
            this.bt_frequency_inputs_setup.Name = "bt_frequency_inputs_setup";
            this.bt_frequency_inputs_setup.Size = new System.Drawing.Size(260, 30);
            this.bt_frequency_inputs_setup.Text = "Frequency Inputs";
            this.bt_frequency_inputs_setup.Click += new System.EventHandler(this.bt_frequency_inputs_setup_Click);
            this.bt_aux_outputs_setup.Location = new System.Drawing.Point(16, 280);
            this.bt_aux_outputs_setup.Name = "bt_aux_outputs_setup";
            this.bt_aux_outputs_setup.Size = new System.Drawing.Size(260, 30);
            this.bt_aux_outputs_setup.Text = "AUX Outputs";
            this.bt_aux_outputs_setup.Click += new System.EventHandler(this.bt_aux_outputs_setup_Click);
            this.bt_internal_channel_setup.Location = new System.Drawing.Point(330, 160);
            this.bt_internal_channel_setup.Name = "bt_internal_channel_setup";
            this.bt_internal_channel_setup.Size = new System.Drawing.Size(260, 30);
            this.bt_internal_channel_setup.Text = "Internal Channels";
            this.bt_internal_channel_setup.Click += new System.EventHandler(this.bt_internal_channel_setup_Click);
            this.bt_math_channel_setup.Location = new System.Drawing.Point(330, 200);
            this.bt_math_channel_setup.Name = "bt_math_channel_setup";
            this.bt_math_channel_setup.Size = new System.Drawing.Size(260, 30);
            this.bt_math_channel_setup.Text = "Math Channels";
            this.bt_math_channel_setup.Click += new System.EventHandler(this.bt_math_channel_setup_Click);
            this.bt_custom_alarms_setup.Location = new System.Drawing.Point(330, 240);
            this.bt_custom_alarms_setup.Name = "bt_custom_alarms_setup";
            this.bt_custom_alarms_setup.Size = new System.Drawing.Size(260, 30);
            this.bt_custom_alarms_setup.Text = "Custom Alarms";
            this.bt_custom_alarms_setup.Click += new System.EventHandler(this.bt_custom_alarms_setup_Click);
            this.bt_logbuffer_overview.Location = new System.Drawing.Point(600, 160);
            this.bt_logbuffer_overview.Name = "bt_logbuffer_overview";
            this.bt_logbuffer_overview.Size = new System.Drawing.Size(260, 30);
            this.bt_logbuffer_overview.Text = "Data Overview";
            this.bt_logbuffer_overview.Click += new System.EventHandler(this.bt_logbuffer_overview_Click);
            this.bt_flagbuffer_overview.Location = new System.Drawing.Point(600, 200);
            this.bt_flagbuffer_overview.Name = "bt_flagbuffer_overview";
            this.bt_flagbuffer_overview.Size = new System.Drawing.Size(260, 30);
            this.bt_flagbuffer_overview.Text = "Flags Overview";
            this.bt_flagbuffer_overview.Click += new System.EventHandler(this.bt_flagbuffer_overview_Click);
            // 
            // tabDeviceFunctions
            // 
            this.tabDeviceFunctions.Controls.Add(this.bt_sync_time);
            this.tabDeviceFunctions.Controls.Add(this.bt_calibrate_accel);
            this.tabDeviceFunctions.Controls.Add(this.bt_enable_device_options);
            this.tabDeviceFunctions.Controls.Add(this.bt_view_engine_log);
            this.tabDeviceFunctions.Controls.Add(this.bt_performance_measurements);
            this.tabDeviceFunctions.Name = "tabDeviceFunctions";
            this.tabDeviceFunctions.Text = "Device Functions";
            this.bt_sync_time.Location = new System.Drawing.Point(16, 16);
            this.bt_sync_time.Name = "bt_sync_time";
            this.bt_sync_time.Size = new System.Drawing.Size(260, 30);
            this.bt_sync_time.Text = "Sync Time";
            this.bt_sync_time.Click += new System.EventHandler(this.bt_sync_time_Click);
            this.bt_calibrate_accel.Location = new System.Drawing.Point(16, 56);
            this.bt_calibrate_accel.Name = "bt_calibrate_accel";
            this.bt_calibrate_accel.Size = new System.Drawing.Size(260, 30);
            this.bt_calibrate_accel.Text = "Calibrate Accelerometer";
            this.bt_calibrate_accel.Click += new System.EventHandler(this.bt_calibrate_accel_Click);
            this.bt_enable_device_options.Location = new System.Drawing.Point(16, 96);
            this.bt_enable_device_options.Name = "bt_enable_device_options";
            this.bt_enable_device_options.Size = new System.Drawing.Size(260, 30);
            this.bt_enable_device_options.Text = "Device Options";
            this.bt_enable_device_options.Click += new System.EventHandler(this.bt_enable_device_options_Click);
            this.bt_view_engine_log.Location = new System.Drawing.Point(16, 136);
            this.bt_view_engine_log.Name = "bt_view_engine_log";
            this.bt_view_engine_log.Size = new System.Drawing.Size(260, 30);
            this.bt_view_engine_log.Text = "View Engine Log";
            this.bt_view_engine_log.Click += new System.EventHandler(this.bt_view_engine_log_Click);
            this.bt_performance_measurements.Location = new System.Drawing.Point(16, 176);
            this.bt_performance_measurements.Name = "bt_performance_measurements";
            this.bt_performance_measurements.Size = new System.Drawing.Size(260, 30);
            this.bt_performance_measurements.Text = "Performance Measurements";
            this.bt_performance_measurements.Click += new System.EventHandler(this.bt_performance_measurements_Click);
            // 
            // tabLogFiles
            // 
            this.tabLogFiles.Controls.Add(this.gb_LogFileList);
            this.tabLogFiles.Controls.Add(this.bt_GetLogFileList);
            this.tabLogFiles.Controls.Add(this.bt_DownloadLogFiles);
            this.tabLogFiles.Controls.Add(this.bt_DownloadExportCSV);
            this.tabLogFiles.Controls.Add(this.bt_DownloadOpen);
            this.tabLogFiles.Controls.Add(this.bt_cancel_downloads);
            this.tabLogFiles.Controls.Add(this.bt_clear_logfiles);
            this.tabLogFiles.Name = "tabLogFiles";
            this.tabLogFiles.Text = "Log Files";
            this.gb_LogFileList.Controls.Add(this.clb_LogFiles);
            this.gb_LogFileList.Location = new System.Drawing.Point(8, 8);
            this.gb_LogFileList.Name = "gb_LogFileList";
            this.gb_LogFileList.Size = new System.Drawing.Size(500, 600);
            this.gb_LogFileList.Text = "Log Files: 0";
            this.clb_LogFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clb_LogFiles.Name = "clb_LogFiles";
            this.bt_GetLogFileList.Location = new System.Drawing.Point(520, 16);
            this.bt_GetLogFileList.Name = "bt_GetLogFileList";
            this.bt_GetLogFileList.Size = new System.Drawing.Size(260, 30);
            this.bt_GetLogFileList.Text = "Get Log File List";
            this.bt_GetLogFileList.Click += new System.EventHandler(this.bt_GetLogFileList_Click);
            this.bt_DownloadLogFiles.Location = new System.Drawing.Point(520, 56);
            this.bt_DownloadLogFiles.Name = "bt_DownloadLogFiles";
            this.bt_DownloadLogFiles.Size = new System.Drawing.Size(260, 30);
            this.bt_DownloadLogFiles.Text = "Download";
            this.bt_DownloadLogFiles.Click += new System.EventHandler(this.bt_DownloadLogFiles_Click);
            this.bt_DownloadExportCSV.Location = new System.Drawing.Point(520, 96);
            this.bt_DownloadExportCSV.Name = "bt_DownloadExportCSV";
            this.bt_DownloadExportCSV.Size = new System.Drawing.Size(260, 30);
            this.bt_DownloadExportCSV.Text = "Download && Export CSV";
            this.bt_DownloadExportCSV.Click += new System.EventHandler(this.bt_DownloadExportCSV_Click);
            this.bt_DownloadOpen.Location = new System.Drawing.Point(520, 136);
            this.bt_DownloadOpen.Name = "bt_DownloadOpen";
            this.bt_DownloadOpen.Size = new System.Drawing.Size(260, 30);
            this.bt_DownloadOpen.Text = "Download && Open";
            this.bt_DownloadOpen.Click += new System.EventHandler(this.bt_DownloadOpen_Click);
            this.bt_cancel_downloads.Location = new System.Drawing.Point(520, 176);
            this.bt_cancel_downloads.Name = "bt_cancel_downloads";
            this.bt_cancel_downloads.Size = new System.Drawing.Size(260, 30);
            this.bt_cancel_downloads.Text = "Cancel Downloads";
            this.bt_cancel_downloads.Click += new System.EventHandler(this.bt_cancel_downloads_Click);
            this.bt_clear_logfiles.Location = new System.Drawing.Point(520, 216);
            this.bt_clear_logfiles.Name = "bt_clear_logfiles";
            this.bt_clear_logfiles.Size = new System.Drawing.Size(260, 30);
            this.bt_clear_logfiles.Text = "Erase All Log Files";
            this.bt_clear_logfiles.Click += new System.EventHandler(this.bt_clear_logfiles_Click);
            // 
            // tabFirmware
            // 
            this.tabFirmware.Controls.Add(this.cb_update_com_port_selection);
            this.tabFirmware.Controls.Add(this.ck_force_slow_update_speed);
            this.tabFirmware.Controls.Add(this.bt_update_firmware);
            this.tabFirmware.Controls.Add(this.bt_check_for_software_updates);
            this.tabFirmware.Controls.Add(this.bt_view_instructions_manual);
            this.tabFirmware.Controls.Add(this.lb_firmware_version_notes);
            this.tabFirmware.Controls.Add(this.tb_firmware_notes);
            this.tabFirmware.Name = "tabFirmware";
            this.tabFirmware.Text = "Firmware / Help";
            this.cb_update_com_port_selection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_update_com_port_selection.Items.AddRange(new object[] { "Auto COM PORT" });
            this.cb_update_com_port_selection.Location = new System.Drawing.Point(16, 20);
            this.cb_update_com_port_selection.Name = "cb_update_com_port_selection";
            this.cb_update_com_port_selection.Size = new System.Drawing.Size(260, 24);
            this.cb_update_com_port_selection.DropDown += new System.EventHandler(this.cb_update_com_port_selection_DropDown);
            this.cb_update_com_port_selection.SelectionChangeCommitted += new System.EventHandler(this.cb_update_com_port_selection_SelectionChangeCommitted);
            this.ck_force_slow_update_speed.Location = new System.Drawing.Point(290, 20);
            this.ck_force_slow_update_speed.Name = "ck_force_slow_update_speed";
            this.ck_force_slow_update_speed.Size = new System.Drawing.Size(260, 24);
            this.ck_force_slow_update_speed.Text = "Force slow update speed";
            this.bt_update_firmware.Location = new System.Drawing.Point(16, 56);
            this.bt_update_firmware.Name = "bt_update_firmware";
            this.bt_update_firmware.Size = new System.Drawing.Size(260, 30);
            this.bt_update_firmware.Text = "Update Firmware";
            this.bt_update_firmware.Click += new System.EventHandler(this.bt_update_firmware_Click);
            this.bt_check_for_software_updates.Location = new System.Drawing.Point(290, 56);
            this.bt_check_for_software_updates.Name = "bt_check_for_software_updates";
            this.bt_check_for_software_updates.Size = new System.Drawing.Size(260, 30);
            this.bt_check_for_software_updates.Text = "Check for Software Updates";
            this.bt_check_for_software_updates.Click += new System.EventHandler(this.bt_check_for_software_updates_Click);
            this.bt_view_instructions_manual.Location = new System.Drawing.Point(564, 56);
            this.bt_view_instructions_manual.Name = "bt_view_instructions_manual";
            this.bt_view_instructions_manual.Size = new System.Drawing.Size(260, 30);
            this.bt_view_instructions_manual.Text = "Instructions Manual";
            this.bt_view_instructions_manual.Click += new System.EventHandler(this.bt_view_instructions_manual_Click);
            this.lb_firmware_version_notes.Location = new System.Drawing.Point(16, 100);
            this.lb_firmware_version_notes.Name = "lb_firmware_version_notes";
            this.lb_firmware_version_notes.Size = new System.Drawing.Size(260, 20);
            this.lb_firmware_version_notes.Text = "Notes";
            this.tb_firmware_notes.Location = new System.Drawing.Point(16, 124);
            this.tb_firmware_notes.Multiline = true;
            this.tb_firmware_notes.Name = "tb_firmware_notes";
            this.tb_firmware_notes.ReadOnly = true;
            this.tb_firmware_notes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_firmware_notes.Size = new System.Drawing.Size(900, 600);
            // 
            // tab_COM_diag
            // 
            this.tab_COM_diag.Controls.Add(this.bt_start_stop_can_msg_logging);
            this.tab_COM_diag.Controls.Add(this.bt_start_stop_can2_msg_logging);
            this.tab_COM_diag.Controls.Add(this.bt_start_stop_rs232_msg_logging);
            this.tab_COM_diag.Controls.Add(this.bt_clear_logged_can_msgs);
            this.tab_COM_diag.Controls.Add(this.bt_save_logged_can_msgs);
            this.tab_COM_diag.Controls.Add(this.mtb_hex_input);
            this.tab_COM_diag.Controls.Add(this.lb_can_msg_cnt);
            this.tab_COM_diag.Controls.Add(this.tb_can_bus_msgs);
            this.tab_COM_diag.Name = "tab_COM_diag";
            this.tab_COM_diag.PageVisible = false;
            this.tab_COM_diag.Text = "COM Diagnostics";
            this.bt_start_stop_can_msg_logging.Location = new System.Drawing.Point(16, 16);
            this.bt_start_stop_can_msg_logging.Name = "bt_start_stop_can_msg_logging";
            this.bt_start_stop_can_msg_logging.Size = new System.Drawing.Size(200, 30);
            this.bt_start_stop_can_msg_logging.Text = "CAN1 Start/Stop";
            this.bt_start_stop_can_msg_logging.Click += new System.EventHandler(this.bt_start_stop_can_msg_logging_Click);
            this.bt_start_stop_can2_msg_logging.Location = new System.Drawing.Point(226, 16);
            this.bt_start_stop_can2_msg_logging.Name = "bt_start_stop_can2_msg_logging";
            this.bt_start_stop_can2_msg_logging.Size = new System.Drawing.Size(200, 30);
            this.bt_start_stop_can2_msg_logging.Text = "CAN2 Start/Stop";
            this.bt_start_stop_can2_msg_logging.Click += new System.EventHandler(this.bt_start_stop_can2_msg_logging_Click);
            this.bt_start_stop_rs232_msg_logging.Location = new System.Drawing.Point(436, 16);
            this.bt_start_stop_rs232_msg_logging.Name = "bt_start_stop_rs232_msg_logging";
            this.bt_start_stop_rs232_msg_logging.Size = new System.Drawing.Size(200, 30);
            this.bt_start_stop_rs232_msg_logging.Text = "RS232 Start/Stop";
            this.bt_start_stop_rs232_msg_logging.Click += new System.EventHandler(this.bt_start_stop_rs232_msg_logging_Click);
            this.bt_clear_logged_can_msgs.Location = new System.Drawing.Point(646, 16);
            this.bt_clear_logged_can_msgs.Name = "bt_clear_logged_can_msgs";
            this.bt_clear_logged_can_msgs.Size = new System.Drawing.Size(120, 30);
            this.bt_clear_logged_can_msgs.Text = "Clear";
            this.bt_clear_logged_can_msgs.Click += new System.EventHandler(this.bt_clear_logged_can_msgs_Click);
            this.bt_save_logged_can_msgs.Location = new System.Drawing.Point(776, 16);
            this.bt_save_logged_can_msgs.Name = "bt_save_logged_can_msgs";
            this.bt_save_logged_can_msgs.Size = new System.Drawing.Size(120, 30);
            this.bt_save_logged_can_msgs.Text = "Save";
            this.bt_save_logged_can_msgs.Click += new System.EventHandler(this.bt_save_logged_can_msgs_Click);
            this.mtb_hex_input.Location = new System.Drawing.Point(906, 20);
            this.mtb_hex_input.Name = "mtb_hex_input";
            this.mtb_hex_input.Size = new System.Drawing.Size(120, 24);
            this.mtb_hex_input.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mtb_hex_input_KeyPress);
            this.lb_can_msg_cnt.Location = new System.Drawing.Point(16, 56);
            this.lb_can_msg_cnt.Name = "lb_can_msg_cnt";
            this.lb_can_msg_cnt.Size = new System.Drawing.Size(600, 20);
            this.lb_can_msg_cnt.Text = "MSG CNT: 0";
            this.tb_can_bus_msgs.Font = new System.Drawing.Font("DejaVu Sans Mono", 9F);
            this.tb_can_bus_msgs.Location = new System.Drawing.Point(16, 80);
            this.tb_can_bus_msgs.Multiline = true;
            this.tb_can_bus_msgs.Name = "tb_can_bus_msgs";
            this.tb_can_bus_msgs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_can_bus_msgs.Size = new System.Drawing.Size(1000, 680);
            // 
            // firmware_update_worker
            // 
            this.firmware_update_worker.WorkerReportsProgress = true;
            this.firmware_update_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.firmware_update_worker_DoWork);
            this.firmware_update_worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.firmware_update_worker_ProgressChanged);
            this.firmware_update_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.firmware_update_worker_RunWorkerCompleted);
            // 
            // com_msg_logging_worker
            // 
            this.com_msg_logging_worker.WorkerReportsProgress = true;
            this.com_msg_logging_worker.WorkerSupportsCancellation = true;
            this.com_msg_logging_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.com_msg_logging_worker_DoWork);
            this.com_msg_logging_worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.com_msg_logging_worker_ProgressChanged);
            this.com_msg_logging_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.com_msg_logging_worker_RunWorkerCompleted);
            // 
            // logfile_download_worker
            // 
            this.logfile_download_worker.WorkerReportsProgress = true;
            this.logfile_download_worker.WorkerSupportsCancellation = true;
            this.logfile_download_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.logfile_download_worker_DoWork);
            this.logfile_download_worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.logfile_download_worker_ProgressChanged);
            this.logfile_download_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.logfile_download_worker_RunWorkerCompleted);
            // 
            // automaticUpdater1
            // 
            this.automaticUpdater1.Name = "automaticUpdater1";
            // 
            // SDM_Form
            // 
            this.ClientSize = new System.Drawing.Size(1280, 860);
            this.Controls.Add(this.tc_main);
            this.Controls.Add(this.ts_main);
            this.KeyPreview = true;
            this.Name = "SDM_Form";
            this.Text = "IxriTro";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SDM_Form_KeyDown);
            this.ts_main.ResumeLayout(false);
            this.ts_main.PerformLayout();
            this.tc_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_Pages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_page_image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_Settings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip ts_main;
        private System.Windows.Forms.ToolStripMenuItem tls_OpenConfig;
        private System.Windows.Forms.ToolStripMenuItem tls_SaveConfig;
        private System.Windows.Forms.ToolStripMenuItem tls_ReadConfig;
        private System.Windows.Forms.ToolStripMenuItem tls_WriteConfig;
        private System.Windows.Forms.ToolStripDropDownButton tls_File;
        private System.Windows.Forms.ToolStripMenuItem tsm_open_log_file;
        private System.Windows.Forms.ToolStripDropDownButton tls_Model;
        private System.Windows.Forms.ToolStripMenuItem tls_uSDM100;
        private System.Windows.Forms.ToolStripMenuItem tls_uSDM102;
        private System.Windows.Forms.ToolStripMenuItem tls_SDM300;
        private System.Windows.Forms.ToolStripMenuItem tls_SDM301;
        private System.Windows.Forms.ToolStripMenuItem tls_SDM500;
        private System.Windows.Forms.ToolStripMenuItem tls_SDM500GPS;
        private System.Windows.Forms.ToolStripMenuItem tls_SDM700;
        private System.Windows.Forms.ToolStripMenuItem tls_VMU900;
        private System.Windows.Forms.ToolStripButton tls_AdvancedSettings;
        private System.Windows.Forms.ToolStripLabel tlb_device_status;
        private System.Windows.Forms.ToolStripProgressBar tpb_com_progress;
        private DevExpress.XtraTab.XtraTabControl tc_main;
        private DevExpress.XtraTab.XtraTabPage tabPagesConfig;
        private DevExpress.XtraTab.XtraTabPage tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabDeviceConfig;
        private DevExpress.XtraTab.XtraTabPage tabDeviceFunctions;
        private DevExpress.XtraTab.XtraTabPage tabLogFiles;
        private DevExpress.XtraTab.XtraTabPage tabFirmware;
        private DevExpress.XtraTab.XtraTabPage tab_COM_diag;
        private System.Windows.Forms.GroupBox gb_Pages;
        private System.Windows.Forms.DataGridView grid_Pages;
        private System.Windows.Forms.Button bt_page_add;
        private System.Windows.Forms.Button bt_page_remove;
        private System.Windows.Forms.Button bt_page_move_up;
        private System.Windows.Forms.Button bt_page_move_down;
        private System.Windows.Forms.PictureBox pb_page_image;
        private System.Windows.Forms.RichTextBox rtPagesHelp;
        private System.Windows.Forms.DataGridView grid_Settings;
        private System.Windows.Forms.ComboBox cb_can_1_rx_mode;
        private System.Windows.Forms.ComboBox cb_can_2_rx_mode;
        private System.Windows.Forms.ComboBox cb_rs232_1_rx_mode;
        private System.Windows.Forms.Button bt_canbus1_receive;
        private System.Windows.Forms.Button bt_canbus1_transmit;
        private System.Windows.Forms.Button bt_canbus2_receive;
        private System.Windows.Forms.Button bt_canbus2_transmit;
        private System.Windows.Forms.Button bt_rs232_setup;
        private System.Windows.Forms.Button bt_analog_inputs_setup;
        private System.Windows.Forms.Button bt_digital_inputs_setup;
        private System.Windows.Forms.Button bt_frequency_inputs_setup;
        private System.Windows.Forms.Button bt_aux_outputs_setup;
        private System.Windows.Forms.Button bt_internal_channel_setup;
        private System.Windows.Forms.Button bt_math_channel_setup;
        private System.Windows.Forms.Button bt_custom_alarms_setup;
        private System.Windows.Forms.Button bt_logbuffer_overview;
        private System.Windows.Forms.Button bt_flagbuffer_overview;
        private System.Windows.Forms.Button bt_sync_time;
        private System.Windows.Forms.Button bt_calibrate_accel;
        private System.Windows.Forms.Button bt_enable_device_options;
        private System.Windows.Forms.Button bt_view_engine_log;
        private System.Windows.Forms.Button bt_performance_measurements;
        private System.Windows.Forms.GroupBox gb_LogFileList;
        private DevExpress.XtraEditors.CheckedListBoxControl clb_LogFiles;
        private System.Windows.Forms.Button bt_GetLogFileList;
        private System.Windows.Forms.Button bt_DownloadLogFiles;
        private System.Windows.Forms.Button bt_DownloadExportCSV;
        private System.Windows.Forms.Button bt_DownloadOpen;
        private System.Windows.Forms.Button bt_cancel_downloads;
        private System.Windows.Forms.Button bt_clear_logfiles;
        private System.Windows.Forms.ComboBox cb_update_com_port_selection;
        private System.Windows.Forms.CheckBox ck_force_slow_update_speed;
        private System.Windows.Forms.Button bt_update_firmware;
        private System.Windows.Forms.Label lb_firmware_version_notes;
        private System.Windows.Forms.TextBox tb_firmware_notes;
        private System.Windows.Forms.Button bt_check_for_software_updates;
        private System.Windows.Forms.Button bt_view_instructions_manual;
        private System.Windows.Forms.Button bt_start_stop_can_msg_logging;
        private System.Windows.Forms.Button bt_start_stop_can2_msg_logging;
        private System.Windows.Forms.Button bt_start_stop_rs232_msg_logging;
        private System.Windows.Forms.Button bt_clear_logged_can_msgs;
        private System.Windows.Forms.Button bt_save_logged_can_msgs;
        private System.Windows.Forms.MaskedTextBox mtb_hex_input;
        private System.Windows.Forms.Label lb_can_msg_cnt;
        private System.Windows.Forms.TextBox tb_can_bus_msgs;
        private System.ComponentModel.BackgroundWorker firmware_update_worker;
        private System.ComponentModel.BackgroundWorker com_msg_logging_worker;
        private System.ComponentModel.BackgroundWorker logfile_download_worker;
        private wyDay.Controls.AutomaticUpdater automaticUpdater1;
    }
}
