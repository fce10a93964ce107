namespace Valralio.DataTypes
{
    partial class INTERN_Channel_Setup_FORM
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
            this.lb_label = new System.Windows.Forms.Label();
            this.lb_internal_units = new System.Windows.Forms.Label();
            this.chk_enabled = new System.Windows.Forms.CheckBox();
            this.lb_function = new System.Windows.Forms.Label();
            this.cb_function = new System.Windows.Forms.ComboBox();
            this.lb_display_units = new System.Windows.Forms.Label();
            this.cb_display_units = new System.Windows.Forms.ComboBox();
            this.bt_ok = new DevExpress.XtraEditors.SimpleButton();
            this.bt_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lb_label
            // 
            this.lb_label.Location = new System.Drawing.Point(8, 8);
            this.lb_label.Name = "lb_label";
            this.lb_label.Size = new System.Drawing.Size(330, 18);
            this.lb_label.Text = "LABEL";
            // 
            // lb_internal_units
            // 
            this.lb_internal_units.Location = new System.Drawing.Point(8, 30);
            this.lb_internal_units.Name = "lb_internal_units";
            this.lb_internal_units.Size = new System.Drawing.Size(330, 18);
            this.lb_internal_units.Text = "INTERNAL UNITS";
            // 
            // chk_enabled
            // 
            this.chk_enabled.Location = new System.Drawing.Point(8, 54);
            this.chk_enabled.Name = "chk_enabled";
            this.chk_enabled.Size = new System.Drawing.Size(150, 20);
            this.chk_enabled.TabIndex = 0;
            this.chk_enabled.Text = "ENABLED";
            // 
            // lb_function
            // 
            this.lb_function.Location = new System.Drawing.Point(8, 84);
            this.lb_function.Name = "lb_function";
            this.lb_function.Size = new System.Drawing.Size(100, 18);
            this.lb_function.Text = "FUNCTION";
            // 
            // cb_function
            // 
            this.cb_function.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_function.Location = new System.Drawing.Point(110, 80);
            this.cb_function.MaxDropDownItems = 20;
            this.cb_function.Name = "cb_function";
            this.cb_function.Size = new System.Drawing.Size(228, 21);
            this.cb_function.TabIndex = 1;
            // 
            // lb_display_units
            // 
            this.lb_display_units.Location = new System.Drawing.Point(8, 114);
            this.lb_display_units.Name = "lb_display_units";
            this.lb_display_units.Size = new System.Drawing.Size(100, 18);
            this.lb_display_units.Text = "DISPLAY UNITS";
            // 
            // cb_display_units
            // 
            this.cb_display_units.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_display_units.Location = new System.Drawing.Point(110, 110);
            this.cb_display_units.Name = "cb_display_units";
            this.cb_display_units.Size = new System.Drawing.Size(228, 21);
            this.cb_display_units.TabIndex = 2;
            // 
            // bt_ok
            // 
            this.bt_ok.Location = new System.Drawing.Point(188, 144);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(72, 24);
            this.bt_ok.TabIndex = 3;
            this.bt_ok.Text = "&OK";
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Location = new System.Drawing.Point(266, 144);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(72, 24);
            this.bt_cancel.TabIndex = 4;
            this.bt_cancel.Text = "&CANCEL";
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // INTERN_Channel_Setup_FORM
            // 
            this.AcceptButton = this.bt_ok;
            this.CancelButton = this.bt_cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Padding = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.ClientSize = new System.Drawing.Size(346, 176);
            this.Controls.Add(this.lb_label);
            this.Controls.Add(this.lb_internal_units);
            this.Controls.Add(this.chk_enabled);
            this.Controls.Add(this.lb_function);
            this.Controls.Add(this.cb_function);
            this.Controls.Add(this.lb_display_units);
            this.Controls.Add(this.cb_display_units);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "INTERN_Channel_Setup_FORM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Internal Channel Setup";
            this.Load += new System.EventHandler(this.INTERN_Channel_Setup_FORM_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lb_label;
        private System.Windows.Forms.Label lb_internal_units;
        private System.Windows.Forms.CheckBox chk_enabled;
        private System.Windows.Forms.Label lb_function;
        public System.Windows.Forms.ComboBox cb_function;
        private System.Windows.Forms.Label lb_display_units;
        public System.Windows.Forms.ComboBox cb_display_units;
        private DevExpress.XtraEditors.SimpleButton bt_ok;
        private DevExpress.XtraEditors.SimpleButton bt_cancel;
    }
}
