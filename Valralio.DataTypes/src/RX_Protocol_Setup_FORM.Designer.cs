namespace Valralio.DataTypes
{
    partial class RX_Protocol_Setup_FORM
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
            this.bt_open = new DevExpress.XtraEditors.SimpleButton();
            this.bt_save = new DevExpress.XtraEditors.SimpleButton();
            this.bt_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.lb_bus_info = new System.Windows.Forms.Label();
            this.bt_add = new DevExpress.XtraEditors.SimpleButton();
            this.bt_edit = new DevExpress.XtraEditors.SimpleButton();
            this.bt_remove = new DevExpress.XtraEditors.SimpleButton();
            this.bt_clear_all = new DevExpress.XtraEditors.SimpleButton();
            this.rx_params_grid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.rx_params_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_open
            // 
            this.bt_open.Location = new System.Drawing.Point(224, 6);
            this.bt_open.Name = "bt_open";
            this.bt_open.Size = new System.Drawing.Size(72, 24);
            this.bt_open.TabStop = false;
            this.bt_open.Text = "&OPEN";
            this.bt_open.Click += new System.EventHandler(this.bt_open_Click);
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(595, 6);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(72, 24);
            this.bt_save.TabStop = false;
            this.bt_save.Text = "&OK";
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Location = new System.Drawing.Point(673, 6);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(72, 24);
            this.bt_cancel.TabStop = false;
            this.bt_cancel.Text = "&CANCEL";
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // lb_bus_info
            // 
            this.lb_bus_info.AutoSize = true;
            this.lb_bus_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lb_bus_info.Location = new System.Drawing.Point(5, 42);
            this.lb_bus_info.Name = "lb_bus_info";
            this.lb_bus_info.Text = "BUS INFO";
            // 
            // bt_add
            // 
            this.bt_add.Location = new System.Drawing.Point(8, 74);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(93, 24);
            this.bt_add.TabStop = false;
            this.bt_add.Text = "&NEW  Item";
            this.bt_add.Click += new System.EventHandler(this.bt_add_Click);
            // 
            // bt_edit
            // 
            this.bt_edit.Location = new System.Drawing.Point(224, 74);
            this.bt_edit.Name = "bt_edit";
            this.bt_edit.Size = new System.Drawing.Size(72, 24);
            this.bt_edit.TabStop = false;
            this.bt_edit.Text = "&EDIT";
            this.bt_edit.Click += new System.EventHandler(this.bt_edit_Click);
            // 
            // bt_remove
            // 
            this.bt_remove.Location = new System.Drawing.Point(595, 74);
            this.bt_remove.Name = "bt_remove";
            this.bt_remove.Size = new System.Drawing.Size(72, 24);
            this.bt_remove.TabStop = false;
            this.bt_remove.Text = "&DELETE";
            this.bt_remove.Click += new System.EventHandler(this.bt_remove_Click);
            // 
            // bt_clear_all
            // 
            this.bt_clear_all.Location = new System.Drawing.Point(673, 74);
            this.bt_clear_all.Name = "bt_clear_all";
            this.bt_clear_all.Size = new System.Drawing.Size(72, 24);
            this.bt_clear_all.TabStop = false;
            this.bt_clear_all.Text = "CLEAR ALL";
            this.bt_clear_all.Click += new System.EventHandler(this.bt_clear_all_Click);
            // 
            // rx_params_grid
            // 
            this.rx_params_grid.AllowUserToAddRows = false;
            this.rx_params_grid.AllowUserToDeleteRows = false;
            this.rx_params_grid.AllowUserToResizeRows = false;
            this.rx_params_grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.rx_params_grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.rx_params_grid.EnableHeadersVisualStyles = false;
            this.rx_params_grid.Location = new System.Drawing.Point(8, 105);
            this.rx_params_grid.MultiSelect = false;
            this.rx_params_grid.Name = "rx_params_grid";
            this.rx_params_grid.ReadOnly = true;
            this.rx_params_grid.RowHeadersVisible = false;
            this.rx_params_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.rx_params_grid.Size = new System.Drawing.Size(736, 383);
            this.rx_params_grid.TabStop = false;
            this.rx_params_grid.DoubleClick += new System.EventHandler(this.rx_params_grid_DoubleClick);
            // 
            // RX_Protocol_Setup_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 498);
            this.Controls.Add(this.bt_open);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.lb_bus_info);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.bt_edit);
            this.Controls.Add(this.bt_remove);
            this.Controls.Add(this.bt_clear_all);
            this.Controls.Add(this.rx_params_grid);
            this.KeyPreview = true;
            this.Name = "RX_Protocol_Setup_FORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Receive Protocol Setup";
            this.Load += new System.EventHandler(this.RX_Protocol_Setup_FORM_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RX_Protocol_Setup_FORM_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.rx_params_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton bt_open;
        private DevExpress.XtraEditors.SimpleButton bt_save;
        private DevExpress.XtraEditors.SimpleButton bt_cancel;
        private System.Windows.Forms.Label lb_bus_info;
        private DevExpress.XtraEditors.SimpleButton bt_add;
        private DevExpress.XtraEditors.SimpleButton bt_edit;
        private DevExpress.XtraEditors.SimpleButton bt_remove;
        private DevExpress.XtraEditors.SimpleButton bt_clear_all;
        public System.Windows.Forms.DataGridView rx_params_grid;
    }
}
