/*
 * Small editing steps shared by the channel classes: a one-item list editor, a text entry and a
 * choice from a list, all built on GENERIC_List_FORM and Data_Input_Window_dropbox.
 */
using System;
using System.Collections.Generic;

namespace Valralio.DataTypes
{
    internal static class Item_Editing
    {
        /// <summary>
        /// Shows the item alone in a list editor; a click on a cell edits that column through the
        /// item's Edit_Value, a right click or Space toggles it.
        /// </summary>
        public static void Show_Item_Editor(object item, string title, params string[] columns)
        {
            List<object> single = new List<object> { item };
            GENERIC_List_FORM editform = new GENERIC_List_FORM(ref single);
            editform.column_headers.AddRange(columns);
            editform.single_click_editing = true;
            editform.title = title;
            editform.font_size = 10;
            editform.ShowDialog();
        }

        /// <summary>
        /// Text entry in the masked box; returns the text entered, or current when the box is left
        /// with Escape.
        /// </summary>
        public static string Edit_Text(string current, string mask)
        {
            Data_Input_Window_dropbox window = new Data_Input_Window_dropbox();
            window.Disable_DropBox();
            window.mtb_data.Mask = mask;
            window.mtb_data.Text = current;
            window.ShowDialog();
            if (window.result_string == "") return current;
            return window.result_string.Trim();
        }

        /// <summary>
        /// Choice from a list; returns the index picked, or current when nothing was picked.
        /// </summary>
        public static int Edit_Choice(string[] options, int current)
        {
            Data_Input_Window_dropbox window = new Data_Input_Window_dropbox();
            window.Add_String_Array(options);
            if (current < options.Length) window.initial_selected_index = current;
            window.ShowDialog();
            if (window.result_index >= 0 && window.result_index < options.Length) return window.result_index;
            return current;
        }
    }
}
