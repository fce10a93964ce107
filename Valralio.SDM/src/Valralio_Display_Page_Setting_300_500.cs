/*
 * Represents one slot on a display page: a number whose meaning depends on type, plus the text
 * shown in the VALUE column. Type 0 stores the reference_idx of a Data_Item in the attached
 * reference buffer, and type 1 stores an item's position in it. Type 2 keeps a free-text label,
 * and type 10, set by the options constructor, stores an index into comma-separated str_values.
 * The value 128 means no selection; the editors and Rematch_Setting write it when nothing is
 * chosen or matched. Types 0 and 1 can show or pick items only after Set_Reference_Buffer, because
 * the default buffer is empty.
 */
using System;
using System.Linq;



namespace Valralio.SDM
{
    public class Valralio_Display_Page_Setting_300_500
    {
        public string str_values = "";
        public string description = "";
        /// <summary>
        /// Stored as ushort, but Set_Value, the only outside setter, takes a byte.
        /// </summary>
        ushort value = 0;
        public int type = 0;


        public string label = "";

        public string DESCRIPTION
        {
            get
            {
                return description;
            }
        }
        
        public string VALUE
        {
            get
            {
                return Get_String_Value();

            }
        }

        /// <summary>
        /// Items are cast to DataTypes.Data_Item wherever they are read.
        /// </summary>
        System.Collections.Generic.List<object> refBuffer = new System.Collections.Generic.List<object>();
        public Valralio_Display_Page_Setting_300_500(Valralio_Display_Page_Setting_300_500 othersetting)
        {
            value = othersetting.value;
            str_values = othersetting.str_values;
            description = othersetting.description;
            type = othersetting.type;
            // The copy keeps the same buffer list object, not a copy of it.
            refBuffer = othersetting.refBuffer;
            label = othersetting.label;
        }
        public Valralio_Display_Page_Setting_300_500(string _description, int _type)
        {
            description = _description;
            type = _type;
           
        }
         public Valralio_Display_Page_Setting_300_500(string _description, int _type, string _label)
        {
            description = _description;
            type = _type;
            label = _label;
           
        }
         /// <summary>
         /// Only this constructor sets type 10, the choice-list type that Edit_Value handles.
         /// </summary>
         public Valralio_Display_Page_Setting_300_500(string _description, string _combo_values)
        {
            description = _description;
            str_values = _combo_values;
            type = 10;

        }
        /// <summary>
        /// Keeps the caller's list itself, so items added to it later are visible to this setting.
        /// </summary>
        public void Set_Reference_Buffer(ref System.Collections.Generic.List<object> _buffer)
        {
            refBuffer = _buffer;
        }


        public ushort Get_Value()
        {
            return value;
        }
        public void Set_Value(byte _value)
        {
            value = _value;
        }
        /// <summary>
        /// Falls back to "NONE" when nothing matches. For example, type 0 with value 128 and no
        /// item whose reference_idx is 128 shows "NONE".
        /// </summary>
        private string Get_String_Value()
        {
            string result = "NONE";

            if (str_values.Equals(""))
            {
                if (type == 0)
                {
                    // Linear search for the first item whose reference_idx equals value.
                    for (int count = 0; count < refBuffer.Count; count++)
                    {
                        if (((DataTypes.Data_Item)refBuffer[count]).reference_idx == value)
                        {
                            result = ((DataTypes.Data_Item)refBuffer[count]).label;
                            break;
                        }
                    }
                }
                else if (type == 1)
                {
                    // Type 1 indexes the buffer directly. A value at or past Count shows "NONE",
                    // which includes 128 whenever the buffer holds 128 items or fewer.
                    if (value < refBuffer.Count)
                    {
                        result = ((DataTypes.Data_Item)refBuffer[value]).label;
                    }

                }
                else if (type == 2)
                {
                    result = label;
                }
            }
            else
            {
                string[] combo_values;
                combo_values = str_values.Split(',');
                if (value < combo_values.Count())
                {
                    result = combo_values[value];
                }
                else
                {
                    // An out-of-range index is reset to 0 in the field itself, so reading VALUE
                    // can change the setting.
                    value = 0;
                    result = combo_values[value];
                }
            }
            return result;
        }
        public void Edit()
        {
            

        }

        public void Edit_Value(string column)
        {
            if (str_values.Equals(""))
            {
                
                if ((type == 0) || (type == 1))
                {
                    DataTypes.Data_Input_Window_dropbox fDropBox = new DataTypes.Data_Input_Window_dropbox();
                    fDropBox.Add_Item("NONE");
                    for (int count = 0; count < refBuffer.Count; count++)
                    {
                        fDropBox.Add_Item(((DataTypes.Data_Item)refBuffer[count]).label);
                    }
                    // The dropdown has "NONE" at index 0, so a buffer entry is shown one position
                    // up. A type 0 value is the entry's reference_idx, a type 1 value its position.
                    // Value 128 or more, or a value with no entry, opens on "NONE".
                    int position = (type == 0) ? refBuffer.FindIndex(item => ((DataTypes.Data_Item)item).reference_idx == value) : value;
                    if ((value < 128) && (position + 1 < fDropBox.cb_data.Items.Count))
                    {
                        fDropBox.initial_selected_index = (ushort)(position + 1);
                    }
                    else
                    {
                        fDropBox.initial_selected_index = 0;
                    }


                    fDropBox.position_center_screen = true;
                    fDropBox.ShowDialog();
                    // A negative result index stores 128, the same as choosing NONE.
                    if (fDropBox.result_index >= 0)
                    {
                        if (type == 0)
                        {
                            if (fDropBox.result_index == 0) { value = 128; }
                            else
                            {
                                // The dropdown position minus one gives the buffer index. Type 0
                                // stores that item's reference_idx, while type 1 stores the index
                                // itself.
                                value = ((DataTypes.Data_Item)refBuffer[fDropBox.result_index - 1]).reference_idx;
                            }
                        }
                        else if (type == 1)
                        {
                            if (fDropBox.result_index == 0) { value = 128; }
                            else
                            {
                                value = (ushort)(fDropBox.result_index-1);
                            }
                        }

                    }
                    else
                    {
                        value = 128;
                    }
                }
                else if (type == 2)
                {
                    DataTypes.Data_Input_Window_dropbox fLabel = new DataTypes.Data_Input_Window_dropbox();
                    fLabel.position_center_screen = true;
                    fLabel.Disable_DropBox();
                    // Fifteen & mask positions allow three more characters than the page label's
                    // twelve.
                    fLabel.mtb_data.Mask = "&&&&&&&&&&&&&&&";
                    fLabel.mtb_data.Text = label;
                    fLabel.ShowDialog();
                    label = fLabel.mtb_data.Text;
                }
            }
            else if (type == 10)
            {
                DataTypes.Data_Input_Window_dropbox fcombovalue_ = new DataTypes.Data_Input_Window_dropbox();
                string[] combo_values;
                combo_values = str_values.Split(',');
                
                // Options are listed without index prefixes, and the dropdown index is stored as
                // the value directly.
                for (int count = 0; count < combo_values.Length; count++)
                {
                    fcombovalue_.Add_Item(combo_values[count]);
                }
                fcombovalue_.initial_selected_index = value;
                fcombovalue_.position_center_screen = true;
                fcombovalue_.ShowDialog();
                
                    if (fcombovalue_.result_index >=0)
                    {
                        
                        value = (ushort)fcombovalue_.result_index;
                    }
                    else
                    {
                        // With no selection, the value falls back to the first option.
                        value = 0;
                    }
                
            }
        }
        private int Get_number_of_string_options()
        {

            string[] combo_values;
            combo_values = str_values.Split(',');
            return combo_values.Length;

        }

        /// <summary>
        /// Translates the stored number through previous_idx; types 2 and 10 are left untouched.
        /// For example, type 0 with value 5 and a LogBuffer item whose previous_idx is 5 and
        /// reference_idx is 9 becomes 9. Type 1 takes the position of the matching FlagBuffer item
        /// instead. With no match, either type becomes 128.
        /// </summary>
        public void Rematch_Setting(ref Valralio_Config myconfig)
        {
            if (str_values.Equals(""))
            {
                if (type == 0)
                {
                    ushort match = 128; //NONE
                    for (int count = 0; count < myconfig.LogBuffer.Count; count++)
                    {
                        if (value == ((DataTypes.Data_Item)myconfig.LogBuffer[count]).previous_idx)
                        {
                            match = ((DataTypes.Data_Item)myconfig.LogBuffer[count]).reference_idx;
                            break;
                        }
                    }
                    value = match;
                }
                else if (type == 1)
                {
                    ushort match = 128;
                    for (int count = 0; count < myconfig.FlagBuffer.Count; count++)
                    {
                        if (value == ((DataTypes.Data_Item)myconfig.FlagBuffer[count]).previous_idx)
                        {
                            match = (byte)(count);
                            break;
                        }
                    }
                    value = match;
                }
            }
            
        }
    }
}
