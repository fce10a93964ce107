namespace Valralio.DataTypes
{
    partial class AUX_Output_Setup_FORM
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
            this.chk_enabled = new System.Windows.Forms.CheckBox();
            this.lb_label = new System.Windows.Forms.Label();
            this.tb_label = new System.Windows.Forms.TextBox();
            this.bt_ok = new DevExpress.XtraEditors.SimpleButton();
            this.bt_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // chk_enabled
            // 
            this.chk_enabled.Location = new System.Drawing.Point(8, 8);
            this.chk_enabled.Name = "chk_enabled";
            this.chk_enabled.Size = new System.Drawing.Size(100, 20);
            this.chk_enabled.TabIndex = 0;
            this.chk_enabled.Text = "ENABLED";
            // 
            // lb_label
            // 
            this.lb_label.Location = new System.Drawing.Point(120, 10);
            this.lb_label.Name = "lb_label";
            this.lb_label.Size = new System.Drawing.Size(50, 18);
            this.lb_label.Text = "LABEL";
            // 
            // tb_label
            // 
            this.tb_label.Location = new System.Drawing.Point(172, 7);
            this.tb_label.MaxLength = 12;
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(120, 20);
            this.tb_label.TabIndex = 1;
            // 
            // conditions: one row each of enable, parameter, compare type and value
            // 
            for (int i = 0; i < 4; i++)
            {
                int y = 40 + 30 * i;
                this.chk_condition[i] = new System.Windows.Forms.CheckBox();
                this.chk_condition[i].Location = new System.Drawing.Point(8, y);
                this.chk_condition[i].Name = "chk_condition" + (i + 1).ToString();
                this.chk_condition[i].Size = new System.Drawing.Size(110, 20);
                this.chk_condition[i].Text = "CONDITION " + (i + 1).ToString();
                this.cb_parameter[i] = new System.Windows.Forms.ComboBox();
                this.cb_parameter[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cb_parameter[i].Location = new System.Drawing.Point(120, y);
                this.cb_parameter[i].MaxDropDownItems = 20;
                this.cb_parameter[i].Name = "cb_parameter" + (i + 1).ToString();
                this.cb_parameter[i].Size = new System.Drawing.Size(150, 21);
                this.cb_compare[i] = new System.Windows.Forms.ComboBox();
                this.cb_compare[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cb_compare[i].Location = new System.Drawing.Point(276, y);
                this.cb_compare[i].Name = "cb_compare" + (i + 1).ToString();
                this.cb_compare[i].Size = new System.Drawing.Size(50, 21);
                this.nud_value[i] = new System.Windows.Forms.NumericUpDown();
                this.nud_value[i].Location = new System.Drawing.Point(332, y);
                this.nud_value[i].Maximum = 32767;
                this.nud_value[i].Minimum = -32768;
                this.nud_value[i].Name = "nud_value" + (i + 1).ToString();
                this.nud_value[i].Size = new System.Drawing.Size(80, 20);
                this.Controls.Add(this.chk_condition[i]);
                this.Controls.Add(this.cb_parameter[i]);
                this.Controls.Add(this.cb_compare[i]);
                this.Controls.Add(this.nud_value[i]);
            }
            // 
            // bt_ok
            // 
            this.bt_ok.Location = new System.Drawing.Point(262, 164);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(72, 24);
            this.bt_ok.Text = "&OK";
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Location = new System.Drawing.Point(340, 164);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(72, 24);
            this.bt_cancel.Text = "&CANCEL";
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // AUX_Output_Setup_FORM
            // 
            this.AcceptButton = this.bt_ok;
            this.CancelButton = this.bt_cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Padding = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.ClientSize = new System.Drawing.Size(420, 196);
            this.Controls.Add(this.chk_enabled);
            this.Controls.Add(this.lb_label);
            this.Controls.Add(this.tb_label);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AUX_Output_Setup_FORM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auxiliary Output Setup";
            this.Load += new System.EventHandler(this.AUX_Output_Setup_FORM_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chk_enabled;
        private System.Windows.Forms.Label lb_label;
        public System.Windows.Forms.TextBox tb_label;
        public System.Windows.Forms.CheckBox[] chk_condition = new System.Windows.Forms.CheckBox[4];
        public System.Windows.Forms.ComboBox[] cb_parameter = new System.Windows.Forms.ComboBox[4];
        public System.Windows.Forms.ComboBox[] cb_compare = new System.Windows.Forms.ComboBox[4];
        public System.Windows.Forms.NumericUpDown[] nud_value = new System.Windows.Forms.NumericUpDown[4];
        private DevExpress.XtraEditors.SimpleButton bt_ok;
        private DevExpress.XtraEditors.SimpleButton bt_cancel;
    }
}
