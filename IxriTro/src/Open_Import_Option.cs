/*
 * Collects seven yes/no choices for which parts of a saved configuration to import. The public
 * import_ fields start true, matching the checkboxes, which all start checked. Clicking Next
 * copies every checkbox into its field and closes the form. The caller reads the fields once the
 * dialog has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxriTro
{
    public class Open_Import_Option : Form
    {
        private CheckBox cb_pages;
        private CheckBox cb_data_items;
        private CheckBox cb_datasets;
        private CheckBox cb_settings;
        private CheckBox cb_ecu_channels;
        private GroupBox gb_options;
        private Button bt_next;
        private CheckBox cb_analog_inputs;
        private CheckBox cb_aux_outputs;
        /// <summary>
        /// Every field defaults to true, so if the form closes without Next, the caller still sees
        /// every part selected.
        /// </summary>
        public bool import_pages = true;
        public bool import_data_items = true;
        public bool import_datasets = true;
        public bool import_settings = true;
        public bool import_ecu_channels = true;
        public bool import_analog_inputs = true;
        public bool import_aux_outputs = true;
        private IContainer components = null;
        /// <summary>
        /// InitializeComponent must run first because it creates every checkbox that bt_next_Click
        /// reads; skipping it leaves them null and the click throws.
        /// </summary>
        public Open_Import_Option() { InitializeComponent(); }

        /// <summary>
        /// All seven values are copied together, only here, so unchecking a box has no effect until
        /// Next is clicked.
        /// </summary>
        private void bt_next_Click(object sender, EventArgs e)
        {
            import_pages = cb_pages.Checked;
            import_data_items = cb_data_items.Checked;
            import_datasets = cb_datasets.Checked;
            import_settings = cb_settings.Checked;
            import_ecu_channels = cb_ecu_channels.Checked;
            import_analog_inputs = cb_analog_inputs.Checked;
            import_aux_outputs = cb_aux_outputs.Checked;
            // No DialogResult is set before closing, so a caller using ShowDialog gets Cancel even
            // after Next; the import_ fields carry the choice.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, meaning an explicit
            // Dispose call rather than finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposal runs in both cases and releases the form's own handle and
            // child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are built and resumed at the end, and ControlBox
        /// is false so the title bar shows no close button, leaving Next as the on-screen way out.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb_pages = new CheckBox();
            this.cb_data_items = new CheckBox();
            this.cb_datasets = new CheckBox();
            this.cb_settings = new CheckBox();
            this.cb_ecu_channels = new CheckBox();
            this.gb_options = new GroupBox();
            this.cb_analog_inputs = new CheckBox();
            this.bt_next = new Button();
            this.cb_aux_outputs = new CheckBox();
            this.gb_options.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_pages
            // 
            this.cb_pages.AutoSize = true;
            this.cb_pages.Checked = true;
            this.cb_pages.CheckState = CheckState.Checked;
            this.cb_pages.Font = new Font("DejaVu Sans", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cb_pages.ForeColor = Color.Black;
            this.cb_pages.Location = new Point(6, 34);
            this.cb_pages.Name = "cb_pages";
            this.cb_pages.Size = new Size(152, 18);
            this.cb_pages.TabIndex = 1;
            this.cb_pages.Text = "Pages Configuration";
            this.cb_pages.UseVisualStyleBackColor = true;
            // 
            // cb_data_items
            // 
            this.cb_data_items.AutoSize = true;
            this.cb_data_items.Checked = true;
            this.cb_data_items.CheckState = CheckState.Checked;
            this.cb_data_items.Font = new Font("DejaVu Sans", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cb_data_items.ForeColor = Color.Black;
            this.cb_data_items.Location = new Point(6, 59);
            this.cb_data_items.Name = "cb_data_items";
            this.cb_data_items.Size = new Size(143, 18);
            this.cb_data_items.TabIndex = 2;
            this.cb_data_items.Text = "Data Item Settings";
            this.cb_data_items.UseVisualStyleBackColor = true;
            // 
            // cb_datasets
            // 
            this.cb_datasets.AutoSize = true;
            this.cb_datasets.Checked = true;
            this.cb_datasets.CheckState = CheckState.Checked;
            this.cb_datasets.Font = new Font("DejaVu Sans", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cb_datasets.ForeColor = Color.Black;
            this.cb_datasets.Location = new Point(6, 84);
            this.cb_datasets.Name = "cb_datasets";
            this.cb_datasets.Size = new Size(154, 18);
            this.cb_datasets.TabIndex = 3;
            this.cb_datasets.Text = "Log Review Datasets";
            this.cb_datasets.UseVisualStyleBackColor = true;
            // 
            // cb_settings
            // 
            this.cb_settings.AutoSize = true;
            this.cb_settings.Checked = true;
            this.cb_settings.CheckState = CheckState.Checked;
            this.cb_settings.Font = new Font("DejaVu Sans", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cb_settings.ForeColor = Color.Black;
            this.cb_settings.Location = new Point(6, 109);
            this.cb_settings.Name = "cb_settings";
            this.cb_settings.Size = new Size(123, 18);
            this.cb_settings.TabIndex = 4;
            this.cb_settings.Text = "Device Settings";
            this.cb_settings.UseVisualStyleBackColor = true;
            // 
            // cb_ecu_channels
            // 
            this.cb_ecu_channels.AutoSize = true;
            this.cb_ecu_channels.Checked = true;
            this.cb_ecu_channels.CheckState = CheckState.Checked;
            this.cb_ecu_channels.Font = new Font("DejaVu Sans", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cb_ecu_channels.ForeColor = Color.Black;
            this.cb_ecu_channels.Location = new Point(6, 134);
            this.cb_ecu_channels.Name = "cb_ecu_channels";
            this.cb_ecu_channels.Size = new Size(192, 18);
            this.cb_ecu_channels.TabIndex = 5;
            this.cb_ecu_channels.Text = "Ecu Channel Configuration";
            this.cb_ecu_channels.UseVisualStyleBackColor = true;
            // 
            // gb_options
            // 
            this.gb_options.Controls.Add(this.cb_aux_outputs);
            this.gb_options.Controls.Add(this.cb_analog_inputs);
            this.gb_options.Controls.Add(this.cb_ecu_channels);
            this.gb_options.Controls.Add(this.cb_pages);
            this.gb_options.Controls.Add(this.cb_data_items);
            this.gb_options.Controls.Add(this.cb_datasets);
            this.gb_options.Controls.Add(this.cb_settings);
            this.gb_options.Font = new Font("DejaVu Sans", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.gb_options.ForeColor = Color.Blue;
            this.gb_options.Location = new Point(5, 6);
            this.gb_options.Name = "gb_options";
            this.gb_options.Size = new Size(254, 211);
            this.gb_options.TabIndex = 18;
            this.gb_options.TabStop = false;
            this.gb_options.Text = "Options";
            // 
            // cb_analog_inputs
            // 
            this.cb_analog_inputs.AutoSize = true;
            this.cb_analog_inputs.Checked = true;
            this.cb_analog_inputs.CheckState = CheckState.Checked;
            this.cb_analog_inputs.Font = new Font("DejaVu Sans", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cb_analog_inputs.ForeColor = Color.Black;
            this.cb_analog_inputs.Location = new Point(6, 158);
            this.cb_analog_inputs.Name = "cb_analog_inputs";
            this.cb_analog_inputs.Size = new Size(200, 18);
            this.cb_analog_inputs.TabIndex = 6;
            this.cb_analog_inputs.Text = "Analog Inputs Configuration";
            this.cb_analog_inputs.UseVisualStyleBackColor = true;
            // 
            // bt_next
            // 
            this.bt_next.Font = new Font("DejaVu Sans", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bt_next.ForeColor = Color.Green;
            this.bt_next.Location = new Point(143, 223);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new Size(116, 28);
            this.bt_next.TabIndex = 0;
            this.bt_next.Text = "Next";
            this.bt_next.UseVisualStyleBackColor = true;
            this.bt_next.Click += new EventHandler(this.bt_next_Click);
            // 
            // cb_aux_outputs
            // 
            this.cb_aux_outputs.AutoSize = true;
            this.cb_aux_outputs.Checked = true;
            this.cb_aux_outputs.CheckState = CheckState.Checked;
            this.cb_aux_outputs.Font = new Font("DejaVu Sans", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cb_aux_outputs.ForeColor = Color.Black;
            this.cb_aux_outputs.Location = new Point(6, 182);
            this.cb_aux_outputs.Name = "cb_aux_outputs";
            this.cb_aux_outputs.Size = new Size(190, 18);
            this.cb_aux_outputs.TabIndex = 7;
            this.cb_aux_outputs.Text = "Aux Outputs Configuration";
            this.cb_aux_outputs.UseVisualStyleBackColor = true;
            // 
            // Open_Import_Option
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(270, 262);
            this.ControlBox = false;
            this.Controls.Add(this.bt_next);
            this.Controls.Add(this.gb_options);
            this.Name = "Open_Import_Option";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configuration Import";
            this.gb_options.ResumeLayout(false);
            this.gb_options.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
