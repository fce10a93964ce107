namespace Valralio.DataTypes
{
    partial class GENERIC_List_FORM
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.generic_grid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.generic_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // generic_grid
            // 
            this.generic_grid.AllowUserToAddRows = false;
            this.generic_grid.AllowUserToDeleteRows = false;
            this.generic_grid.AllowUserToOrderColumns = true;
            this.generic_grid.AllowUserToResizeColumns = false;
            this.generic_grid.AllowUserToResizeRows = false;
            this.generic_grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.generic_grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.generic_grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.generic_grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.generic_grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.generic_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.generic_grid.DefaultCellStyle = dataGridViewCellStyle4;
            this.generic_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generic_grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.generic_grid.EnableHeadersVisualStyles = false;
            this.generic_grid.Location = new System.Drawing.Point(0, 0);
            this.generic_grid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.generic_grid.MultiSelect = false;
            this.generic_grid.Name = "generic_grid";
            this.generic_grid.ReadOnly = true;
            this.generic_grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.generic_grid.RowHeadersVisible = false;
            this.generic_grid.RowHeadersWidth = 25;
            this.generic_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.generic_grid.RowTemplate.ReadOnly = true;
            this.generic_grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.generic_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.generic_grid.ShowCellErrors = false;
            this.generic_grid.ShowCellToolTips = false;
            this.generic_grid.ShowEditingIcon = false;
            this.generic_grid.ShowRowErrors = false;
            this.generic_grid.Size = new System.Drawing.Size(795, 271);
            this.generic_grid.TabIndex = 15;
            this.generic_grid.TabStop = false;
            this.generic_grid.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.generic_grid_CellContentDoubleClick);
            this.generic_grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.generic_grid_CellDoubleClick);
            this.generic_grid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.generic_grid_CellMouseClick);
            this.generic_grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.generic_grid_CellMouseDown);
            this.generic_grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.generic_grid_KeyDown);
            this.generic_grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.generic_grid_KeyPress);
            // 
            // GENERIC_List_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(795, 271);
            this.Controls.Add(this.generic_grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximumSize = new System.Drawing.Size(1359, 766);
            this.Name = "GENERIC_List_FORM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GENERIC_List_FORM";
            this.Load += new System.EventHandler(this.GENERIC_List_FORM_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GENERIC_List_FORM_KeyPress);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.GENERIC_List_FORM_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.generic_grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView generic_grid;
    }
}
