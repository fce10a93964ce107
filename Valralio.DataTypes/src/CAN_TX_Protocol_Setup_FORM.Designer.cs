namespace Valralio.DataTypes
{
    partial class CAN_TX_Protocol_Setup_FORM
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bt_clear_all = new DevExpress.XtraEditors.SimpleButton();
            this.bt_import = new DevExpress.XtraEditors.SimpleButton();
            this.bt_edit = new DevExpress.XtraEditors.SimpleButton();
            this.bt_save_to = new DevExpress.XtraEditors.SimpleButton();
            this.bt_open = new DevExpress.XtraEditors.SimpleButton();
            this.bt_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.bt_save = new DevExpress.XtraEditors.SimpleButton();
            this.lb_canbus_info = new System.Windows.Forms.Label();
            this.bt_remove = new DevExpress.XtraEditors.SimpleButton();
            this.bt_add = new DevExpress.XtraEditors.SimpleButton();
            this.can_params_grid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.can_params_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_clear_all
            // 
            this.bt_clear_all.Location = new System.Drawing.Point(673, 74);
            this.bt_clear_all.LookAndFeel.SkinName = "Seven Classic";
            this.bt_clear_all.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bt_clear_all.Name = "bt_clear_all";
            this.bt_clear_all.Size = new System.Drawing.Size(72, 24);
            this.bt_clear_all.TabIndex = 69;
            this.bt_clear_all.TabStop = false;
            this.bt_clear_all.Text = "CLEAR ALL";
            this.bt_clear_all.Click += new System.EventHandler(this.bt_clear_all_Click);
            // 
            // bt_import
            // 
            this.bt_import.Enabled = false;
            this.bt_import.Location = new System.Drawing.Point(302, 6);
            this.bt_import.LookAndFeel.SkinName = "Seven Classic";
            this.bt_import.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bt_import.Name = "bt_import";
            this.bt_import.Size = new System.Drawing.Size(72, 24);
            this.bt_import.TabIndex = 68;
            this.bt_import.TabStop = false;
            this.bt_import.Text = "IMPORT";
            // 
            // bt_edit
            // 
            this.bt_edit.Location = new System.Drawing.Point(224, 74);
            this.bt_edit.LookAndFeel.SkinName = "Seven Classic";
            this.bt_edit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bt_edit.Name = "bt_edit";
            this.bt_edit.Size = new System.Drawing.Size(72, 24);
            this.bt_edit.TabIndex = 54;
            this.bt_edit.TabStop = false;
            this.bt_edit.Text = "&EDIT";
            this.bt_edit.Click += new System.EventHandler(this.bt_edit_Click);
            // 
            // bt_save_to
            // 
            this.bt_save_to.Enabled = false;
            this.bt_save_to.Location = new System.Drawing.Point(380, 6);
            this.bt_save_to.LookAndFeel.SkinName = "Seven Classic";
            this.bt_save_to.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bt_save_to.Name = "bt_save_to";
            this.bt_save_to.Size = new System.Drawing.Size(72, 24);
            this.bt_save_to.TabIndex = 67;
            this.bt_save_to.TabStop = false;
            this.bt_save_to.Text = "SAVE &TO";
            // 
            // bt_open
            // 
            this.bt_open.Enabled = false;
            this.bt_open.Location = new System.Drawing.Point(224, 6);
            this.bt_open.LookAndFeel.SkinName = "Seven Classic";
            this.bt_open.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bt_open.Name = "bt_open";
            this.bt_open.Size = new System.Drawing.Size(72, 24);
            this.bt_open.TabIndex = 66;
            this.bt_open.TabStop = false;
            this.bt_open.Text = "&OPEN";
            // 
            // bt_cancel
            // 
            this.bt_cancel.Location = new System.Drawing.Point(673, 6);
            this.bt_cancel.LookAndFeel.SkinName = "Seven Classic";
            this.bt_cancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(72, 24);
            this.bt_cancel.TabIndex = 65;
            this.bt_cancel.TabStop = false;
            this.bt_cancel.Text = "&CANCEL";
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(595, 6);
            this.bt_save.LookAndFeel.SkinName = "Seven Classic";
            this.bt_save.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(72, 24);
            this.bt_save.TabIndex = 64;
            this.bt_save.TabStop = false;
            this.bt_save.Text = "&OK";
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // lb_canbus_info
            // 
            this.lb_canbus_info.AutoSize = true;
            this.lb_canbus_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lb_canbus_info.ForeColor = System.Drawing.Color.Black;
            this.lb_canbus_info.Location = new System.Drawing.Point(5, 42);
            this.lb_canbus_info.Margin = new System.Windows.Forms.Padding(5);
            this.lb_canbus_info.Name = "lb_canbus_info";
            this.lb_canbus_info.Size = new System.Drawing.Size(101, 16);
            this.lb_canbus_info.TabIndex = 63;
            this.lb_canbus_info.Text = "CAN BUS INFO";
            this.lb_canbus_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bt_remove
            // 
            this.bt_remove.Location = new System.Drawing.Point(595, 74);
            this.bt_remove.LookAndFeel.SkinName = "Seven Classic";
            this.bt_remove.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bt_remove.Name = "bt_remove";
            this.bt_remove.Size = new System.Drawing.Size(72, 24);
            this.bt_remove.TabIndex = 53;
            this.bt_remove.TabStop = false;
            this.bt_remove.Text = "&DELETE";
            this.bt_remove.Click += new System.EventHandler(this.bt_remove_Click);
            // 
            // bt_add
            // 
            this.bt_add.Location = new System.Drawing.Point(8, 74);
            this.bt_add.LookAndFeel.SkinName = "Seven Classic";
            this.bt_add.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(93, 24);
            this.bt_add.TabIndex = 52;
            this.bt_add.TabStop = false;
            this.bt_add.Text = "&NEW  Message";
            this.bt_add.Click += new System.EventHandler(this.bt_add_Click);
            // 
            // can_params_grid
            // 
            this.can_params_grid.AllowUserToAddRows = false;
            this.can_params_grid.AllowUserToDeleteRows = false;
            this.can_params_grid.AllowUserToResizeColumns = false;
            this.can_params_grid.AllowUserToResizeRows = false;
            this.can_params_grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.can_params_grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.can_params_grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.can_params_grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.can_params_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.can_params_grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.can_params_grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.can_params_grid.EnableHeadersVisualStyles = false;
            this.can_params_grid.Location = new System.Drawing.Point(8, 105);
            this.can_params_grid.MultiSelect = false;
            this.can_params_grid.Name = "can_params_grid";
            this.can_params_grid.ReadOnly = true;
            this.can_params_grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.can_params_grid.RowHeadersVisible = false;
            this.can_params_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.can_params_grid.RowTemplate.ReadOnly = true;
            this.can_params_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.can_params_grid.ShowCellErrors = false;
            this.can_params_grid.ShowCellToolTips = false;
            this.can_params_grid.ShowEditingIcon = false;
            this.can_params_grid.ShowRowErrors = false;
            this.can_params_grid.Size = new System.Drawing.Size(736, 383);
            this.can_params_grid.TabIndex = 55;
            this.can_params_grid.TabStop = false;
            this.can_params_grid.DoubleClick += new System.EventHandler(this.can_params_grid_DoubleClick);
            // 
            // CAN_TX_Protocol_Setup_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(754, 498);
            this.Controls.Add(this.bt_clear_all);
            this.Controls.Add(this.bt_import);
            this.Controls.Add(this.bt_edit);
            this.Controls.Add(this.bt_save_to);
            this.Controls.Add(this.bt_open);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.lb_canbus_info);
            this.Controls.Add(this.bt_remove);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.can_params_grid);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "CAN_TX_Protocol_Setup_FORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CAN Transmit Protocol Setup";
            this.Load += new System.EventHandler(this.CAN_TX_Protocol_Setup_FORM_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CAN_TX_Protocol_Setup_FORM_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.can_params_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton bt_import;
        private DevExpress.XtraEditors.SimpleButton bt_edit;
        private DevExpress.XtraEditors.SimpleButton bt_save_to;
        private DevExpress.XtraEditors.SimpleButton bt_open;
        private DevExpress.XtraEditors.SimpleButton bt_cancel;
        private DevExpress.XtraEditors.SimpleButton bt_save;
        private DevExpress.XtraEditors.SimpleButton bt_remove;
        private DevExpress.XtraEditors.SimpleButton bt_add;
        public System.Windows.Forms.DataGridView can_params_grid;
        private DevExpress.XtraEditors.SimpleButton bt_clear_all;
        private System.Windows.Forms.Label lb_canbus_info;
    }
}
