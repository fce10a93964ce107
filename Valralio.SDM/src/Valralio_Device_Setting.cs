/*
 * Models one device setting as a signed 16-bit value with a minimum, maximum and step, shown as
 * text through VALUE, MIN, MAX and STEP. A setting is either numeric or a choice list. Numeric
 * values are formatted with internal and display units by Data_Item.Get_Real_Value_with_Units. A
 * choice list has comma-separated options in str_values, and its value is an option index. Only
 * settings whose description begins with a space produce text or accept edits. Edit_Value and
 * Verify_Setting both clamp so that min stays at or below max and value stays between them.
 */
using System;
using System.Linq;



namespace Valralio.SDM
{
    public class Valralio_Device_Setting
    {
        public string description="";
        public string SETTING
        {
            get
            {
                return description;
            }
        }
        /// <summary>
        /// Raw number passed with intern_units to the formatter; for a choice list it is the index
        /// of the selected option.
        /// </summary>
        private short value = 0;
        private short min_value = -32768;
        private short max_value = 32767;
        private short step = 1;
        /// <summary>
        /// Exposed as FUNCTION; this class only stores it.
        /// </summary>
        private ushort required_function=0;

        public string VALUE
        {
            get
            {
                return Get_Value();
                
            }
        }
        public string MIN
        {
            get
            {
                return Get_Min();
                
            }
        }
        public string MAX
        {
            get
            {
                return Get_Max();
                
            }
        }
        public string STEP
        {
            get
            {
                return Get_Step();
                
            }
        }

        public ushort FUNCTION
        {
            get
            {
                return required_function;
            }
        }

        /// <summary>
        /// Unit codes handed to Data_Item formatting and to NumericDataEdit; both stay 0 until
        /// Set_Setting_Units is called.
        /// </summary>
        byte intern_units = 0;
        byte display_units = 0;
        /// <summary>
        /// Comma-separated option names, and empty means the setting is numeric. For example,
        /// "Off,On" gives options 0 and 1.
        /// </summary>
        public string str_values="";
       
        public Valralio_Device_Setting(string _description, ushort _function)
        {
            description = _description;
            required_function = _function;
        }
        /// <summary>
        /// Makes a choice-list setting. Value, min and max keep their numeric defaults until
        /// Set_Values or Verify_Setting changes them.
        /// </summary>
        public Valralio_Device_Setting(string _description, string _combo_values, ushort _function)
        {
            description = _description;
            str_values = _combo_values;
            required_function = _function;
        }
        /// <summary>
        /// Copies only the four numbers; this object's description, options, units and function
        /// stay as they were.
        /// </summary>
        public void Copy_Settings(Valralio_Device_Setting other)
        {
            value = other.value;
            min_value = other.min_value;
            max_value = other.max_value;
            step = other.step;
        }
        public void Set_Setting_Units(byte _intern_units, byte _display_units)
        {
            intern_units = _intern_units;
            display_units = _display_units;
            

        }
        /// <summary>
        /// A choice list returns the option at value. A value at or past the option count is reset
        /// to 0 in the field itself, so reading VALUE can change the setting. For example, with
        /// "Off,On" and value 3, VALUE yields "Off" and value becomes 0.
        /// </summary>
        private string Get_Value()
        {
            string result = "";
            if (description.StartsWith(" "))
            {
                if (str_values.Equals(""))
                {
                    result = DataTypes.Data_Item.Get_Real_Value_with_Units(value, intern_units, display_units);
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
                        value = 0;
                        result = combo_values[value];
                    }

                }
            }
            if (!description.StartsWith(" "))
            {
                result = "";
            }
            return result;
        }
        /// <summary>
        /// Min and max are always formatted as numbers, even for choice lists.
        /// </summary>
        private string Get_Min()
        {
            string result = "";
            if (description.StartsWith(" "))
            {
                result = DataTypes.Data_Item.Get_Real_Value_with_Units(min_value, intern_units, display_units);
            }

            return result;
        }
        private string Get_Max()
        {
            string result = "";
            if (description.StartsWith(" "))
            {
              result = DataTypes.Data_Item.Get_Real_Value_with_Units(max_value, intern_units, display_units);
            }
            return result;
        }
        /// <summary>
        /// A choice list has no step, so STEP is empty for it.
        /// </summary>
        private string Get_Step()
        {
            string result = "";
            if (str_values.Equals(""))
            {
                if (description.StartsWith(" "))
                {
                    result = DataTypes.Data_Item.Get_Real_Value_with_Units(step,intern_units,display_units);
                }
            }
            return result;
        }
        /// <summary>
        /// The Get_num_ methods return the raw numbers, with no formatting and no check of the
        /// description.
        /// </summary>
        public short Get_num_Value()
        {
            return value;
        }
        public short Get_num_Min()
        {
            return min_value;
        }
        public short Get_num_Max()
        {
            return max_value;
        }
        public short Get_num_Step()
        {
            return step;
        }
        /// <summary>
        /// Stores all four numbers as given, with no clamping; Verify_Setting is the method that
        /// puts them in order.
        /// </summary>
        public void Set_Values(short _value, short _min, short _max, short _step)
        {
            value = _value;
            min_value = _min;
            max_value = _max;
            step = _step;
        }
        /// <summary>
        /// value_type names the grid column being edited, and any other text does nothing.
        /// Descriptions without a leading space ignore all edits.
        /// </summary>
        public void Edit_Value(string value_type)
        {
            if (description.StartsWith(" "))
            {
                switch (value_type)
                {


                    case "VALUE":

                        if (str_values.Equals(""))
                        {
                            DataTypes.NumericDataEdit fvalue_ = new DataTypes.NumericDataEdit(value, intern_units, display_units);
                            fvalue_.position_center_screen = true;
                            fvalue_.ShowDialog();
                            // The dialog result is clamped to min..max. For example, min 0, max
                            // 100 and an entry of 150 store 100.
                            if (fvalue_.result < min_value)
                            {
                                value = min_value;
                            }
                            else if (fvalue_.result > max_value)
                            {
                                value = max_value;
                            }
                            else
                            {
                                value = fvalue_.result;
                            }

                        }
                        else
                        {
                            DataTypes.Data_Input_Window_dropbox fcombovalue_ = new DataTypes.Data_Input_Window_dropbox();
                            string[] combo_values;
                            combo_values = str_values.Split(',');
                            int count = 0;
                            while (count < combo_values.Length)
                            {
                                // Options are listed as "0. Off", "1. On" and so on, so the
                                // dropdown index equals the stored index.
                                fcombovalue_.Add_Item(count.ToString() + ". " + combo_values[count]);
                                count = count + 1;
                            }
                            fcombovalue_.initial_selected_index = value;
                            fcombovalue_.position_center_screen = true;
                            fcombovalue_.ShowDialog();
                            // The chosen index is clamped to min..max, so an option outside that
                            // range cannot be stored.
                            if (fcombovalue_.result_index < min_value)
                            {
                                value = min_value;
                            }
                            else if (fcombovalue_.result_index > max_value)
                            {
                                value = max_value;
                            }
                            else
                            {
                                value = (short)fcombovalue_.result_index;
                            }
                        }
                         break;
                    case "MIN":
                        DataTypes.NumericDataEdit fmin_ = new DataTypes.NumericDataEdit(min_value, intern_units, display_units);
                        fmin_.position_center_screen = true;
                        fmin_.ShowDialog();
                        // A numeric setting accepts any 16-bit minimum. A choice list keeps its
                        // minimum between 0 and the last option index.
                        if (str_values.Equals(""))
                        {
                            if (fmin_.result < -32768)
                            {
                               min_value = -32768;
                            }
                            else if (fmin_.result > 32767)
                            {
                                min_value = 32767;
                            }
                            else
                            {
                                min_value = fmin_.result;
                            }
                        }
                        else
                        {
                            if (fmin_.result < 0)
                            {
                                min_value = 0;
                            }
                            else if (fmin_.result > (Get_number_of_string_options()-1))
                            {
                                // For example, with options "A,B,C" an entry of 5 becomes 2.
                                min_value = (short)(Get_number_of_string_options()-1);
                            }
                            else
                            {
                                min_value = fmin_.result;
                            }
                        }
                         // Raising min pulls max and value up with it, so min <= value <= max
                         // still holds.
                         if (max_value < min_value)
                            {
                                max_value = min_value;
                            }
                            if (value < min_value)
                            {
                                value = min_value;
                            }
                     break;
                    case "MAX":
                        DataTypes.NumericDataEdit fmax_ = new DataTypes.NumericDataEdit(max_value, intern_units, display_units);
                        fmax_.position_center_screen = true;
                        fmax_.ShowDialog();
                        // Same limits as for MIN: the full 16-bit range for numbers, or 0 to the
                        // last option index for choice lists.
                        if (str_values.Equals(""))
                        {
                            if (fmax_.result < -32768)
                            {
                                max_value = -32768;
                            }
                            else if (fmax_.result > 32767)
                            {
                                max_value = 32767;
                            }
                            else
                            {
                                max_value = fmax_.result;
                            }
                        }
                        else
                        {
                            if (fmax_.result < 0)
                            {
                                max_value = 0;
                            }
                            else if (fmax_.result > (Get_number_of_string_options()-1))
                            {
                                max_value = (short)(Get_number_of_string_options()-1);
                            }
                            else
                            {
                                max_value = fmax_.result;
                            }
                        }
                        // Lowering max pulls min and value down to it.
                        if (min_value > max_value)
                            {
                                min_value = max_value;
                            }
                            if (value > max_value)
                            {
                                value = max_value;
                            }
                        break;
                    case "STEP":
                        if (str_values.Equals(""))
                        {
                            DataTypes.NumericDataEdit fstep_ = new DataTypes.NumericDataEdit(step, intern_units, display_units);
                            fstep_.position_center_screen = true;
                            fstep_.ShowDialog();
                            // The step is kept at 1 or more; choice lists skip this branch and
                            // keep their step.
                            if (fstep_.result < 1)
                            {
                                step = 1;
                            }
                            else if (fstep_.result > 32767)
                            {
                                step = 32767;
                            }
                            else
                            {
                                step = fstep_.result;
                            }
                        }
                        break;
                }
            }
           
        }
        /// <summary>
        /// Split always yields at least one element, so an empty str_values counts as one option.
        /// Every caller here uses this only for choice lists.
        /// </summary>
        private int Get_number_of_string_options()
        {
           
            string[] combo_values;
            combo_values = str_values.Split(',');
            return combo_values.Length;
            
        }
        /// <summary>
        /// Order matters: min is first capped at max, then for choice lists both are forced into
        /// 0..count-1, and value is clamped last. For example, options "A,B,C" with min -1, max 7
        /// and value 9 end as min 0, max 2 and value 2.
        /// </summary>
        public void Verify_Setting()
        {
            if (min_value > max_value ) { min_value = max_value; }
            if (!str_values.Equals(""))
            {
                if ((min_value < 0) || (min_value >(Get_number_of_string_options() - 1))) { min_value = 0; }
                if ((max_value > (Get_number_of_string_options()-1)) || (max_value < 0)) { max_value = (short)(Get_number_of_string_options()-1); }
            }
            if (value < min_value) { value = min_value; }
            else if (value > max_value) { value = max_value; }
        }

    }
    
}
