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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lb_maxrpm = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lb_maxspeed = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lb_maxmap = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lb_maxect = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lb_maxait = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lb_maxoilt = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lb_maxfuelt = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lb_minbatv = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.lb_maxegt1 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lb_maxegt2 = new System.Windows.Forms.Label();
            this.bt_exit_no_clear = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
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
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.rtb_alarms = new System.Windows.Forms.RichTextBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.lb_odometer = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.lb_tripmeter = new System.Windows.Forms.Label();
            this.bt_clear_trip = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.mtb_password = new System.Windows.Forms.MaskedTextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_histogram)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lb_maxrpm);
            this.groupBox1.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(115, 47);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "max RPM";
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lb_maxspeed);
            this.groupBox2.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(133, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(115, 47);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "max SPEED";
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lb_maxmap);
            this.groupBox3.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3.Location = new System.Drawing.Point(254, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(115, 47);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "max MAP";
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
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lb_maxect);
            this.groupBox4.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.Color.Blue;
            this.groupBox4.Location = new System.Drawing.Point(375, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(115, 47);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "max ECT";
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
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lb_maxait);
            this.groupBox5.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.ForeColor = System.Drawing.Color.Blue;
            this.groupBox5.Location = new System.Drawing.Point(496, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(115, 47);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "max AIRT";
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
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lb_maxoilt);
            this.groupBox6.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.ForeColor = System.Drawing.Color.Blue;
            this.groupBox6.Location = new System.Drawing.Point(12, 65);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(115, 47);
            this.groupBox6.TabIndex = 14;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "max OILT";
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
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lb_maxfuelt);
            this.groupBox7.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.ForeColor = System.Drawing.Color.Blue;
            this.groupBox7.Location = new System.Drawing.Point(133, 65);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(115, 47);
            this.groupBox7.TabIndex = 14;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "max FUELT";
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
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lb_minbatv);
            this.groupBox8.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.ForeColor = System.Drawing.Color.Blue;
            this.groupBox8.Location = new System.Drawing.Point(254, 65);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(115, 47);
            this.groupBox8.TabIndex = 14;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "min BATV";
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
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.lb_maxegt1);
            this.groupBox9.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.ForeColor = System.Drawing.Color.Blue;
            this.groupBox9.Location = new System.Drawing.Point(375, 65);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(115, 47);
            this.groupBox9.TabIndex = 14;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "max EGT1";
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
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lb_maxegt2);
            this.groupBox10.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox10.ForeColor = System.Drawing.Color.Blue;
            this.groupBox10.Location = new System.Drawing.Point(496, 65);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(115, 47);
            this.groupBox10.TabIndex = 14;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "max EGT2";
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
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.bt_select_egt2);
            this.groupBox11.Controls.Add(this.bt_select_egt1);
            this.groupBox11.Controls.Add(this.bt_select_rpm_cold);
            this.groupBox11.Controls.Add(this.bt_select_oilt);
            this.groupBox11.Controls.Add(this.bt_select_ect);
            this.groupBox11.Controls.Add(this.bt_select_tps);
            this.groupBox11.Controls.Add(this.bt_select_map);
            this.groupBox11.Controls.Add(this.bt_select_rpm_hot);
            this.groupBox11.Controls.Add(this.chart_histogram);
            this.groupBox11.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.ForeColor = System.Drawing.Color.Blue;
            this.groupBox11.Location = new System.Drawing.Point(12, 118);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(992, 371);
            this.groupBox11.TabIndex = 15;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Histograms";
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
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.lb_last_cleared);
            this.groupBox12.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox12.ForeColor = System.Drawing.Color.Blue;
            this.groupBox12.Location = new System.Drawing.Point(617, 12);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(207, 47);
            this.groupBox12.TabIndex = 18;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Last Cleared";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.rtb_alarms);
            this.groupBox13.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox13.ForeColor = System.Drawing.Color.Blue;
            this.groupBox13.Location = new System.Drawing.Point(12, 498);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(478, 216);
            this.groupBox13.TabIndex = 19;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Alarm History";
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
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.lb_odometer);
            this.groupBox14.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox14.ForeColor = System.Drawing.Color.Blue;
            this.groupBox14.Location = new System.Drawing.Point(571, 511);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(123, 47);
            this.groupBox14.TabIndex = 20;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Odometer";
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
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.lb_tripmeter);
            this.groupBox16.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox16.ForeColor = System.Drawing.Color.Blue;
            this.groupBox16.Location = new System.Drawing.Point(714, 511);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(123, 47);
            this.groupBox16.TabIndex = 21;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Tripmeter";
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
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.mtb_password);
            this.groupBox15.Enabled = false;
            this.groupBox15.Font = new System.Drawing.Font("DejaVu Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox15.ForeColor = System.Drawing.Color.Blue;
            this.groupBox15.Location = new System.Drawing.Point(709, 65);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox15.Size = new System.Drawing.Size(115, 47);
            this.groupBox15.TabIndex = 23;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "PASSWORD";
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
            this.Controls.Add(this.groupBox15);
            this.Controls.Add(this.bt_clear_trip);
            this.Controls.Add(this.groupBox16);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.bt_set_password);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.bt_exit_no_clear);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_clear_engine_log);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Engine_Log_Form";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Engine Log";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart_histogram)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bt_clear_engine_log;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lb_maxrpm;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lb_maxspeed;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lb_maxmap;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lb_maxect;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lb_maxait;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lb_maxoilt;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label lb_maxfuelt;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label lb_minbatv;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label lb_maxegt1;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label lb_maxegt2;
        private System.Windows.Forms.Button bt_exit_no_clear;
        private System.Windows.Forms.GroupBox groupBox11;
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
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RichTextBox rtb_alarms;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label lb_odometer;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label lb_tripmeter;
        private System.Windows.Forms.Button bt_clear_trip;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.MaskedTextBox mtb_password;
    }
}
