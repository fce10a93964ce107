/*
 * Collects one value from the user in a borderless popup, either by choosing from a list or by
 * typing into a masked text box. The caller fills the list through the public add methods, can
 * hide it with Disable_DropBox, and then shows the form. Shown either opens the list or selects
 * the text in the box. A list commit, Enter in the box or Escape sets the result fields and closes
 * the form, and the caller reads those fields afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Valralio.DataTypes
{
    public partial class Data_Input_Window_dropbox : Form
    {
        public string result_string = "";
        /// <summary>
        /// The value -1 means no entry is preselected; Shown applies this index, and Escape copies
        /// it back into result_index.
        /// </summary>
        public int initial_selected_index = -1;
        public int result_index = 0;
        /// <summary>
        /// Only Disable_DropBox clears this flag; when it is false, the text box takes input
        /// instead of the list.
        /// </summary>
        public bool dropbox_enabled = true;
        public bool position_center_screen = false;

        #region setup

            public Data_Input_Window_dropbox()
            {
                InitializeComponent();

                // A caller can only set the field after construction, so here it still holds false
                // and the form always opens at the pointer; a later true takes effect only in
                // Load.
                if (position_center_screen != true)
                {
                    Location = Cursor.Position;
                }
            }

            private void Data_Input_Window_dropbox_Load(object sender, EventArgs e)
            {
                if (position_center_screen == true)
                {
                    StartPosition = FormStartPosition.CenterParent;
                    this.CenterToParent();
                }
            }

        #endregion

        #region delegates

            public void Disable_DropBox()
            {
                dropbox_enabled = false;
                cb_data.Enabled = false;
                cb_data.Visible = false;
            }

            public void Set_Caption(string s)
            {
                lb_main_caption.Text = s;
            }

            public void Clear_Data()
            {
                cb_data.Items.Clear();
            }

            public void Add_List(List<string> mylist)
            {
                foreach (var myitem in mylist)
                {
                    cb_data.Items.Add(myitem);
                    this.mtb_data.Clear();
                }
            }

            public void Add_Item(string myitem)
            {
                cb_data.Items.Add(myitem);
            }

            public void Add_String_Array(string[] myarray)
            {
                for (int i = 0; i < myarray.Length;i++ )
                {
                    cb_data.Items.Add(myarray[i]);
                }
            }

            /// <summary>
            /// Does nothing once Disable_DropBox has hidden the list.
            /// </summary>
            public void Expand_Combobox()
            {
                if (dropbox_enabled)
                {
                    cb_data.DroppedDown = true;
                }
            }

        #endregion

        #region cb_datas

            private void cb_data_SelectionChangeCommitted(object sender, EventArgs e)
            {
                this.lb_main_caption.Focus(); // removes focus from combobox so it's unkeyable

                if (cb_data.SelectedIndex != -1)
                {
                    result_index = cb_data.SelectedIndex;
                    // The cast holds because every add method here inserts strings.
                    result_string = (string)cb_data.Items[cb_data.SelectedIndex];
                }
                else
                {
                    // With no selection, the results fall back to index 0 and an empty string, not
                    // to -1.
                    result_index = 0;
                    result_string = "";
                }

                Close();
            }

        #endregion

        #region mtb_datas
            private void Data_Input_Window_dropbox_FormClosing(object sender, FormClosingEventArgs e)
            {
                if (result_label != null)
                {
                    result_label.Text = (string)cb_data.Items[cb_data.SelectedIndex];
                }
            }

            private void Data_Input_Window_dropbox_Shown(object sender, EventArgs e)
            {
                if (dropbox_enabled)
                {
                    cb_data.DroppedDown = true;

                    // Only the upper bound is checked: with three items, an index of 3 is skipped
                    // and the current selection is kept, while -1 leaves nothing selected.
                    if (initial_selected_index < cb_data.Items.Count) // prevent overflow exception
                    {
                        cb_data.SelectedIndex = initial_selected_index;
                    }
                }
                else
                {
                    // With the list hidden, the existing text is selected so the first keystroke
                    // replaces it.
                    mtb_data.SelectionStart = 0;
                    mtb_data.SelectAll();
                }
            }

            private void mtb_data_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Only the text is returned; result_index keeps its earlier value, which is 0
                    // unless something set it.
                    result_string = mtb_data.Text;
                    Close();
                }
            }

            /// <summary>
            /// KeyPreview is on, so the form sees Escape even while a child control has focus.
            /// </summary>
            private void Data_Input_Window_dropbox_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Restores the initial index but leaves result_string unchanged.
                    result_index = initial_selected_index;
                    Close();
                }
            }
        #endregion

        
    }
}
