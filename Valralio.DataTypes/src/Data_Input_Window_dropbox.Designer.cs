namespace Valralio.DataTypes
{
    partial class Data_Input_Window_dropbox
    {
        private System.Windows.Forms.Label result_label;
        private DevExpress.XtraEditors.GroupControl lb_main_caption;
        public System.Windows.Forms.MaskedTextBox mtb_data;
        public System.Windows.Forms.ComboBox cb_data;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Data_Input_Window_dropbox));
            this.lb_main_caption = new DevExpress.XtraEditors.GroupControl();
            this.cb_data = new System.Windows.Forms.ComboBox();
            this.mtb_data = new System.Windows.Forms.MaskedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.lb_main_caption)).BeginInit();
            this.lb_main_caption.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_main_caption
            // 
            this.lb_main_caption.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.lb_main_caption.Appearance.BackColor2 = System.Drawing.SystemColors.Control;
            this.lb_main_caption.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lb_main_caption.Appearance.Options.UseBackColor = true;
            this.lb_main_caption.Appearance.Options.UseForeColor = true;
            this.lb_main_caption.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.lb_main_caption.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.Control;
            this.lb_main_caption.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_main_caption.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.lb_main_caption.AppearanceCaption.Options.UseBackColor = true;
            this.lb_main_caption.AppearanceCaption.Options.UseFont = true;
            this.lb_main_caption.AppearanceCaption.Options.UseForeColor = true;
            this.lb_main_caption.AutoSize = true;
            this.lb_main_caption.Controls.Add(this.cb_data);
            this.lb_main_caption.Controls.Add(this.mtb_data);
            this.lb_main_caption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_main_caption.Location = new System.Drawing.Point(0, 0);
            this.lb_main_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lb_main_caption.Name = "lb_main_caption";
            this.lb_main_caption.Size = new System.Drawing.Size(219, 67);
            this.lb_main_caption.TabIndex = 0;
            // 
            // cb_data
            // 
            this.cb_data.BackColor = System.Drawing.SystemColors.Control;
            this.cb_data.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_data.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cb_data.ForeColor = System.Drawing.Color.Black;
            this.cb_data.FormattingEnabled = true;
            this.cb_data.Location = new System.Drawing.Point(5, 33);
            this.cb_data.MaxDropDownItems = 20;
            this.cb_data.Name = "cb_data";
            this.cb_data.Size = new System.Drawing.Size(209, 24);
            this.cb_data.TabIndex = 0;
            this.cb_data.SelectionChangeCommitted += new System.EventHandler(this.cb_data_SelectionChangeCommitted);
            // 
            // mtb_data
            // 
            this.mtb_data.AsciiOnly = true;
            this.mtb_data.BackColor = System.Drawing.SystemColors.Control;
            this.mtb_data.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.mtb_data.ForeColor = System.Drawing.Color.Black;
            this.mtb_data.Location = new System.Drawing.Point(5, 34);
            this.mtb_data.Name = "mtb_data";
            this.mtb_data.Size = new System.Drawing.Size(209, 26);
            this.mtb_data.TabIndex = 1;
            this.mtb_data.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_data.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mtb_data_KeyDown);
            // 
            // Data_Input_Window_dropbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(219, 67);
            this.ControlBox = false;
            this.Controls.Add(this.lb_main_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Data_Input_Window_dropbox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Data Input";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Data_Input_Window_dropbox_FormClosing);
            this.Load += new System.EventHandler(this.Data_Input_Window_dropbox_Load);
            this.Shown += new System.EventHandler(this.Data_Input_Window_dropbox_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_Input_Window_dropbox_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.lb_main_caption)).EndInit();
            this.lb_main_caption.ResumeLayout(false);
            this.lb_main_caption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
