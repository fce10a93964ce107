namespace IxriTro
{
    partial class Engine_Log_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Engine_Log_Form));
            this.bt_clear_engine_log = new System.Windows.Forms.Button();
            this.gb_max_rpm = new System.Windows.Forms.GroupBox();
            this.lb_maxrpm = new System.Windows.Forms.Label();
            this.gb_max_speed = new System.Windows.Forms.GroupBox();
            this.lb_maxspeed = new System.Windows.Forms.Label();
            this.gb_max_map = new System.Windows.Forms.GroupBox();
            this.lb_maxmap = new System.Windows.Forms.Label();
            this.gb_max_ect = new System.Windows.Forms.GroupBox();
            this.lb_maxect = new System.Windows.Forms.Label();
            this.gb_max_airt = new System.Windows.Forms.GroupBox();
            this.lb_maxait = new System.Windows.Forms.Label();
            this.gb_max_oilt = new System.Windows.Forms.GroupBox();
            this.lb_maxoilt = new System.Windows.Forms.Label();
            this.gb_max_fuelt = new System.Windows.Forms.GroupBox();
            this.lb_maxfuelt = new System.Windows.Forms.Label();
            this.gb_min_batv = new System.Windows.Forms.GroupBox();
            this.lb_minbatv = new System.Windows.Forms.Label();
            this.gb_max_egt1 = new System.Windows.Forms.GroupBox();
            this.lb_maxegt1 = new System.Windows.Forms.Label();
            this.gb_max_egt2 = new System.Windows.Forms.GroupBox();
            this.lb_maxegt2 = new System.Windows.Forms.Label();
            this.bt_exit_no_clear = new System.Windows.Forms.Button();
            this.gb_histograms = new System.Windows.Forms.GroupBox();
            this.bt_select_egt2 = new System.Windows.Forms.Button();
            this.bt_select_egt1 = new System.Windows.Forms.Button();
            this.bt_select_rpm_cold = new System.Windows.Forms.Button();
            this.bt_select_oilt = new System.Windows.Forms.Button();
            this.bt_select_ect = new System.Windows.Forms.Button();
            this.bt_select_tps = new System.Windows.Forms.Button();
            this.bt_select_map = new System.Windows.Forms.Button();
            this.bt_select_rpm_hot = new System.Windows.Forms.Button();
            this.chart_histogram = new AxTeeChart.AxTChart();
            this.bt_set_password = new System.Windows.Forms.Button();
            this.lb_last_cleared = new System.Windows.Forms.Label();
            this.gb_last_cleared = new System.Windows.Forms.GroupBox();
            this.gb_alarm_history = new System.Windows.Forms.GroupBox();
            this.rtb_alarms = new System.Windows.Forms.RichTextBox();
            this.gb_odometer = new System.Windows.Forms.GroupBox();
            this.lb_odometer = new System.Windows.Forms.Label();
            this.gb_tripmeter = new System.Windows.Forms.GroupBox();
            this.lb_tripmeter = new System.Windows.Forms.Label();
            this.bt_clear_trip = new System.Windows.Forms.Button();
            this.gb_password = new System.Windows.Forms.GroupBox();
            this.mtb_password = new System.Windows.Forms.MaskedTextBox();
            this.gb_max_rpm.SuspendLayout();
            this.gb_max_speed.SuspendLayout();
            this.gb_max_map.SuspendLayout();
            this.gb_max_ect.SuspendLayout();
            this.gb_max_airt.SuspendLayout();
            this.gb_max_oilt.SuspendLayout();
            this.gb_max_fuelt.SuspendLayout();
            this.gb_min_batv.SuspendLayout();
            this.gb_max_egt1.SuspendLayout();
            this.gb_max_egt2.SuspendLayout();
            this.gb_histograms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_histogram)).BeginInit();
            this.gb_last_cleared.SuspendLayout();
            this.gb_alarm_history.SuspendLayout();
            this.gb_odometer.SuspendLayout();
            this.gb_tripmeter.SuspendLayout();
            this.gb_password.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_clear_engine_log
            // 
            this.bt_clear_engine_log.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_clear_engine_log.Location = new System.Drawing.Point(849, 47);
            this.bt_clear_engine_log.Name = "bt_clear_engine_log";
            this.bt_clear_engine_log.Size = new System.Drawing.Size(161, 28);
            this.bt_clear_engine_log.TabIndex = 6;
            this.bt_clear_engine_log.Text = "Clear Engine Log";
            this.bt_clear_engine_log.UseVisualStyleBackColor = true;
            this.bt_clear_engine_log.Click += new System.EventHandler(this.bt_clear_engine_log_Click);
            // 
            // gb_max_rpm
            // 
            this.gb_max_rpm.Controls.Add(this.lb_maxrpm);
            this.gb_max_rpm.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_max_rpm.ForeColor = System.Drawing.Color.Blue;
            this.gb_max_rpm.Location = new System.Drawing.Point(12, 12);
            this.gb_max_rpm.Name = "gb_max_rpm";
            this.gb_max_rpm.Size = new System.Drawing.Size(115, 47);
            this.gb_max_rpm.TabIndex = 13;
            this.gb_max_rpm.TabStop = false;
            this.gb_max_rpm.Text = "max RPM";
            // 
            // lb_maxrpm
            // 
            this.lb_maxrpm.AutoSize = true;
            this.lb_maxrpm.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_maxrpm.ForeColor = System.Drawing.Color.Black;
            this.lb_maxrpm.Location = new System.Drawing.Point(6, 19);
            this.lb_maxrpm.Name = "lb_maxrpm";
            this.lb_maxrpm.Size = new System.Drawing.Size(53, 19);
            this.lb_maxrpm.TabIndex = 0;
            this.lb_maxrpm.Text = "label1";
            // 
            // gb_max_speed
            // 
            this.gb_max_speed.Controls.Add(this.lb_maxspeed);
            this.gb_max_speed.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_max_speed.ForeColor = System.Drawing.Color.Blue;
            this.gb_max_speed.Location = new System.Drawing.Point(133, 12);
            this.gb_max_speed.Name = "gb_max_speed";
            this.gb_max_speed.Size = new System.Drawing.Size(115, 47);
            this.gb_max_speed.TabIndex = 14;
            this.gb_max_speed.TabStop = false;
            this.gb_max_speed.Text = "max SPEED";
            // 
            // lb_maxspeed
            // 
            this.lb_maxspeed.AutoSize = true;
            this.lb_maxspeed.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_maxspeed.ForeColor = System.Drawing.Color.Black;
            this.lb_maxspeed.Location = new System.Drawing.Point(6, 19);
            this.lb_maxspeed.Name = "lb_maxspeed";
            this.lb_maxspeed.Size = new System.Drawing.Size(53, 19);
            this.lb_maxspeed.TabIndex = 0;
            this.lb_maxspeed.Text = "label2";
            // 
            // gb_max_map
            // 
            this.gb_max_map.Controls.Add(this.lb_maxmap);
            this.gb_max_map.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_max_map.ForeColor = System.Drawing.Color.Blue;
            this.gb_max_map.Location = new System.Drawing.Point(254, 12);
            this.gb_max_map.Name = "gb_max_map";
            this.gb_max_map.Size = new System.Drawing.Size(115, 47);
            this.gb_max_map.TabIndex = 14;
            this.gb_max_map.TabStop = false;
            this.gb_max_map.Text = "max MAP";
            // 
            // lb_maxmap
            // 
            this.lb_maxmap.AutoSize = true;
            this.lb_maxmap.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_maxmap.ForeColor = System.Drawing.Color.Black;
            this.lb_maxmap.Location = new System.Drawing.Point(6, 19);
            this.lb_maxmap.Name = "lb_maxmap";
            this.lb_maxmap.Size = new System.Drawing.Size(53, 19);
            this.lb_maxmap.TabIndex = 0;
            this.lb_maxmap.Text = "label3";
            // 
            // gb_max_ect
            // 
            this.gb_max_ect.Controls.Add(this.lb_maxect);
            this.gb_max_ect.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_max_ect.ForeColor = System.Drawing.Color.Blue;
            this.gb_max_ect.Location = new System.Drawing.Point(375, 12);
            this.gb_max_ect.Name = "gb_max_ect";
            this.gb_max_ect.Size = new System.Drawing.Size(115, 47);
            this.gb_max_ect.TabIndex = 14;
            this.gb_max_ect.TabStop = false;
            this.gb_max_ect.Text = "max ECT";
            // 
            // lb_maxect
            // 
            this.lb_maxect.AutoSize = true;
            this.lb_maxect.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_maxect.ForeColor = System.Drawing.Color.Black;
            this.lb_maxect.Location = new System.Drawing.Point(6, 19);
            this.lb_maxect.Name = "lb_maxect";
            this.lb_maxect.Size = new System.Drawing.Size(53, 19);
            this.lb_maxect.TabIndex = 0;
            this.lb_maxect.Text = "label4";
            // 
            // gb_max_airt
            // 
            this.gb_max_airt.Controls.Add(this.lb_maxait);
            this.gb_max_airt.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_max_airt.ForeColor = System.Drawing.Color.Blue;
            this.gb_max_airt.Location = new System.Drawing.Point(496, 12);
            this.gb_max_airt.Name = "gb_max_airt";
            this.gb_max_airt.Size = new System.Drawing.Size(115, 47);
            this.gb_max_airt.TabIndex = 14;
            this.gb_max_airt.TabStop = false;
            this.gb_max_airt.Text = "max AIRT";
            // 
            // lb_maxait
            // 
            this.lb_maxait.AutoSize = true;
            this.lb_maxait.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_maxait.ForeColor = System.Drawing.Color.Black;
            this.lb_maxait.Location = new System.Drawing.Point(6, 19);
            this.lb_maxait.Name = "lb_maxait";
            this.lb_maxait.Size = new System.Drawing.Size(53, 19);
            this.lb_maxait.TabIndex = 0;
            this.lb_maxait.Text = "label5";
            // 
            // gb_max_oilt
            // 
            this.gb_max_oilt.Controls.Add(this.lb_maxoilt);
            this.gb_max_oilt.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_max_oilt.ForeColor = System.Drawing.Color.Blue;
            this.gb_max_oilt.Location = new System.Drawing.Point(12, 65);
            this.gb_max_oilt.Name = "gb_max_oilt";
            this.gb_max_oilt.Size = new System.Drawing.Size(115, 47);
            this.gb_max_oilt.TabIndex = 14;
            this.gb_max_oilt.TabStop = false;
            this.gb_max_oilt.Text = "max OILT";
            // 
            // lb_maxoilt
            // 
            this.lb_maxoilt.AutoSize = true;
            this.lb_maxoilt.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_maxoilt.ForeColor = System.Drawing.Color.Black;
            this.lb_maxoilt.Location = new System.Drawing.Point(6, 19);
            this.lb_maxoilt.Name = "lb_maxoilt";
            this.lb_maxoilt.Size = new System.Drawing.Size(53, 19);
            this.lb_maxoilt.TabIndex = 0;
            this.lb_maxoilt.Text = "label6";
            // 
            // gb_max_fuelt
            // 
            this.gb_max_fuelt.Controls.Add(this.lb_maxfuelt);
            this.gb_max_fuelt.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_max_fuelt.ForeColor = System.Drawing.Color.Blue;
            this.gb_max_fuelt.Location = new System.Drawing.Point(133, 65);
            this.gb_max_fuelt.Name = "gb_max_fuelt";
            this.gb_max_fuelt.Size = new System.Drawing.Size(115, 47);
            this.gb_max_fuelt.TabIndex = 14;
            this.gb_max_fuelt.TabStop = false;
            this.gb_max_fuelt.Text = "max FUELT";
            // 
            // lb_maxfuelt
            // 
            this.lb_maxfuelt.AutoSize = true;
            this.lb_maxfuelt.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_maxfuelt.ForeColor = System.Drawing.Color.Black;
            this.lb_maxfuelt.Location = new System.Drawing.Point(6, 19);
            this.lb_maxfuelt.Name = "lb_maxfuelt";
            this.lb_maxfuelt.Size = new System.Drawing.Size(53, 19);
            this.lb_maxfuelt.TabIndex = 0;
            this.lb_maxfuelt.Text = "label7";
            // 
            // gb_min_batv
            // 
            this.gb_min_batv.Controls.Add(this.lb_minbatv);
            this.gb_min_batv.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_min_batv.ForeColor = System.Drawing.Color.Blue;
            this.gb_min_batv.Location = new System.Drawing.Point(254, 65);
            this.gb_min_batv.Name = "gb_min_batv";
            this.gb_min_batv.Size = new System.Drawing.Size(115, 47);
            this.gb_min_batv.TabIndex = 14;
            this.gb_min_batv.TabStop = false;
            this.gb_min_batv.Text = "min BATV";
            // 
            // lb_minbatv
            // 
            this.lb_minbatv.AutoSize = true;
            this.lb_minbatv.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_minbatv.ForeColor = System.Drawing.Color.Black;
            this.lb_minbatv.Location = new System.Drawing.Point(6, 19);
            this.lb_minbatv.Name = "lb_minbatv";
            this.lb_minbatv.Size = new System.Drawing.Size(53, 19);
            this.lb_minbatv.TabIndex = 0;
            this.lb_minbatv.Text = "label8";
            // 
            // gb_max_egt1
            // 
            this.gb_max_egt1.Controls.Add(this.lb_maxegt1);
            this.gb_max_egt1.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_max_egt1.ForeColor = System.Drawing.Color.Blue;
            this.gb_max_egt1.Location = new System.Drawing.Point(375, 65);
            this.gb_max_egt1.Name = "gb_max_egt1";
            this.gb_max_egt1.Size = new System.Drawing.Size(115, 47);
            this.gb_max_egt1.TabIndex = 14;
            this.gb_max_egt1.TabStop = false;
            this.gb_max_egt1.Text = "max EGT1";
            // 
            // lb_maxegt1
            // 
            this.lb_maxegt1.AutoSize = true;
            this.lb_maxegt1.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_maxegt1.ForeColor = System.Drawing.Color.Black;
            this.lb_maxegt1.Location = new System.Drawing.Point(6, 19);
            this.lb_maxegt1.Name = "lb_maxegt1";
            this.lb_maxegt1.Size = new System.Drawing.Size(53, 19);
            this.lb_maxegt1.TabIndex = 0;
            this.lb_maxegt1.Text = "label9";
            // 
            // gb_max_egt2
            // 
            this.gb_max_egt2.Controls.Add(this.lb_maxegt2);
            this.gb_max_egt2.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_max_egt2.ForeColor = System.Drawing.Color.Blue;
            this.gb_max_egt2.Location = new System.Drawing.Point(496, 65);
            this.gb_max_egt2.Name = "gb_max_egt2";
            this.gb_max_egt2.Size = new System.Drawing.Size(115, 47);
            this.gb_max_egt2.TabIndex = 14;
            this.gb_max_egt2.TabStop = false;
            this.gb_max_egt2.Text = "max EGT2";
            // 
            // lb_maxegt2
            // 
            this.lb_maxegt2.AutoSize = true;
            this.lb_maxegt2.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_maxegt2.ForeColor = System.Drawing.Color.Black;
            this.lb_maxegt2.Location = new System.Drawing.Point(6, 19);
            this.lb_maxegt2.Name = "lb_maxegt2";
            this.lb_maxegt2.Size = new System.Drawing.Size(63, 19);
            this.lb_maxegt2.TabIndex = 0;
            this.lb_maxegt2.Text = "label10";
            // 
            // bt_exit_no_clear
            // 
            this.bt_exit_no_clear.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_exit_no_clear.Location = new System.Drawing.Point(849, 12);
            this.bt_exit_no_clear.Name = "bt_exit_no_clear";
            this.bt_exit_no_clear.Size = new System.Drawing.Size(161, 28);
            this.bt_exit_no_clear.TabIndex = 0;
            this.bt_exit_no_clear.Text = "Exit";
            this.bt_exit_no_clear.UseVisualStyleBackColor = true;
            this.bt_exit_no_clear.Click += new System.EventHandler(this.bt_exit_no_clear_Click);
            // 
            // gb_histograms
            // 
            this.gb_histograms.Controls.Add(this.bt_select_egt2);
            this.gb_histograms.Controls.Add(this.bt_select_egt1);
            this.gb_histograms.Controls.Add(this.bt_select_rpm_cold);
            this.gb_histograms.Controls.Add(this.bt_select_oilt);
            this.gb_histograms.Controls.Add(this.bt_select_ect);
            this.gb_histograms.Controls.Add(this.bt_select_tps);
            this.gb_histograms.Controls.Add(this.bt_select_map);
            this.gb_histograms.Controls.Add(this.bt_select_rpm_hot);
            this.gb_histograms.Controls.Add(this.chart_histogram);
            this.gb_histograms.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_histograms.ForeColor = System.Drawing.Color.Blue;
            this.gb_histograms.Location = new System.Drawing.Point(12, 118);
            this.gb_histograms.Name = "gb_histograms";
            this.gb_histograms.Size = new System.Drawing.Size(992, 371);
            this.gb_histograms.TabIndex = 15;
            this.gb_histograms.TabStop = false;
            this.gb_histograms.Text = "Histograms";
            // 
            // bt_select_egt2
            // 
            this.bt_select_egt2.BackColor = System.Drawing.Color.LightGray;
            this.bt_select_egt2.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_select_egt2.ForeColor = System.Drawing.Color.Black;
            this.bt_select_egt2.Location = new System.Drawing.Point(442, 18);
            this.bt_select_egt2.Name = "bt_select_egt2";
            this.bt_select_egt2.Size = new System.Drawing.Size(51, 28);
            this.bt_select_egt2.TabIndex = 8;
            this.bt_select_egt2.Text = "EGT2";
            this.bt_select_egt2.UseVisualStyleBackColor = false;
            this.bt_select_egt2.Click += new System.EventHandler(this.bt_select_egt2_Click);
            // 
            // bt_select_egt1
            // 
            this.bt_select_egt1.BackColor = System.Drawing.Color.LightGray;
            this.bt_select_egt1.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_select_egt1.ForeColor = System.Drawing.Color.Black;
            this.bt_select_egt1.Location = new System.Drawing.Point(385, 18);
            this.bt_select_egt1.Name = "bt_select_egt1";
            this.bt_select_egt1.Size = new System.Drawing.Size(51, 28);
            this.bt_select_egt1.TabIndex = 7;
            this.bt_select_egt1.Text = "EGT1";
            this.bt_select_egt1.UseVisualStyleBackColor = false;
            this.bt_select_egt1.Click += new System.EventHandler(this.bt_select_egt1_Click);
            // 
            // bt_select_rpm_cold
            // 
            this.bt_select_rpm_cold.BackColor = System.Drawing.Color.LightGray;
            this.bt_select_rpm_cold.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_select_rpm_cold.ForeColor = System.Drawing.Color.Black;
            this.bt_select_rpm_cold.Location = new System.Drawing.Point(98, 18);
            this.bt_select_rpm_cold.Name = "bt_select_rpm_cold";
            this.bt_select_rpm_cold.Size = new System.Drawing.Size(73, 28);
            this.bt_select_rpm_cold.TabIndex = 6;
            this.bt_select_rpm_cold.Text = "RPM cold";
            this.bt_select_rpm_cold.UseVisualStyleBackColor = false;
            this.bt_select_rpm_cold.Click += new System.EventHandler(this.bt_select_rpm_cold_Click);
            // 
            // bt_select_oilt
            // 
            this.bt_select_oilt.BackColor = System.Drawing.Color.LightGray;
            this.bt_select_oilt.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_select_oilt.ForeColor = System.Drawing.Color.Black;
            this.bt_select_oilt.Location = new System.Drawing.Point(333, 18);
            this.bt_select_oilt.Name = "bt_select_oilt";
            this.bt_select_oilt.Size = new System.Drawing.Size(46, 28);
            this.bt_select_oilt.TabIndex = 5;
            this.bt_select_oilt.Text = "OILT";
            this.bt_select_oilt.UseVisualStyleBackColor = false;
            this.bt_select_oilt.Click += new System.EventHandler(this.bt_select_oilt_Click);
            // 
            // bt_select_ect
            // 
            this.bt_select_ect.BackColor = System.Drawing.Color.LightGray;
            this.bt_select_ect.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_select_ect.ForeColor = System.Drawing.Color.Black;
            this.bt_select_ect.Location = new System.Drawing.Point(281, 18);
            this.bt_select_ect.Name = "bt_select_ect";
            this.bt_select_ect.Size = new System.Drawing.Size(46, 28);
            this.bt_select_ect.TabIndex = 4;
            this.bt_select_ect.Text = "ECT";
            this.bt_select_ect.UseVisualStyleBackColor = false;
            this.bt_select_ect.Click += new System.EventHandler(this.bt_select_ect_Click);
            // 
            // bt_select_tps
            // 
            this.bt_select_tps.BackColor = System.Drawing.Color.LightGray;
            this.bt_select_tps.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_select_tps.ForeColor = System.Drawing.Color.Black;
            this.bt_select_tps.Location = new System.Drawing.Point(229, 18);
            this.bt_select_tps.Name = "bt_select_tps";
            this.bt_select_tps.Size = new System.Drawing.Size(46, 28);
            this.bt_select_tps.TabIndex = 3;
            this.bt_select_tps.Text = "TPS";
            this.bt_select_tps.UseVisualStyleBackColor = false;
            this.bt_select_tps.Click += new System.EventHandler(this.bt_select_tps_Click);
            // 
            // bt_select_map
            // 
            this.bt_select_map.BackColor = System.Drawing.Color.LightGray;
            this.bt_select_map.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_select_map.ForeColor = System.Drawing.Color.Black;
            this.bt_select_map.Location = new System.Drawing.Point(177, 18);
            this.bt_select_map.Name = "bt_select_map";
            this.bt_select_map.Size = new System.Drawing.Size(46, 28);
            this.bt_select_map.TabIndex = 2;
            this.bt_select_map.Text = "MAP";
            this.bt_select_map.UseVisualStyleBackColor = false;
            this.bt_select_map.Click += new System.EventHandler(this.bt_select_map_Click);
            // 
            // bt_select_rpm_hot
            // 
            this.bt_select_rpm_hot.BackColor = System.Drawing.Color.Blue;
            this.bt_select_rpm_hot.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_select_rpm_hot.ForeColor = System.Drawing.Color.White;
            this.bt_select_rpm_hot.Location = new System.Drawing.Point(10, 18);
            this.bt_select_rpm_hot.Name = "bt_select_rpm_hot";
            this.bt_select_rpm_hot.Size = new System.Drawing.Size(82, 28);
            this.bt_select_rpm_hot.TabIndex = 1;
            this.bt_select_rpm_hot.Text = "RPM warm";
            this.bt_select_rpm_hot.UseVisualStyleBackColor = false;
            this.bt_select_rpm_hot.Click += new System.EventHandler(this.bt_select_rpm_hot_Click);
            // 
            // chart_histogram
            // 
            this.chart_histogram.Enabled = true;
            this.chart_histogram.Location = new System.Drawing.Point(10, 57);
            this.chart_histogram.Name = "chart_histogram";
            this.chart_histogram.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axTChart1.OcxState")));
            this.chart_histogram.Size = new System.Drawing.Size(967, 299);
            this.chart_histogram.TabIndex = 0;
            // 
            // bt_set_password
            // 
            this.bt_set_password.Enabled = false;
            this.bt_set_password.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_set_password.Location = new System.Drawing.Point(849, 84);
            this.bt_set_password.Name = "bt_set_password";
            this.bt_set_password.Size = new System.Drawing.Size(161, 28);
            this.bt_set_password.TabIndex = 16;
            this.bt_set_password.Text = "Set Password";
            this.bt_set_password.UseVisualStyleBackColor = true;
            // 
            // lb_last_cleared
            // 
            this.lb_last_cleared.Font = new System.Drawing.Font("DejaVu Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_last_cleared.ForeColor = System.Drawing.Color.Red;
            this.lb_last_cleared.Location = new System.Drawing.Point(6, 19);
            this.lb_last_cleared.Name = "lb_last_cleared";
            this.lb_last_cleared.Size = new System.Drawing.Size(193, 19);
            this.lb_last_cleared.TabIndex = 17;
            this.lb_last_cleared.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gb_last_cleared
            // 
            this.gb_last_cleared.Controls.Add(this.lb_last_cleared);
            this.gb_last_cleared.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_last_cleared.ForeColor = System.Drawing.Color.Blue;
            this.gb_last_cleared.Location = new System.Drawing.Point(617, 12);
            this.gb_last_cleared.Name = "gb_last_cleared";
            this.gb_last_cleared.Size = new System.Drawing.Size(207, 47);
            this.gb_last_cleared.TabIndex = 18;
            this.gb_last_cleared.TabStop = false;
            this.gb_last_cleared.Text = "Last Cleared";
            // 
            // gb_alarm_history
            // 
            this.gb_alarm_history.Controls.Add(this.rtb_alarms);
            this.gb_alarm_history.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_alarm_history.ForeColor = System.Drawing.Color.Blue;
            this.gb_alarm_history.Location = new System.Drawing.Point(12, 498);
            this.gb_alarm_history.Name = "gb_alarm_history";
            this.gb_alarm_history.Size = new System.Drawing.Size(478, 216);
            this.gb_alarm_history.TabIndex = 19;
            this.gb_alarm_history.TabStop = false;
            this.gb_alarm_history.Text = "Alarm History";
            // 
            // rtb_alarms
            // 
            this.rtb_alarms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_alarms.Location = new System.Drawing.Point(6, 23);
            this.rtb_alarms.Name = "rtb_alarms";
            this.rtb_alarms.ReadOnly = true;
            this.rtb_alarms.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtb_alarms.Size = new System.Drawing.Size(466, 187);
            this.rtb_alarms.TabIndex = 0;
            this.rtb_alarms.Text = "";
            // 
            // gb_odometer
            // 
            this.gb_odometer.Controls.Add(this.lb_odometer);
            this.gb_odometer.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_odometer.ForeColor = System.Drawing.Color.Blue;
            this.gb_odometer.Location = new System.Drawing.Point(571, 511);
            this.gb_odometer.Name = "gb_odometer";
            this.gb_odometer.Size = new System.Drawing.Size(123, 47);
            this.gb_odometer.TabIndex = 20;
            this.gb_odometer.TabStop = false;
            this.gb_odometer.Text = "Odometer";
            // 
            // lb_odometer
            // 
            this.lb_odometer.AutoSize = true;
            this.lb_odometer.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_odometer.ForeColor = System.Drawing.Color.Black;
            this.lb_odometer.Location = new System.Drawing.Point(6, 19);
            this.lb_odometer.Name = "lb_odometer";
            this.lb_odometer.Size = new System.Drawing.Size(63, 19);
            this.lb_odometer.TabIndex = 0;
            this.lb_odometer.Text = "label10";
            // 
            // gb_tripmeter
            // 
            this.gb_tripmeter.Controls.Add(this.lb_tripmeter);
            this.gb_tripmeter.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_tripmeter.ForeColor = System.Drawing.Color.Blue;
            this.gb_tripmeter.Location = new System.Drawing.Point(714, 511);
            this.gb_tripmeter.Name = "gb_tripmeter";
            this.gb_tripmeter.Size = new System.Drawing.Size(123, 47);
            this.gb_tripmeter.TabIndex = 21;
            this.gb_tripmeter.TabStop = false;
            this.gb_tripmeter.Text = "Tripmeter";
            // 
            // lb_tripmeter
            // 
            this.lb_tripmeter.AutoSize = true;
            this.lb_tripmeter.Font = new System.Drawing.Font("DejaVu Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_tripmeter.ForeColor = System.Drawing.Color.Black;
            this.lb_tripmeter.Location = new System.Drawing.Point(6, 19);
            this.lb_tripmeter.Name = "lb_tripmeter";
            this.lb_tripmeter.Size = new System.Drawing.Size(63, 19);
            this.lb_tripmeter.TabIndex = 0;
            this.lb_tripmeter.Text = "label10";
            // 
            // bt_clear_trip
            // 
            this.bt_clear_trip.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_clear_trip.Location = new System.Drawing.Point(849, 526);
            this.bt_clear_trip.Name = "bt_clear_trip";
            this.bt_clear_trip.Size = new System.Drawing.Size(156, 28);
            this.bt_clear_trip.TabIndex = 22;
            this.bt_clear_trip.Text = "Clear Trip";
            this.bt_clear_trip.UseVisualStyleBackColor = true;
            this.bt_clear_trip.Click += new System.EventHandler(this.bt_clear_trip_Click);
            // 
            // gb_password
            // 
            this.gb_password.Controls.Add(this.mtb_password);
            this.gb_password.Enabled = false;
            this.gb_password.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_password.ForeColor = System.Drawing.Color.Blue;
            this.gb_password.Location = new System.Drawing.Point(709, 65);
            this.gb_password.Name = "gb_password";
            this.gb_password.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.gb_password.Size = new System.Drawing.Size(115, 47);
            this.gb_password.TabIndex = 23;
            this.gb_password.TabStop = false;
            this.gb_password.Text = "PASSWORD";
            // 
            // mtb_password
            // 
            this.mtb_password.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtb_password.Enabled = false;
            this.mtb_password.Location = new System.Drawing.Point(10, 19);
            this.mtb_password.Mask = "&&&&";
            this.mtb_password.Name = "mtb_password";
            this.mtb_password.PasswordChar = '*';
            this.mtb_password.Size = new System.Drawing.Size(95, 23);
            this.mtb_password.TabIndex = 0;
            this.mtb_password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Engine_Log_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 718);
            this.Controls.Add(this.gb_password);
            this.Controls.Add(this.bt_clear_trip);
            this.Controls.Add(this.gb_tripmeter);
            this.Controls.Add(this.gb_odometer);
            this.Controls.Add(this.gb_alarm_history);
            this.Controls.Add(this.gb_last_cleared);
            this.Controls.Add(this.bt_set_password);
            this.Controls.Add(this.gb_histograms);
            this.Controls.Add(this.bt_exit_no_clear);
            this.Controls.Add(this.gb_max_egt2);
            this.Controls.Add(this.gb_max_egt1);
            this.Controls.Add(this.gb_min_batv);
            this.Controls.Add(this.gb_max_fuelt);
            this.Controls.Add(this.gb_max_oilt);
            this.Controls.Add(this.gb_max_airt);
            this.Controls.Add(this.gb_max_ect);
            this.Controls.Add(this.gb_max_map);
            this.Controls.Add(this.gb_max_speed);
            this.Controls.Add(this.gb_max_rpm);
            this.Controls.Add(this.bt_clear_engine_log);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Engine_Log_Form";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Engine Log";
            this.gb_max_rpm.ResumeLayout(false);
            this.gb_max_rpm.PerformLayout();
            this.gb_max_speed.ResumeLayout(false);
            this.gb_max_speed.PerformLayout();
            this.gb_max_map.ResumeLayout(false);
            this.gb_max_map.PerformLayout();
            this.gb_max_ect.ResumeLayout(false);
            this.gb_max_ect.PerformLayout();
            this.gb_max_airt.ResumeLayout(false);
            this.gb_max_airt.PerformLayout();
            this.gb_max_oilt.ResumeLayout(false);
            this.gb_max_oilt.PerformLayout();
            this.gb_max_fuelt.ResumeLayout(false);
            this.gb_max_fuelt.PerformLayout();
            this.gb_min_batv.ResumeLayout(false);
            this.gb_min_batv.PerformLayout();
            this.gb_max_egt1.ResumeLayout(false);
            this.gb_max_egt1.PerformLayout();
            this.gb_max_egt2.ResumeLayout(false);
            this.gb_max_egt2.PerformLayout();
            this.gb_histograms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart_histogram)).EndInit();
            this.gb_last_cleared.ResumeLayout(false);
            this.gb_alarm_history.ResumeLayout(false);
            this.gb_odometer.ResumeLayout(false);
            this.gb_odometer.PerformLayout();
            this.gb_tripmeter.ResumeLayout(false);
            this.gb_tripmeter.PerformLayout();
            this.gb_password.ResumeLayout(false);
            this.gb_password.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bt_clear_engine_log;
        private System.Windows.Forms.GroupBox gb_max_rpm;
        private System.Windows.Forms.Label lb_maxrpm;
        private System.Windows.Forms.GroupBox gb_max_speed;
        private System.Windows.Forms.Label lb_maxspeed;
        private System.Windows.Forms.GroupBox gb_max_map;
        private System.Windows.Forms.Label lb_maxmap;
        private System.Windows.Forms.GroupBox gb_max_ect;
        private System.Windows.Forms.Label lb_maxect;
        private System.Windows.Forms.GroupBox gb_max_airt;
        private System.Windows.Forms.Label lb_maxait;
        private System.Windows.Forms.GroupBox gb_max_oilt;
        private System.Windows.Forms.Label lb_maxoilt;
        private System.Windows.Forms.GroupBox gb_max_fuelt;
        private System.Windows.Forms.Label lb_maxfuelt;
        private System.Windows.Forms.GroupBox gb_min_batv;
        private System.Windows.Forms.Label lb_minbatv;
        private System.Windows.Forms.GroupBox gb_max_egt1;
        private System.Windows.Forms.Label lb_maxegt1;
        private System.Windows.Forms.GroupBox gb_max_egt2;
        private System.Windows.Forms.Label lb_maxegt2;
        private System.Windows.Forms.Button bt_exit_no_clear;
        private System.Windows.Forms.GroupBox gb_histograms;
        private AxTeeChart.AxTChart chart_histogram;
        private System.Windows.Forms.Button bt_set_password;
        private System.Windows.Forms.Button bt_select_map;
        private System.Windows.Forms.Button bt_select_rpm_hot;
        private System.Windows.Forms.Button bt_select_egt2;
        private System.Windows.Forms.Button bt_select_egt1;
        private System.Windows.Forms.Button bt_select_rpm_cold;
        private System.Windows.Forms.Button bt_select_oilt;
        private System.Windows.Forms.Button bt_select_ect;
        private System.Windows.Forms.Button bt_select_tps;
        private System.Windows.Forms.Label lb_last_cleared;
        private System.Windows.Forms.GroupBox gb_last_cleared;
        private System.Windows.Forms.GroupBox gb_alarm_history;
        private System.Windows.Forms.RichTextBox rtb_alarms;
        private System.Windows.Forms.GroupBox gb_odometer;
        private System.Windows.Forms.Label lb_odometer;
        private System.Windows.Forms.GroupBox gb_tripmeter;
        private System.Windows.Forms.Label lb_tripmeter;
        private System.Windows.Forms.Button bt_clear_trip;
        private System.Windows.Forms.GroupBox gb_password;
        private System.Windows.Forms.MaskedTextBox mtb_password;
    }
}
