namespace SDM700_Firmware_Loader
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tb_log = new System.Windows.Forms.TextBox();
            this.cb_com_port = new System.Windows.Forms.ComboBox();
            this.bt_update_firmware = new System.Windows.Forms.Button();
            this.lb_com_port = new System.Windows.Forms.Label();
            this.lb_log = new System.Windows.Forms.Label();
            this.bt_check_connection = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tb_log
            // 
            this.tb_log.Location = new System.Drawing.Point(142, 29);
            this.tb_log.Multiline = true;
            this.tb_log.Name = "tb_log";
            this.tb_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_log.Size = new System.Drawing.Size(384, 220);
            this.tb_log.TabIndex = 1;
            // 
            // cb_com_port
            // 
            this.cb_com_port.FormattingEnabled = true;
            this.cb_com_port.Location = new System.Drawing.Point(12, 29);
            this.cb_com_port.Name = "cb_com_port";
            this.cb_com_port.Size = new System.Drawing.Size(124, 21);
            this.cb_com_port.TabIndex = 2;
            this.cb_com_port.Click += new System.EventHandler(this.cb_com_port_Click);
            // 
            // bt_update_firmware
            // 
            this.bt_update_firmware.Location = new System.Drawing.Point(12, 111);
            this.bt_update_firmware.Name = "bt_update_firmware";
            this.bt_update_firmware.Size = new System.Drawing.Size(124, 23);
            this.bt_update_firmware.TabIndex = 3;
            this.bt_update_firmware.Text = "Update Firmware";
            this.bt_update_firmware.UseVisualStyleBackColor = true;
            this.bt_update_firmware.Click += new System.EventHandler(this.bt_update_firmware_Click);
            // 
            // lb_com_port
            // 
            this.lb_com_port.AutoSize = true;
            this.lb_com_port.Location = new System.Drawing.Point(12, 9);
            this.lb_com_port.Name = "lb_com_port";
            this.lb_com_port.Size = new System.Drawing.Size(83, 13);
            this.lb_com_port.TabIndex = 5;
            this.lb_com_port.Text = "Select Com Port";
            // 
            // lb_log
            // 
            this.lb_log.AutoSize = true;
            this.lb_log.Location = new System.Drawing.Point(150, 9);
            this.lb_log.Name = "lb_log";
            this.lb_log.Size = new System.Drawing.Size(25, 13);
            this.lb_log.TabIndex = 6;
            this.lb_log.Text = "Log";
            // 
            // bt_check_connection
            // 
            this.bt_check_connection.Location = new System.Drawing.Point(12, 56);
            this.bt_check_connection.Name = "bt_check_connection";
            this.bt_check_connection.Size = new System.Drawing.Size(124, 23);
            this.bt_check_connection.TabIndex = 7;
            this.bt_check_connection.Text = "Check Connection";
            this.bt_check_connection.UseVisualStyleBackColor = true;
            this.bt_check_connection.Click += new System.EventHandler(this.bt_check_connection_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 261);
            this.Controls.Add(this.bt_check_connection);
            this.Controls.Add(this.lb_log);
            this.Controls.Add(this.lb_com_port);
            this.Controls.Add(this.bt_update_firmware);
            this.Controls.Add(this.cb_com_port);
            this.Controls.Add(this.tb_log);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SDM550/700 Firmware Loader v1.6";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tb_log;
        private System.Windows.Forms.ComboBox cb_com_port;
        private System.Windows.Forms.Button bt_update_firmware;
        private System.Windows.Forms.Label lb_com_port;
        private System.Windows.Forms.Label lb_log;
        private System.Windows.Forms.Button bt_check_connection;
    }
}
