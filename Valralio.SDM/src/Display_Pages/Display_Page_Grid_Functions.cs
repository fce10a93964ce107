/*
 * Static helpers that fill a WinForms DataGridView from the config's Display_Pages collection,
 * style its cells, and pass edit requests for the selected row to that row's item. The display
 * options live in public static fields shared by every caller, so they must be set before
 * Grid_Populate runs. Grid_Populate builds one bound text column per header, binds the data, then
 * calls Configure_Datagrid_View, which styles the rows that binding created. The edit methods use
 * the current cell's row index directly as an index into Display_Pages and call the item's method
 * through dynamic dispatch, showing any error in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Valralio.SDM.Display_Pages
{
    public static class Display_Page_Grid_Functions
    {

        /// <summary>
        /// Read by Configure_Datagrid_View each time it runs, so changing these only affects the
        /// grid after the next call.
        /// </summary>
        public static bool line_highlighting = false;
        public static bool dim_disabled_items = false;
        public static bool value_editing_enabled = false;
        public static bool row_header_indexes_visible = false;
        public static bool alignement_middle = false;
        public static string title = "";

        /// <summary>
        /// Each entry becomes both the header text and the DataPropertyName, so it must match a
        /// property name on the Display_Pages items for its cells to get values.
        /// </summary>
        public static List<string> column_headers = new List<string>();
        /// <summary>
        /// Zero-based grid column indexes; each must be less than the grid's column count because
        /// cells are indexed with it directly.
        /// </summary>
        public static List<int> bold_columns = new List<int>();

        public static void Grid_Populate(ref DataGridView mygrid, ref Valralio_Config myconfig)
        {
            // With auto-generation off, only the columns listed in column_headers appear, not one
            // per item property.
            mygrid.AutoGenerateColumns = false;
            mygrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // Clearing first keeps repeated calls from stacking duplicate columns.
            mygrid.Columns.Clear();

            foreach (string item in column_headers)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = item;
                column.HeaderText = item;
                mygrid.Columns.Add(column);
            }

            // Binding creates the rows, so styling must come after this line because
            // Configure_Datagrid_View walks the existing Rows.
            mygrid.DataSource = myconfig.Display_Pages;
            Configure_Datagrid_View(ref mygrid);
            // Resizing runs after styling because the fonts set per cell change the widths needed.
            mygrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

        }

        public static void Configure_Datagrid_View(ref DataGridView mygrid)
        {
            DataGridViewCellStyle defaultstyle = new DataGridViewCellStyle();
            defaultstyle.Font = new System.Drawing.Font("DejaVu Sans", 9F, System.Drawing.FontStyle.Regular);
            defaultstyle.BackColor = System.Drawing.Color.White;
            defaultstyle.ForeColor = System.Drawing.Color.Black;
            defaultstyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The default style is reset on every call, before the per-cell styles below override
            // it.
            mygrid.DefaultCellStyle = defaultstyle;

            if (line_highlighting == true)
            {
                DataGridViewCellStyle Gridstyle = new DataGridViewCellStyle();
                Gridstyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
                Gridstyle.BackColor = System.Drawing.Color.WhiteSmoke;
                if (alignement_middle == true)
                {
                    Gridstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    Gridstyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                DataGridViewCellStyle Gridstyle2 = new DataGridViewCellStyle();
                Gridstyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
                Gridstyle2.BackColor = System.Drawing.Color.LightGray;
                if (alignement_middle == true)
                {
                    Gridstyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    Gridstyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }


                // Steps two rows at a time and styles each row together with the next one. With 5
                // rows, rows 0, 2 and 4 get WhiteSmoke and rows 1 and 3 get LightGray; at i = 4
                // the bounds check below skips the missing row 5.
                for (int i = 0; i < mygrid.Rows.Count; i += 2)
                {
                    for (int j = 0; j < mygrid.Columns.Count; j++)
                    {
                        mygrid.Rows[i].Cells[j].Style = Gridstyle;
                        if ((i + 1) < mygrid.Rows.Count)
                        {
                            mygrid.Rows[i + 1].Cells[j].Style = Gridstyle2;
                        }
                    }
                }
            }

            if (row_header_indexes_visible == true)
            {
                for (int i = 0; i < mygrid.Rows.Count; i++)
                {
                    var row = mygrid.Rows[i];
                    var header = row.HeaderCell;
                    // Headers are numbered from one, so row 0 shows "1".
                    header.Value = (i + 1).ToString();
                }
            }
            // Runs after the banding, so cells in bold columns replace their stripe style with the
            // green bold style.
            if (bold_columns.Count > 0)
            {
                DataGridViewCellStyle Boldstyle = new DataGridViewCellStyle();
                Boldstyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
                Boldstyle.BackColor = System.Drawing.Color.LightGreen;
                if (alignement_middle == true)
                {
                    Boldstyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    Boldstyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                foreach (var item in bold_columns)
                {
                    for (int i = 0; i < mygrid.Rows.Count; i++)
                    {
                        mygrid.Rows[i].Cells[item].Style = Boldstyle;
                    }

                }
            }


        }


        public static void Page_Label_Edit(ref DataGridView mygrid, ref Valralio_Config myconfig)
        {

            // CurrentCell is null when the grid has no current cell, so it is checked before
            // RowIndex is read. When Display_Pages is empty, the upper-bound check already rejects
            // every index.
            if ((mygrid.CurrentCell != null) && (mygrid.CurrentCell.RowIndex >= 0) && (mygrid.CurrentCell.RowIndex < myconfig.Display_Pages.Count) && (myconfig.Display_Pages.Count > 0))
            {
                try
                {
                    // Dynamic dispatch lets items of any type be edited, as long as they have a
                    // matching method at run time.
                    dynamic item = myconfig.Display_Pages[mygrid.CurrentCell.RowIndex];
                    item.Edit_Label();
                }
                catch (Exception ex)
                {
                    // A missing method shows this message; any exception raised inside Edit_Label
                    // shows its own.
                    MessageBox.Show(ex is Microsoft.CSharp.RuntimeBinder.RuntimeBinderException ? "Edit method not found for item." : ex.Message);
                }



            }
        }

        /// <summary>
        /// Uses the same row guard and error handling as Page_Label_Edit, but calls the item's Edit
        /// method.
        /// </summary>
        public static void Page_Edit(ref DataGridView mygrid, ref Valralio_Config myconfig)
        {
            if ((mygrid.CurrentCell != null) && (mygrid.CurrentCell.RowIndex >= 0) && (mygrid.CurrentCell.RowIndex < myconfig.Display_Pages.Count) && (myconfig.Display_Pages.Count > 0))
            {
                try
                {
                    dynamic item = myconfig.Display_Pages[mygrid.CurrentCell.RowIndex];
                    item.Edit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex is Microsoft.CSharp.RuntimeBinder.RuntimeBinderException ? "Edit method not found for item." : ex.Message);
                }



            }
        }

    }
}
