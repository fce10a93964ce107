namespace Valralio.DataTypes
{
    partial class CAN_TX_Message_Setup_FORM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lb_id = new System.Windows.Forms.Label();
            this.tb_id = new System.Windows.Forms.TextBox();
            this.chk_enabled = new System.Windows.Forms.CheckBox();
            this.lb_frequency = new System.Windows.Forms.Label();
            this.cb_frequency = new System.Windows.Forms.ComboBox();
            this.lb_dlc = new System.Windows.Forms.Label();
            this.cb_dlc = new System.Windows.Forms.ComboBox();
            this.bt_ok = new DevExpress.XtraEditors.SimpleButton();
            this.bt_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lb_id
            // 
            this.lb_id.Location = new System.Drawing.Point(8, 11);
            this.lb_id.Name = "lb_id";
            this.lb_id.Size = new System.Drawing.Size(50, 18);
            this.lb_id.Text = "ID (hex)";
            // 
            // tb_id
            // 
            this.tb_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_id.Location = new System.Drawing.Point(60, 8);
            this.tb_id.MaxLength = 8;
            this.tb_id.Name = "tb_id";
            this.tb_id.Size = new System.Drawing.Size(80, 20);
            this.tb_id.TabIndex = 0;
            // 
            // chk_enabled
            // 
            this.chk_enabled.Location = new System.Drawing.Point(150, 9);
            this.chk_enabled.Name = "chk_enabled";
            this.chk_enabled.Size = new System.Drawing.Size(80, 20);
            this.chk_enabled.TabIndex = 1;
            this.chk_enabled.Text = "ENABLED";
            // 
            // lb_frequency
            // 
            this.lb_frequency.Location = new System.Drawing.Point(236, 11);
            this.lb_frequency.Name = "lb_frequency";
            this.lb_frequency.Size = new System.Drawing.Size(70, 18);
            this.lb_frequency.Text = "FREQUENCY";
            // 
            // cb_frequency
            // 
            this.cb_frequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_frequency.Location = new System.Drawing.Point(308, 8);
            this.cb_frequency.Name = "cb_frequency";
            this.cb_frequency.Size = new System.Drawing.Size(100, 21);
            this.cb_frequency.TabIndex = 2;
            // 
            // lb_dlc
            // 
            this.lb_dlc.Location = new System.Drawing.Point(418, 11);
            this.lb_dlc.Name = "lb_dlc";
            this.lb_dlc.Size = new System.Drawing.Size(30, 18);
            this.lb_dlc.Text = "DLC";
            // 
            // cb_dlc
            // 
            this.cb_dlc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_dlc.Location = new System.Drawing.Point(450, 8);
            this.cb_dlc.Name = "cb_dlc";
            this.cb_dlc.Size = new System.Drawing.Size(50, 21);
            this.cb_dlc.TabIndex = 3;
            // 
            // column headers
            // 
            string[] headers = { "BYTE  FIXED", "VALUE", "PARAMETER", "OFFSET", "MASK", "SHIFT", "LITTLE ENDIAN" };
            int[] header_x = { 8, 80, 136, 292, 378, 434, 486 };
            for (int i = 0; i < headers.Length; i++)
            {
                System.Windows.Forms.Label header = new System.Windows.Forms.Label();
                header.AutoSize = true;
                header.Location = new System.Drawing.Point(header_x[i], 40);
                header.Text = headers[i];
                this.Controls.Add(header);
            }
            // 
            // data bytes: one row each of fixed, value, parameter, offset, mask, shift and byte order
            // 
            for (int i = 0; i < 8; i++)
            {
                int y = 62 + 28 * i;
                this.chk_fixed[i] = new System.Windows.Forms.CheckBox();
                this.chk_fixed[i].Location = new System.Drawing.Point(8, y);
                this.chk_fixed[i].Name = "chk_fixed" + (i + 1).ToString();
                this.chk_fixed[i].Size = new System.Drawing.Size(60, 20);
                this.chk_fixed[i].Text = "DATA" + (i + 1).ToString();
                this.nud_fixed_value[i] = new System.Windows.Forms.NumericUpDown();
                this.nud_fixed_value[i].Hexadecimal = true;
                this.nud_fixed_value[i].Location = new System.Drawing.Point(80, y);
                this.nud_fixed_value[i].Maximum = 255;
                this.nud_fixed_value[i].Name = "nud_fixed_value" + (i + 1).ToString();
                this.nud_fixed_value[i].Size = new System.Drawing.Size(50, 20);
                this.cb_parameter[i] = new System.Windows.Forms.ComboBox();
                this.cb_parameter[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cb_parameter[i].Location = new System.Drawing.Point(136, y);
                this.cb_parameter[i].MaxDropDownItems = 20;
                this.cb_parameter[i].Name = "cb_parameter" + (i + 1).ToString();
                this.cb_parameter[i].Size = new System.Drawing.Size(150, 21);
                this.cb_offset[i] = new System.Windows.Forms.ComboBox();
                this.cb_offset[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cb_offset[i].Location = new System.Drawing.Point(292, y);
                this.cb_offset[i].Name = "cb_offset" + (i + 1).ToString();
                this.cb_offset[i].Size = new System.Drawing.Size(80, 21);
                this.tb_mask[i] = new System.Windows.Forms.TextBox();
                this.tb_mask[i].CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
                this.tb_mask[i].Location = new System.Drawing.Point(378, y);
                this.tb_mask[i].MaxLength = 4;
                this.tb_mask[i].Name = "tb_mask" + (i + 1).ToString();
                this.tb_mask[i].Size = new System.Drawing.Size(50, 20);
                this.nud_shift[i] = new System.Windows.Forms.NumericUpDown();
                this.nud_shift[i].Location = new System.Drawing.Point(434, y);
                this.nud_shift[i].Maximum = 31;
                this.nud_shift[i].Name = "nud_shift" + (i + 1).ToString();
                this.nud_shift[i].Size = new System.Drawing.Size(45, 20);
                this.chk_little_endian[i] = new System.Windows.Forms.CheckBox();
                this.chk_little_endian[i].Location = new System.Drawing.Point(500, y);
                this.chk_little_endian[i].Name = "chk_little_endian" + (i + 1).ToString();
                this.chk_little_endian[i].Size = new System.Drawing.Size(20, 20);
                this.Controls.Add(this.chk_fixed[i]);
                this.Controls.Add(this.nud_fixed_value[i]);
                this.Controls.Add(this.cb_parameter[i]);
                this.Controls.Add(this.cb_offset[i]);
                this.Controls.Add(this.tb_mask[i]);
                this.Controls.Add(this.nud_shift[i]);
                this.Controls.Add(this.chk_little_endian[i]);
            }
            // 
            // bt_ok
            // 
            this.bt_ok.Location = new System.Drawing.Point(458, 292);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(72, 24);
            this.bt_ok.Text = "&OK";
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Location = new System.Drawing.Point(536, 292);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(72, 24);
            this.bt_cancel.Text = "&CANCEL";
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // CAN_TX_Message_Setup_FORM
            // 
            this.AcceptButton = this.bt_ok;
            this.CancelButton = this.bt_cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Padding = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.ClientSize = new System.Drawing.Size(616, 324);
            this.Controls.Add(this.lb_id);
            this.Controls.Add(this.tb_id);
            this.Controls.Add(this.chk_enabled);
            this.Controls.Add(this.lb_frequency);
            this.Controls.Add(this.cb_frequency);
            this.Controls.Add(this.lb_dlc);
            this.Controls.Add(this.cb_dlc);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CAN_TX_Message_Setup_FORM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CAN Transmit Message Setup";
            this.Load += new System.EventHandler(this.CAN_TX_Message_Setup_FORM_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_id;
        public System.Windows.Forms.TextBox tb_id;
        public System.Windows.Forms.CheckBox chk_enabled;
        private System.Windows.Forms.Label lb_frequency;
        public System.Windows.Forms.ComboBox cb_frequency;
        private System.Windows.Forms.Label lb_dlc;
        public System.Windows.Forms.ComboBox cb_dlc;
        public System.Windows.Forms.CheckBox[] chk_fixed = new System.Windows.Forms.CheckBox[8];
        public System.Windows.Forms.NumericUpDown[] nud_fixed_value = new System.Windows.Forms.NumericUpDown[8];
        public System.Windows.Forms.ComboBox[] cb_parameter = new System.Windows.Forms.ComboBox[8];
        public System.Windows.Forms.ComboBox[] cb_offset = new System.Windows.Forms.ComboBox[8];
        public System.Windows.Forms.TextBox[] tb_mask = new System.Windows.Forms.TextBox[8];
        public System.Windows.Forms.NumericUpDown[] nud_shift = new System.Windows.Forms.NumericUpDown[8];
        public System.Windows.Forms.CheckBox[] chk_little_endian = new System.Windows.Forms.CheckBox[8];
        private DevExpress.XtraEditors.SimpleButton bt_ok;
        private DevExpress.XtraEditors.SimpleButton bt_cancel;
    }
}
