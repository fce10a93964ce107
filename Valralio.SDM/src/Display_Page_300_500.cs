/*
 * Holds one display page: its label, layout description, reference index and an ordered list of
 * page settings, each read or edited by position. The eighteen Set properties expose positions 0
 * to 17 as text for a grid, and Get_Setting gives the numeric value. Both give an empty or zero
 * result for positions past the end of Settings. Editing goes through modal dialogs: Edit shows
 * the settings list, and Edit_Label shows a masked text box but only when the label is editable.
 * Rematch_Settings passes a configuration to every setting so each one can remap its stored
 * number.
 */
using System;




namespace Valralio.SDM
{
    /// <summary>
    /// One display page: a label, a layout name and up to 18 slots, listed in Settings as
    /// Valralio_Display_Page_Setting_300_500 objects.
    /// </summary>
    public class Display_Page_300_500
    {
        public string label = "";
         /// <summary>
         /// When false, Set_Label and Edit_Label leave the label unchanged; only the constructors
         /// set this flag.
         /// </summary>
         bool label_editable = true;
        public string layout_description = "";
        /// <summary>
        /// Set only at construction or by copying, and read through REF_IDX.
        /// </summary>
        ushort ref_idx = 0;
        byte used_settings = 0;

        /// <summary>
        /// Only constructors set these two flags; the class itself never reads them.
        /// </summary>
        public bool is_virtual = false;
        public bool only_one = false;
        public string LABEL
        {
            get
            {
                return label;
            }
        }
        public string TYPE
        {
            get
            {
                return layout_description;
            }
        }
        public ushort REF_IDX
        {
            get
            {
                return ref_idx;
            }
        }


        /// <summary>
        /// Declared as List&lt;object&gt; so it can be passed by ref to the generic list form;
        /// every entry must be a Valralio_Display_Page_Setting_300_500 or the casts below throw.
        /// </summary>
        public System.Collections.Generic.List<object> Settings = new System.Collections.Generic.List<object>();

        /// <summary>
        /// Set1 to Set18 map to positions 0 to 17, so Set3 on a page with two settings returns an
        /// empty string rather than throwing.
        /// </summary>
        public string Set1
        {
            get
            {
               return  Get_Setting_String(0);
            }
        }
        public string Set2
        {
            get
            {
                return Get_Setting_String(1);
            }
        }
        public string Set3
        {
            get
            {
                return Get_Setting_String(2);
            }
        }
        public string Set4
        {
            get
            {
                return Get_Setting_String(3);
            }
        }
        public string Set5
        {
            get
            {
                return Get_Setting_String(4);
            }
        }
        public string Set6
        {
            get
            {
                return Get_Setting_String(5);
            }
        }
        public string Set7
        {
            get
            {
                return Get_Setting_String(6);
            }
        }
        public string Set8
        {
            get
            {
                return Get_Setting_String(7);
            }
        }
        public string Set9
        {
            get
            {
                return Get_Setting_String(8);
            }
        }
        public string Set10
        {
            get
            {
                return Get_Setting_String(9);
            }
        }
        public string Set11
        {
            get
            {
                return Get_Setting_String(10);
            }
        }
        public string Set12
        {
            get
            {
                return Get_Setting_String(11);
            }
        }
        public string Set13
        {
            get
            {
                return Get_Setting_String(12);
            }
        }
        public string Set14
        {
            get
            {
                return Get_Setting_String(13);
            }
        }
        public string Set15
        {
            get
            {
                return Get_Setting_String(14);
            }
        }
        public string Set16
        {
            get
            {
                return Get_Setting_String(15);
            }
        }
        public string Set17
        {
            get
            {
                return Get_Setting_String(16);
            }
        }
        public string Set18
        {
            get
            {
                return Get_Setting_String(17);
            }
        }

        /// <summary>
        /// Each setting is copied through its own copy constructor, so the new page holds its own
        /// setting objects. Those setting copies still share the reference buffer list with the
        /// originals.
        /// </summary>
        public Display_Page_300_500(Display_Page_300_500 otherpage)
        {
            label = otherpage.label;
            label_editable = otherpage.label_editable;
            layout_description = otherpage.layout_description;
            ref_idx = otherpage.ref_idx;
            used_settings = otherpage.used_settings;
            is_virtual = otherpage.is_virtual;
            only_one = otherpage.only_one;
            foreach (Valralio_Display_Page_Setting_300_500 mysetting in otherpage.Settings)
            {
                Valralio_Display_Page_Setting_300_500 newsetting = new Valralio_Display_Page_Setting_300_500(mysetting);
                Settings.Add(newsetting);
            }
        }
        /// <summary>
        /// Leaves is_virtual false and Settings empty; settings are added afterwards through the
        /// public list.
        /// </summary>
        public Display_Page_300_500(string _layout_description, bool _only_one, ushort _ref_idx, bool _label_editable, string _label)
        {
            layout_description = _layout_description;
            ref_idx = _ref_idx;
            label_editable = _label_editable;
            label = _label;
            only_one = _only_one;
        }
        /// <summary>
        /// Same as the previous constructor, but also sets is_virtual.
        /// </summary>
        public Display_Page_300_500(string _layout_description, bool _only_one, ushort _ref_idx, bool _label_editable, string _label, bool _is_virtual)
        {
            layout_description = _layout_description;
            ref_idx = _ref_idx;
            label_editable = _label_editable;
            label = _label;
            is_virtual = _is_virtual;
            only_one = _only_one;
        }
        /// <summary>
        /// Returns the stored number at that position, or 0 when the position is at or past Count.
        /// For example, a page with three settings gives 0 for position 3.
        /// </summary>
        public ushort Get_Setting(int setting_no)
        {
            ushort result = 0;
            if ((setting_no) < Settings.Count)
            {
                result = ((Valralio_Display_Page_Setting_300_500)Settings[setting_no]).Get_Value();
            }
            else
            {
                result = 0;
            }
            return result;
        }
        private string Get_Setting_String(int setting_no)
        {
            
            if ((setting_no) < Settings.Count)
            {
                return ((Valralio_Display_Page_Setting_300_500)Settings[setting_no]).VALUE;
            }
            else
            {
                return "";
            }
        }


        public void Edit()
        {
            // A page with no settings opens no dialog at all.
            if (Settings.Count > 0)
            {
                // The form gets the Settings field itself by reference, not a copy of the list.
                DataTypes.GENERIC_List_FORM fsettings = new DataTypes.GENERIC_List_FORM(ref Settings);
                fsettings.alignement_middle = false;
                fsettings.single_click_editing = true;
                fsettings.column_headers.Add("DESCRIPTION");
                fsettings.column_headers.Add("VALUE");
                fsettings.start_at_center_screen = true;
                fsettings.ShowDialog();
            }
            
        }
        public void Set_Label(string newlabel)
        {
            if (label_editable)
            {
                label = newlabel;
            }
        }
        public void Edit_Label()
        {
            if (label_editable)
            {
                DataTypes.Data_Input_Window_dropbox newlabel = new DataTypes.Data_Input_Window_dropbox();
                newlabel.position_center_screen = true;
                newlabel.Disable_DropBox();
                // Twelve & mask positions limit the label to twelve characters.
                newlabel.mtb_data.Mask = "&&&&&&&&&&&&";
                newlabel.mtb_data.Text = label;
                newlabel.ShowDialog();
                // The text box content is written back after the dialog closes, whatever way it
                // was closed.
                label = newlabel.mtb_data.Text;
            }
            
        }

        /// <summary>
        /// The value is a byte, so only 0 to 255 can be set this way. Positions at or past Count
        /// are ignored without error.
        /// </summary>
        public void Set_Setting(int setting_no, byte _value)
        {
            if ((setting_no) < Settings.Count)
            {
                ((Valralio_Display_Page_Setting_300_500)Settings[setting_no]).Set_Value(_value);
            }

        }
        /// <summary>
        /// Visits the settings in list order, and each rewrites its own value from the
        /// configuration's buffers.
        /// </summary>
        public void Rematch_Settings(ref Valralio_Config myconfig)
        {
            int count = 0;
            while (count < Settings.Count )
            {
                ((Valralio_Display_Page_Setting_300_500)Settings[count]).Rematch_Setting(ref myconfig);
                count = count + 1;
            }

        }
        

    }
}
