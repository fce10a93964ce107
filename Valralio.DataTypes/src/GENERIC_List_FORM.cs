/*
 * Shows a caller's list of objects in a grid and lets the user act on the selected item, which the
 * code reaches only through dynamic calls to Edit, Toggle_Enable and Edit_Value. Public fields
 * must be set before the form is shown, since the Load handler reads them once to build columns
 * and styles, bind the list, and size and place the window. Double-click and Enter lead to
 * Edit_Item, while right-click and Space lead to Toggle_Enable. Both then refresh the grid and
 * renumber the index column through Configure_Datagrid_View.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valralio.FormHelpers;
using System.Drawing;

namespace Valralio.DataTypes
{
    public partial class GENERIC_List_FORM : Form
    {
        // Set editing properties from outside this form, by just referencing the CLASS.
        public bool line_highlighting = true;
        /// <summary>
        /// These flags are read in the Load handler, except single_click_editing, which is read on
        /// every click, so changes made after the form loads have no effect on layout.
        /// </summary>
        public bool dim_disabled_items = true;
        public bool single_click_editing = false;
        public bool row_header_indexes_visible = false;
        public bool alignement_middle = true;
        public bool start_at_center_screen = true;
        public bool wrap_column_header_text = false;
        public bool wrap_data_cells = false;
        public string title = "";
        /// <summary>
        /// Used as the point size for the header, bold and striped cell styles built in Load.
        /// </summary>
        public int font_size = 9;
        //-----------------------------------------------
        public List<string> column_headers = new List<string>();
        /// <summary>
        /// Grid column indexes, not property names. When row_header_indexes_visible is set, the
        /// index column is added first as column 0, so the first entry of column_headers becomes
        /// column 1.
        /// </summary>
        public List<int> bold_columns = new List<int>();
        //==================================================
        // variables
        //==================================================
        private List<Object> mylist;

        /// <summary>
        /// The form keeps the caller's list object, not a copy, so items changed by their own Edit
        /// or Toggle_Enable calls are the same items the caller holds.
        /// </summary>
        public GENERIC_List_FORM(ref List<Object> reflist)
        {
            InitializeComponent();

            mylist = reflist;
        }
        private void GENERIC_List_FORM_Load(object sender, EventArgs e)
        {
            // Only the columns built below appear, so properties not named in column_headers stay
            // hidden.
            generic_grid.AutoGenerateColumns = false;

            if (row_header_indexes_visible)
            {
                DataGridViewTextBoxColumn mycolumn = new DataGridViewTextBoxColumn();
                mycolumn.DataPropertyName = "row index";
                mycolumn.HeaderText = " ";
                mycolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                generic_grid.Columns.Add(mycolumn);
            }

            // Each name is bound as a property name, and only its header text is changed, for
            // example "unit_price" is shown as "unit price".
            foreach (String name in column_headers)
            {
                DataGridViewTextBoxColumn mycolumn = new DataGridViewTextBoxColumn();
                mycolumn.DataPropertyName = name;
                string newname = name.Replace("_", " ");
                mycolumn.HeaderText = newname;
                mycolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                generic_grid.Columns.Add(mycolumn);
            }

            DataGridViewCellStyle myheaderstyle = new DataGridViewCellStyle();
            myheaderstyle.Font = new Font("Microsoft Sans Serif", this.font_size, FontStyle.Regular);
            myheaderstyle.BackColor = Color.DimGray;
            myheaderstyle.ForeColor = Color.White;
            myheaderstyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (wrap_column_header_text) { myheaderstyle.WrapMode = DataGridViewTriState.True; }
            else { myheaderstyle.WrapMode = DataGridViewTriState.False; }
            generic_grid.ColumnHeadersDefaultCellStyle = myheaderstyle;


            // Bound after the columns exist and before the per-row styling below, which loops over
            // the rows this binding creates.
            generic_grid.DataSource = mylist;

            Configure_Datagrid_View();

            // Styles are set per cell and only once here, so they override the striped default
            // styles set later.
            if (bold_columns.Count > 0)
            {
                DataGridViewCellStyle myboldstyle = new DataGridViewCellStyle();
                myboldstyle.Font = new Font("Microsoft Sans Serif", this.font_size, FontStyle.Bold);
                myboldstyle.BackColor = Color.LightGreen;

                if (alignement_middle) { myboldstyle.Alignment = DataGridViewContentAlignment.MiddleCenter; }
                else { myboldstyle.Alignment = DataGridViewContentAlignment.MiddleLeft; }
                foreach (int colidx in bold_columns)
                {
                    for (int i = 0; i < generic_grid.Rows.Count; i++)
                    {
                        generic_grid.Rows[i].Cells[colidx].Style = myboldstyle;
                    }
                }
            }

            if (line_highlighting)
            {
                DataGridViewCellStyle mylinestyle = new DataGridViewCellStyle();
                mylinestyle.Font = new Font("Microsoft Sans Serif", this.font_size, FontStyle.Regular);
                mylinestyle.BackColor = Color.WhiteSmoke;
                // Colours .NET fills in for a default style that leaves them empty; Mono leaves
                // them empty and the text unseen.
                mylinestyle.ForeColor = SystemColors.ControlText;
                mylinestyle.SelectionBackColor = SystemColors.Highlight;
                mylinestyle.SelectionForeColor = SystemColors.HighlightText;

                if (alignement_middle) { mylinestyle.Alignment = DataGridViewContentAlignment.MiddleCenter; }
                else { mylinestyle.Alignment = DataGridViewContentAlignment.MiddleLeft; }

                DataGridViewCellStyle myalternatelinestyle = new DataGridViewCellStyle();
                myalternatelinestyle.Font = new Font("Microsoft Sans Serif", this.font_size, FontStyle.Regular);
                myalternatelinestyle.BackColor = Color.LightGray;

                if (alignement_middle) { myalternatelinestyle.Alignment = DataGridViewContentAlignment.MiddleCenter; }
                else { myalternatelinestyle.Alignment = DataGridViewContentAlignment.MiddleLeft; }

                generic_grid.DefaultCellStyle = mylinestyle;
                generic_grid.AlternatingRowsDefaultCellStyle = myalternatelinestyle;
            }

            // Columns are sized to their contents before the form is sized, because the form width
            // is the sum of these column widths.
            generic_grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            Resize_and_Center_Form();
            this.Text = this.title;
            generic_grid.Focus();
        }
        /// <summary>
        /// Writes 1-based numbers into column 0, for example "1", "2", "3" for three rows. It is
        /// rerun after each edit or toggle so the numbers stay in step with the rows.
        /// </summary>
        private void Configure_Datagrid_View()
        {
            if (this.row_header_indexes_visible)
                for (int i = 0; i < generic_grid.Rows.Count; i++)
                    generic_grid.Rows[i].Cells[0].Value = (i + 1).ToString();
        }
        /// <summary>
        /// Wired to the grid in the designer and left empty; double-clicks are handled by
        /// CellDoubleClick.
        /// </summary>
        private void generic_grid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void generic_grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a header gives index -1 and is ignored.
            bool isvalidcell = e.RowIndex >= 0 && e.ColumnIndex >= 0;
            if (isvalidcell) Edit_Item();
        }

        private void Edit_Item()
        {
            // Acts on the grid's current cell, not on a passed row, so callers must set
            // CurrentCell first. The index must fall in 0 to Count-1 of the bound list.
            int idx = generic_grid.CurrentCell.RowIndex;
            bool iscurrentselectionvalid = idx >= 0 && (idx < mylist.Count) && (mylist.Count > 0);

            if (iscurrentselectionvalid)
            {
                // fd is created and shadowed before the item's editor runs, and closed only after
                // the grid has been refreshed.
                FormDim fd = new FormDim(this, 0.6);
                fd.Shadow();
                dynamic myobj = mylist[generic_grid.CurrentCell.RowIndex];
                // Resolved at run time; an item without an Edit method throws here, and the
                // overlay is closed before the error leaves.
                try { myobj.Edit(); } //dynamic type works here.
                catch (Exception) { fd.Close(); throw; }
                generic_grid.Refresh();
                // The edit may change cell text, so columns are resized and rows renumbered again.
                generic_grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                Configure_Datagrid_View();

                this.BringToFront();
                fd.Close();
                generic_grid.Focus();
            }
        }
        private void Toggle_Enable()
        {
            int idx = generic_grid.CurrentCell.RowIndex;
            bool iscurrentselectionvalid = idx >= 0 && (idx < mylist.Count) && (mylist.Count > 0);
            if (iscurrentselectionvalid)
            {
                // Any exception, including a missing Toggle_Enable on the item, is swallowed; the
                // grid is refreshed either way.
                try
                {
                    dynamic myobj = mylist[generic_grid.CurrentCell.RowIndex];
                    myobj.Toggle_Enable(); //dynamic type works here.
                }
                catch (Exception)
                {
                    //do nothing 
                }
                Configure_Datagrid_View();
                generic_grid.Refresh();
            }
        }
        public void AutoSizeFormToDataGridView()
        {
            Size size = GetDataGridViewContentsSize();
            // Caps the client height at 600 pixels, which matches the scrollbar allowance added in
            // GetDataGridViewContentsSize.
            if (size.Height > 600) size.Height = 600;
            this.ClientSize = size;
        }
        protected Size GetDataGridViewContentsSize()
        {
            // The grid is undocked while it is measured, so Fill docking does not size it to the
            // form, and its dock style is restored before returning.
            DockStyle dockStyle = generic_grid.Dock;
            generic_grid.Dock = DockStyle.None;
            generic_grid.AutoSize = false;

            Size size = generic_grid.Size;
            size.Height = 0;
            size.Width = 0;

            // Width is the sum of column widths, plus the row header width when shown, plus 3. For
            // example, columns of 80, 120 and 60 with hidden row headers give 263.
            size.Width += generic_grid.Columns.Cast<DataGridViewColumn>().Sum(x => x.Width);
            size.Width += generic_grid.RowHeadersVisible ? generic_grid.RowHeadersWidth : 0;
            size.Width += 3;

            for (int j = 0; j < generic_grid.RowCount; j++)
                size.Height += generic_grid.Rows[j].Height;

            size.Height += 3;
            size.Height += generic_grid.ColumnHeadersVisible ? generic_grid.ColumnHeadersHeight : 0;
            // Heights over 600 are cut to 600 by the caller, so the grid will scroll and needs
            // room for a vertical scrollbar.
            if (size.Height > 600) size.Width += SystemInformation.VerticalScrollBarWidth;
            generic_grid.Dock = dockStyle;

            return size;
        }
        private void Resize_and_Center_Form()
        {
            // The old center is saved before resizing, so the form grows around the same point.
            // For example, at (100,100) and 400x300 the center is (300,250); after resizing to
            // 600x500 the new location is (0,0).
            int prevx = this.Location.X + this.Width / 2;
            int prevy = this.Location.Y + this.Height / 2;
            AutoSizeFormToDataGridView();
            Rectangle myrec = Screen.FromControl(this).Bounds;
            // A form as tall as the screen is cut to half the screen height.
            if (this.Height >= myrec.Height)
            {
                this.Height = myrec.Height / 2;
                generic_grid.ScrollBars = ScrollBars.Vertical;
            }
            if (start_at_center_screen)
            {
                Point p = new Point(prevx - this.Width / 2, prevy - this.Height / 2);
                // The new location is clamped at zero so the top-left corner stays on screen.
                if (p.X < 0) p.X = 0;
                if (p.Y < 0) p.Y = 0;
                this.Location = p;
            }
            else
            {
                // Places the form's top-left corner at the mouse pointer.
                Point p = new Point(Cursor.Position.X, Cursor.Position.Y);
                this.Location = p;
            }
        }
        private void generic_grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (generic_grid.Rows.Count > 0
                    && e.RowIndex >= 0 && e.RowIndex < generic_grid.Rows.Count
                    && e.ColumnIndex >= 0 && e.ColumnIndex < generic_grid.Columns.Count)
                {
                    // Sets the clicked cell as current first, because Toggle_Enable reads
                    // CurrentCell.
                    generic_grid.CurrentCell = generic_grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    Toggle_Enable();
                }
            }
        }
        /// <summary>
        /// KeyPreview is on, so this form-level handler sees keys before the grid.
        /// </summary>
        private void GENERIC_List_FORM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)// ESC 
            {
                this.Close();
            }
            else if (e.KeyChar == 13 && generic_grid.CurrentCell != null) { /*ENTER*/
                int rowidx = generic_grid.CurrentCell.RowIndex;
                int colidx = generic_grid.CurrentCell.ColumnIndex;
                bool isvalidcell = rowidx >= 0 && colidx >= 0;
                if (isvalidcell) Edit_Item();
            }
            else if (e.KeyChar == ' ' && generic_grid.CurrentCell != null)
            {
                // Rethrows, so any exception from Toggle_Enable that escapes its own catch still
                // leaves this handler.
                try
                {
                    Toggle_Enable();
                }
                catch (Exception) { throw; }
            }
        }
        private void generic_grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (single_click_editing && generic_grid.CurrentCell != null)
            {
                // Passes the current column's bound property name to the item; exceptions are
                // swallowed and the grid is not refreshed here.
                int idx = generic_grid.CurrentCell.RowIndex;
                bool iscurrentselectionvalid = idx >= 0 && (idx < mylist.Count) && (mylist.Count > 0);
                if (iscurrentselectionvalid)
                {
                    try
                    {
                        dynamic myobj = mylist[generic_grid.CurrentCell.RowIndex];
                        myobj.Edit_Value(generic_grid.CurrentCell.OwningColumn.DataPropertyName); //dynamic type works here.
                    }
                    catch (Exception)
                    {
                        //do nothing
                    }
                }
            }
        }
        /// <summary>
        /// Both grid key handlers are wired in the designer and left empty; keys are handled at
        /// form level.
        /// </summary>
        private void generic_grid_KeyDown(object sender, KeyEventArgs e)
        { }
        private void generic_grid_KeyPress(object sender, KeyPressEventArgs e)
        { }

        private void GENERIC_List_FORM_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marks every key as an input key, so keys such as Enter reach the key events rather
            // than being taken as dialog keys.
            e.IsInputKey = true;
        }
    }
}
