/*
 * Sends an unlock request for a device option. The user picks an entry from the drop-down and
 * enters four values from 0 to 255. Clicking the button passes the entry's list index and the four
 * values, as bytes, to Enable_Option_with_Code. The dialog closes only when that call returns a
 * positive result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxriTro
{    
    public class OptionsUnlock : Form
    {
        private ComboBox cb_option;
        private NumericUpDown nm_code0;
        private GroupBox groupBox9;
        private TableLayoutPanel tableLayoutPanel1;
        private NumericUpDown nm_code3;
        private NumericUpDown nm_code2;
        private NumericUpDown nm_code1;
        private Button bt_enable_device_options;
        private IContainer components = null;

        public OptionsUnlock() { InitializeComponent(); }

        private void bt_enable_device_options_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, so nothing is sent until an option is
            // picked.
            if (cb_option.SelectedIndex >= 0)
            {
                // The option number sent is the item's list position, so reordering the drop-down
                // items changes which option each entry unlocks.
                int result = Valralio.SDM.USB_Comms.Enable_Option_with_Code(cb_option.SelectedIndex, (byte)nm_code0.Value, (byte)nm_code1.Value, (byte)nm_code2.Value, (byte)nm_code3.Value);
                // A zero or negative result leaves the dialog open so the user can correct the
                // code and retry.
                if (result > 0) Close();
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsUnlock));
            this.cb_option = new ComboBox();
            this.nm_code0 = new NumericUpDown();
            this.groupBox9 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.nm_code1 = new NumericUpDown();
            this.nm_code2 = new NumericUpDown();
            this.nm_code3 = new NumericUpDown();
            this.bt_enable_device_options = new Button();
            ((ISupportInitialize)(this.nm_code0)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.nm_code1)).BeginInit();
            ((ISupportInitialize)(this.nm_code2)).BeginInit();
            ((ISupportInitialize)(this.nm_code3)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_option
            // 
            this.cb_option.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_option.Font = new Font("DejaVu Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cb_option.FormattingEnabled = true;
            this.cb_option.Items.AddRange(new object[] {
            "SDM-300 INPUTS and AUX",
            "SDM-500 GPS"});
            this.cb_option.Location = new Point(3, 3);
            this.cb_option.Name = "cb_option";
            this.cb_option.Size = new Size(197, 23);
            this.cb_option.TabIndex = 32;
            // 
            // nm_code0
            // 
            this.nm_code0.Font = new Font("DejaVu Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nm_code0.Location = new Point(206, 3);
            this.nm_code0.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nm_code0.Name = "nm_code0";
            this.nm_code0.Size = new Size(60, 23);
            this.nm_code0.TabIndex = 33;
            this.nm_code0.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.tableLayoutPanel1);
            this.groupBox9.Dock = DockStyle.Fill;
            this.groupBox9.Font = new Font("DejaVu Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.ForeColor = Color.Blue;
            this.groupBox9.Location = new Point(5, 5);
            this.groupBox9.Margin = new Padding(3, 8, 3, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(561, 54);
            this.groupBox9.TabIndex = 34;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Select option, enter code and click \"UNLOCK\"";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.bt_enable_device_options, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.nm_code3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_option, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nm_code0, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.nm_code2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.nm_code1, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(555, 32);
            this.tableLayoutPanel1.TabIndex = 33;
            // 
            // nm_code1
            // 
            this.nm_code1.Font = new Font("DejaVu Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nm_code1.Location = new Point(272, 3);
            this.nm_code1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nm_code1.Name = "nm_code1";
            this.nm_code1.Size = new Size(60, 23);
            this.nm_code1.TabIndex = 35;
            this.nm_code1.TextAlign = HorizontalAlignment.Center;
            // 
            // nm_code2
            // 
            this.nm_code2.Font = new Font("DejaVu Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nm_code2.Location = new Point(338, 3);
            this.nm_code2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nm_code2.Name = "nm_code2";
            this.nm_code2.Size = new Size(60, 23);
            this.nm_code2.TabIndex = 36;
            this.nm_code2.TextAlign = HorizontalAlignment.Center;
            // 
            // nm_code3
            // 
            this.nm_code3.Font = new Font("DejaVu Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nm_code3.Location = new Point(404, 3);
            this.nm_code3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nm_code3.Name = "nm_code3";
            this.nm_code3.Size = new Size(60, 23);
            this.nm_code3.TabIndex = 37;
            this.nm_code3.TextAlign = HorizontalAlignment.Center;
            // 
            // bt_enable_device_options
            // 
            this.bt_enable_device_options.Font = new Font("DejaVu Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bt_enable_device_options.ForeColor = Color.Red;
            this.bt_enable_device_options.Location = new Point(470, 3);
            this.bt_enable_device_options.Name = "bt_enable_device_options";
            this.bt_enable_device_options.Size = new Size(82, 26);
            this.bt_enable_device_options.TabIndex = 38;
            this.bt_enable_device_options.Text = "UNLOCK";
            this.bt_enable_device_options.UseVisualStyleBackColor = true;
            this.bt_enable_device_options.Click += new EventHandler(this.bt_enable_device_options_Click);
            // 
            // OptionsUnlock
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(571, 64);
            this.Controls.Add(this.groupBox9);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsUnlock";
            this.Padding = new Padding(5);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Device Options";
            ((ISupportInitialize)(this.nm_code0)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.nm_code1)).EndInit();
            ((ISupportInitialize)(this.nm_code2)).EndInit();
            ((ISupportInitialize)(this.nm_code3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
