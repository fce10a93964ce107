namespace Valralio.DataTypes
{
    partial class NumericDataEdit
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
            this.tb_data = new System.Windows.Forms.TextBox();
            this.lb_units = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tb_data
            // 
            this.tb_data.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.tb_data.Location = new System.Drawing.Point(5, 5);
            this.tb_data.Name = "tb_data";
            this.tb_data.Size = new System.Drawing.Size(140, 26);
            this.tb_data.TabIndex = 0;
            this.tb_data.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_data.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_data_KeyDown);
            // 
            // lb_units
            // 
            this.lb_units.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_units.Location = new System.Drawing.Point(150, 8);
            this.lb_units.Name = "lb_units";
            this.lb_units.Size = new System.Drawing.Size(110, 20);
            this.lb_units.TabIndex = 1;
            this.lb_units.Text = "units";
            this.lb_units.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NumericDataEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(265, 36);
            this.ControlBox = false;
            this.Controls.Add(this.tb_data);
            this.Controls.Add(this.lb_units);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NumericDataEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Enter Value";
            this.Load += new System.EventHandler(this.NumericDataEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tb_data;
        private System.Windows.Forms.Label lb_units;
    }
}
