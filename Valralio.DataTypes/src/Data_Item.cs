/*
 * Holds the settings of one channel and converts its stored 16-bit integers to display text and
 * back again. The upper-case read-only properties pass the public fields through the conversion
 * methods. internal_units picks the quantity and the stored scale, and display_units indexes that
 * quantity's list from Display_Units_and_Format_Combined_String. Get_Real_Value_without_Units
 * scales and formats a stored number, Get_Real_Value_with_Units adds a unit suffix, and
 * Get_Base_Value_from_Display goes the other way and clamps to Int16. Edit_Value opens a modal
 * dialog for a named column and writes its result straight into the matching field, while the
 * helpers at the end split and join bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valralio.FormHelpers;
using Valralio.XMLHelpers;

namespace Valralio.DataTypes
{
    /// <summary>
    /// Instances can be serialized, but the static lists below are class-wide and are not part of
    /// an instance's serialized state. They have to be filled in the receiving process before
    /// Get_Function or REF_BITFIELD give anything but the fallback.
    /// </summary>
    [Serializable]
    public class Data_Item
    {
        /// <summary>
        /// Get_Function splits each entry on commas and shows only the text before the first comma.
        /// The position of an entry is the value stored in the function field. An empty list makes
        /// every FUNCTION read UNDEFINED and leaves the function dialog with no items to pick.
        /// </summary>
        public static List<String>  Channel_Functions = new List<string>();
        /// <summary>
        /// Read by Get_Flag_Reference_Bitfield and indexed by reference_idx. It names the item a
        /// channel refers to, but only for channels whose internal_units is exactly 49.
        /// </summary>
        public static List<String>  LogBuffer_Items = new List<string>();
        public static List<String>  FlagBuffer_Items = new List<string>();

        /// <summary>
        /// The position of an entry is the internal_units code stored per channel, and every switch
        /// below is keyed on it. Entries may only be appended. Inserting one shifts every code
        /// after it. 50 entries run from 0 to 49 with 49 being "FLAG / STATUS".
        /// </summary>
        public static string[] internal_units_options = new string[] { "COUNT x 1", "COUNT x 0.1", "COUNT x 0.01", "COUNT x 0.001", 
                                                                        "RPM x 100", "RPM x 1", 
                                                                        "FREQUENCY x 1Hz", "FREQUENCY x 0.1Hz",
                                                                        "POSITION x 1%", "POSITION x 0.1%",
                                                                        "PRESSURE x 1bar", "PRESSURE x 1kPa", "PRESSURE x 1mbar",
                                                                        "TEMPERATURE x 1degC",  "TEMPERATURE x 0.1degC",
                                                                        "LAMBDA x 0.001eq",  
                                                                        "SPEED x 1kph", "SPEED x 0.1kph",
                                                                        "DISTANCE x 1km", "DISTANCE x 1m", "DISTANCE x 1mm",
                                                                        "ANGLE x 1deg", "ANGLE x 0.1deg", "ANGLE x 0.000001deg",
                                                                        "VOLTAGE x 0.01V", "VOLTAGE x 1mV",
                                                                        "CURRENT x 0.01A", 
                                                                        "TIME x 1min", "TIME x 1sec", "TIME x 10ms", "TIME x 0.1ms", "TIME x 1us",
                                                                        "GFORCE x 1mg", "PERCENT RATE x 0.1%/sec", "ANGLE RATE x 0.1deg/sec", 
                                                                        "FLOW MASS x 1g/sec", "FLOW MASS x 0.1g/sec",
                                                                        "FLOW VOLUME x 1lit/sec", "FLOW VOLUME x 1lit/hr", "FLOW VOLUME x 0.1l/hr", "FLOW VOLUME x 1cc/min",
                                                                        "CONSUMPTION x 0.1l/100km",
                                                                        "VOLUME x 1lit", "VOLUME x 0.1lt", 
                                                                        "TORQUE x 0.1Nm",
                                                                        "POWER x 0.1kW",
                                                                        "STATUS BITFIELD", "DIAGNOSTIC BITFIELD", "WARNING BITFIELD", "FLAG / STATUS"
      };

        /// <summary>
        /// Indexed like the enabled byte: position 0 holds the text for 0 and position 1 the text
        /// for 1. These match what Enabled_Status returns for those two values.
        /// </summary>
        public static string[] enabled_text = new string[] { "NO", "YES" };

        /// <summary>
        /// Looks up type in the instance types table, so type must stay between 0 and 10. A larger
        /// value makes the getter throw IndexOutOfRangeException instead of returning a fallback
        /// text.
        /// </summary>
        public String SOURCE
        {
            get
            {
                return types[type];
            }
        }
      
        /// <summary>
        /// Read-only view of the public label field. Changes come either through
        /// Edit_Value("LABEL") or through direct writes to the field.
        /// </summary>
        public String LABEL             
        { 
            get
            {
                return label;
            } 
        }

        /// <summary>
        /// The name is resolved through Get_Function against the static Channel_Functions list on
        /// every read. The same stored byte therefore shows a different name if that list is
        /// refilled in another order.
        /// </summary>
        public String FUNCTION
        {
            get
            {
                return Get_Function(function);
            }
        }

        /// <summary>
        /// Reads UNDEFINED for any code that is still above 49 after the fold by 100, such as 50 or
        /// 150, rather than throwing.
        /// </summary>
        public String INTERNAL_UNITS
        {
            get
            {
                return Get_Internal_Units(internal_units);
            }
        }

        /// <summary>
        /// Shows the whole format pattern, not just the unit: internal_units 14 with display_units
        /// 2 yields "0 deg F". If display_units is past the end of the current quantity's list, the
        /// text is UNDEFINED. For example, a 5 left over after internal_units changed from a
        /// pressure code to a POSITION code has only two choices to index.
        /// </summary>
        public String DISPLAY_UNITS
        {
            get
            {
                return Display_Units_and_Format(internal_units, display_units);
            }
        }

        /// <summary>
        /// Formats limit_low with the channel's own units. With the defaults (internal 0, display
        /// 0) the text is "-32768". Under TEMPERATURE x 0.1degC with display 2, a stored -400
        /// becomes -400 × 0.18 + 32 = -40 and reads "-40".
        /// </summary>
        public String LOW
        {
            get
            {
                return Get_Real_Value_without_Units(limit_low, internal_units, display_units);
            }
        }

        /// <summary>
        /// Takes the same path as LOW. The default 32767 under RPM x 100 with display 0 reads
        /// "3276700", because that case multiplies by 100 before formatting.
        /// </summary>
        public String HIGH
        {
            get
            {
                return Get_Real_Value_without_Units(limit_high, internal_units, display_units);
            }
        }

        /// <summary>
        /// Chart bounds use the same conversion as the limits. A gauge_low of -1000 under COUNT x
        /// 0.1 with display 1 reads "-100.0".
        /// </summary>
        public String CHART_LOW
        {
            get
            {
                return Get_Real_Value_without_Units(gauge_low, internal_units, display_units);
            }
        }

        /// <summary>
        /// A gauge_mid of 0 reads "0" under most units, but "32" or "32.0" under the Fahrenheit
        /// displays, because that conversion adds 32 after scaling.
        /// </summary>
        public String CHART_MID
        {
            get
            {
                return Get_Real_Value_without_Units(gauge_mid, internal_units, display_units);
            }
        }

        /// <summary>
        /// Under PRESSURE x 1mbar with display 2, a gauge_high of 1000 traces as 1000 × 0.001 = 1
        /// and reads "1.00".
        /// </summary>
        public String CHART_HIGH
        {
            get
            {
                return Get_Real_Value_without_Units(gauge_high, internal_units, display_units);
            }
        }

        /// <summary>
        /// Both review bounds go through the same formatter. A units pair that has no branch there
        /// makes both of them read ERROR rather than a number.
        /// </summary>
        public String REVIEW_MIN
        {
            get
            {
              return Get_Real_Value_without_Units(review_min, internal_units, display_units);
            }
        }

        /// <summary>
        /// Under TIME x 1sec with display 1, the default 1000 reads "16:40": 1000 / 60 gives 16
        /// whole minutes and 1000 % 60 gives 40 seconds.
        /// </summary>
        public String REVIEW_MAX
        {
            get
            {
                return Get_Real_Value_without_Units(review_max, internal_units, display_units);
            }
        }

        /// <summary>
        /// Any nonzero enabled byte reads YES, not only 1. Edit_Label, however, compares enabled
        /// against exactly 1.
        /// </summary>
        public String ENABLED
        {
            get
            {
                return Enabled_Status();
            }
        }
      
        /// <summary>
        /// Shows the raw byte. The starting value 0xFF reads "255", which also keeps REF_BITFIELD
        /// empty unless LogBuffer_Items holds more than 255 entries.
        /// </summary>
        public String REF_IDX
        {
            get
            {
                return reference_idx.ToString();
            }
        }
      
        /// <summary>
        /// The default reads "9999". No method of this class writes previous_idx after
        /// construction.
        /// </summary>
        public String PREV_IDX
        {
            get
            {
                return previous_idx.ToString();
            }
        }

        /// <summary>
        /// Empty text unless the channel is a FLAG / STATUS one. Get_Flag_Reference_Bitfield holds
        /// the bounds check.
        /// </summary>
        public String REF_BITFIELD
        {
            get
            {
                return Get_Flag_Reference_Bitfield();
            }
        }
        
        /// <summary>
        /// Starts as UNDEFINED. Edit_Label replaces it with the text the input dialog holds once
        /// the dialog closes, for the types that it lets edit.
        /// </summary>
        public string label = "UNDEFINED";
        /// <summary>
        /// 0 reads NO and anything else YES. For the two channel types tested first in Edit_Label,
        /// the label can change only while this byte is exactly 1.
        /// </summary>
        public byte enabled = 0;
        /// <summary>
        /// Index into Channel_Functions. Edit_Function writes the chosen position, or 0 when the
        /// dialog reports a negative result.
        /// </summary>
        public byte function = 0;
        /// <summary>
        /// Position in internal_units_options and the first key of every units switch. The
        /// conversion methods treat codes of 100 and up as the code minus 100.
        /// Get_Flag_Reference_Bitfield compares against 49 without that fold.
        /// </summary>
        public byte internal_units = 0;
        /// <summary>
        /// Index into the comma list that Display_Units_and_Format_Combined_String returns for
        /// internal_units, so its meaning depends on that code. For example, 7 is psi under a
        /// pressure code but is out of range, and reads UNDEFINED, under a temperature code.
        /// </summary>
        public byte display_units = 0;   
        /// <summary>
        /// Position in LogBuffer_Items; 0xFF is the starting value.
        /// </summary>
        public byte reference_idx = 0xFF;
        public int previous_idx = 9999;
        /// <summary>
        /// The limit defaults span the whole Int16 range, -32768 to 32767.
        /// Get_Base_Value_from_Display clamps converted input to the same bounds.
        /// </summary>
        public short limit_low  = -32768;
        public short limit_high = 32767;
        /// <summary>
        /// Chart values start at -1000, 0 and 1000 in stored units, so their displayed size depends
        /// on the scale: 1000 is "100.0" under COUNT x 0.1 but "1000" under COUNT x 1.
        /// </summary>
        public short gauge_low = -1000;
        public short gauge_mid  = 0;
        public short gauge_high = 1000;
        /// <summary>
        /// Bounds in stored units, shown through REVIEW_MIN and REVIEW_MAX and editable through
        /// Edit_Value.
        /// </summary>
        public short review_min = -1000;
        public short review_max = 1000;
        /// <summary>
        /// Index into types. SOURCE reads it and Edit_Label tests it to decide whether the label
        /// may be edited.
        /// </summary>
        public byte type = 0x00;
        public byte type_list_index = 0;

        /// <summary>
        /// Ordered table behind SOURCE, where the position is the stored type code. Under this
        /// table 3 and 4 read CAN1 and CAN2, and 8 reads INTERN.
        /// </summary>
        String[] types = new String[] { "UNDEFINED",
                                        "ANALOG",
                                        "AUX",
                                        "CAN1",
                                        "CAN2",
                                        "RS232",
                                        "DIGITAL",
                                        "FREQ",
                                        "INTERN",
                                        "MATH",
                                        "ALARM" };

        /// <summary>
        /// Every construction replaces the calling thread's culture with a copy whose decimal
        /// separator is a period. Later ToString calls on that thread with patterns such as "0.00"
        /// then print 1.25, not 1,25. The clone is needed because the object returned by
        /// CurrentCulture may be read-only, and writing to it directly would throw
        /// InvalidOperationException. The change outlives the instance. Static formatters run on a
        /// thread where no instance was ever created use that thread's culture as it stands.
        /// </summary>
        public Data_Item()
        {
            var currentCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            currentCulture.NumberFormat.NumberDecimalSeparator = ".";
            // Replacing CurrentCulture affects all culture-sensitive formatting and parsing on
            // this thread, not only this class. Settings other than the decimal separator, such as
            // group separators, keep the values of the culture that was copied.
            System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
        }


        // ##############  CHANNEL ENABLED STATUS  ###########################################################################################################################################3

        public string Enabled_Status()
        {
            // Only 0 reads NO; 1, 2 and 255 all read YES.
            if (enabled == 0)
            {
                return "NO";
            }
            else
            {
                return "YES";
            }
        }

        // ################  FORMAT CONTROL AND STRING HANDLING ##############################################################################################################################

        public String Display_Units_and_Format_Combined_String(int base_units)
        {
            // Builds one comma-separated list of display choices per quantity. The position of
            // each entry is the display_units code that the formatting and conversion switches
            // take as their second key. Several internal codes share one list, so display_units
            // keeps its position when the stored scale changes within a quantity: codes 10, 11 and
            // 12 all give the same nine pressure choices. Codes outside 0 to 49 after the fold,
            // negatives included, leave the string empty.
            string combined_options = "";

            // The fold happens once, so 113 works as 13, while 213 becomes 113 and matches none of
            // the ranges below.
            if(base_units >= 100)
            {
                base_units -= 100;
            }

            // The four COUNT scales share patterns with 0 to 3 decimals. Display 2 is "0.00"
            // whichever of the four scales is stored.
            if (base_units >= 0 && base_units <= 3)
            {
                combined_options = "0,0.0,0.00,0.000";
            }
            else if (base_units >= 4 && base_units <= 5)
            {
                combined_options = "0 RPM,0 x100 RPM,0.0 x1000 RPM";
            }
            else if (base_units >= 6 && base_units <= 7)
            {
                combined_options = "0 Hz,0.0 Hz,0.0 kHz, 0.00 kHz";
            }
            else if (base_units >= 8 && base_units <= 9)
            {
                combined_options = "0 %, 0.0%";
            }
            else if (base_units >= 10 && base_units <= 12)
            {
                // Nine choices, so display codes 0 to 8 are valid for codes 10 to 12. The
                // formatter prints bar for 0 to 3, kPa for 4 and 5, mbar for 6, and psi for 7 and
                // 8.
                combined_options = "0 bar,0.0 bar,0.00 bar,0.000 bar,0 kPa,0.0 kPa,0 mbar,0 psi,0.0 psi";
            }
            else if (base_units >= 13 && base_units <= 14)
            {
                combined_options = "0 deg C,0.0 deg C,0 deg F,0.0 deg F";
            }
            else if (base_units == 15)
            {
                // Five entries. Choices 2 to 4 are air-fuel ratios that the formatter derives from
                // lambda by a fixed factor each.
                combined_options = "0.00 lambda,0.000 lambda,0.0 AFR GASOLINE,0.0 AFR ETHANOL,0.0 AFR METHANOL";
            }
            else if (base_units >= 16 && base_units <= 17)
            {
                combined_options = "0 kph,0.0 kph,0.0 m/s,0 mph,0.0 mph";
            }
            else if (base_units >= 18 && base_units <= 20)
            {
                combined_options = "0 km,0.0 km,0.000 km,0 m,0.001 m,0 mm,0 mi,0.0 mi,0 ft,0 in,0.00 in";
            }
            else if (base_units >= 21 && base_units <= 22)
            {
                // Codes 21 and 22 offer three choices, the third being the micro-degree pattern.
                // Code 23 gets only that pattern, so display_units 0 is the only valid index for
                // it.
                combined_options = "0 deg,0.0 deg,0.000001 deg";
            }
            else if (base_units == 23)
            {
                combined_options = "0.000001 deg";
            }
            else if (base_units >= 24 && base_units <= 25)
            {
                combined_options = "0 V,0.0 V,0.00 V,0 mV";
            }
            else if (base_units == 26)
            {
                combined_options = "0 A,0.0 A,0.00 A,0 mA";
            }
            else if (base_units >= 27 && base_units <= 31)
            {
                // Seven time choices, indexes 0 to 6, shared by all five stored time scales from
                // 27 to 31.
                combined_options = "00:00:00 h:m:s,00:00.00 m:s,0 s,0.0 s,0.00 s,0.0 ms,0 us";
            }
            else if (base_units == 32)
            {
                combined_options = "0.00 g,0 mg";
            }
            else if (base_units == 33)
            {
                combined_options = "0.0 %/sec";
            }
            else if (base_units == 34)
            {
                combined_options = "0.0 deg/sec";
            }
            else if (base_units >= 35 && base_units <= 36)
            {
                // Position 0 is kg/hr even though both stored scales are grams per second, so the
                // formatter multiplies by 3.6 for that choice.
                combined_options = "0.0 kg/hr,0 g/sec,0.0 g/sec,0.0 lb/hr,0.0 oz/sec";
            }
            else if (base_units >= 37 && base_units <= 40)
            {
                combined_options = "0.0 l/sec,0 l/hr,0.0 l/hr,0 cc/min";
            }
            else if (base_units == 41)
            {
                combined_options = "0.0 l/100 km,0.0 mpg";
            }   
            else if (base_units >= 42 && base_units <= 43)
            {
                combined_options = "0 l,0.0 l,0.0 cbft,0 cbin";
            }
            else if (base_units == 44)
            {
                combined_options = "0.0 Nm,0.0 ft-lb";
            }
            else if (base_units == 45)
            {
                combined_options = "0.0 kW,0.0 Hp";
            }
            else if (base_units >= 46 && base_units <= 48)
            {
                // The three bitfield codes share decimal, hexadecimal and binary views in that
                // order. These match the bases that the formatter hands to Convert.ToString.
                combined_options = "Decimal,Hexadecimal,Binary";
            }
            else if (base_units == 49)
            {
                // FLAG / STATUS has a single choice. Get_Real_Value_without_Units has no case for
                // 49, so values of such a channel format as ERROR there.
                combined_options = "BOOL";
            }


            // An empty result still splits into one empty entry. A caller that indexes position 0
            // of it receives an empty string, not UNDEFINED.
            return combined_options;
        }

        public String Display_Units_String(int base_units)
        {
            // Gives bare unit names per quantity, using the same fold and the same quantity ranges
            // as the combined list, except that 21 to 23 share one list here. The COUNT group
            // yields four single spaces, so splitting it gives blank names rather than empty ones.
            string unit_names = "";

            if (base_units >= 100)
            {
                base_units -= 100;
            }

            if (base_units >= 0 && base_units <= 3)
            {
                unit_names = " , , , ";
            }
            else if (base_units >= 4 && base_units <= 5)
            {
                unit_names = "RPM,x100 RPM,x1000 RPM";
            }
            else if (base_units >= 6 && base_units <= 7)
            {
                unit_names = "Hz,Hz,kHz,kHz";
            }
            else if (base_units >= 8 && base_units <= 9)
            {
                unit_names = "%,%";
            }
            else if (base_units >= 10 && base_units <= 12)
            {
                unit_names = "kPa,kPa,bar,bar,bar,bar,mbar,psi,psi";
            }
            else if (base_units >= 13 && base_units <= 14)
            {
                unit_names = "deg C,deg C,deg F,deg F";
            }
            else if (base_units == 15)
            {
                unit_names = "lambda,lambda,AFR GASOLINE,AFR ETHANOL,AFR METHANOL";
            }
            else if (base_units >= 16 && base_units <= 17)
            {
                unit_names = "kph,kph,m/s,mph,mph";
            }
            else if (base_units >= 18 && base_units <= 20)
            {
                unit_names = "km,km,km,m,m,mm,mi,mi,ft,in,in";
            }
            else if (base_units >= 21 && base_units <= 23)
            {
                unit_names = "deg,deg,deg";
            }
            else if (base_units >= 24 && base_units <= 25)
            {
                unit_names = "V,V,V,mV";
            }
            else if (base_units == 26)
            {
                unit_names = "A,A,A,mA";
            }
            else if (base_units >= 27 && base_units <= 31)
            {
                unit_names = "h:m:s,m:s,s,s,s,ms,us";
            }
            else if (base_units == 32)
            {
                unit_names = "g,mg";
            }
            else if (base_units == 33)
            {
                unit_names = "%/sec";
            }
            else if (base_units == 34)
            {
                unit_names = "deg/sec";
            }
            else if (base_units >= 35 && base_units <= 36)
            {
                unit_names = "kg/hr,g/sec,g/sec,lb/hr,oz/sec";
            }
            else if (base_units >= 37 && base_units <= 40)
            {
                unit_names = "lit/sec,lit/hr,lit/hr,cc/min";
            }
            else if (base_units == 41)
            {
                unit_names = "lt/100 km,mpg";
            }
            else if (base_units >= 42 && base_units <= 43)
            {
                unit_names = "lit,lit,cbft,cbin";
            }
            else if (base_units == 44)
            {
                unit_names = "Nm,ft-lb";
            }
            else if (base_units == 45)
            {
                unit_names = "kW,Hp";
            }
            else if (base_units >= 46 && base_units <= 48)
            {
                unit_names = "Binary,Decimal,Hexadecimal";
            }
            else if (base_units == 49)
            {
                unit_names = "BOOL";
            }


            // Empty for codes outside 0 to 49 after the fold, including negatives.
            return unit_names;
        }

        public String Display_Units_and_Format(int base_units, int output_units)
        {
            // Picks one entry from the combined list. Internal 10 with output 7 splits "0 bar,…,0
            // psi,0.0 psi" and returns "0 psi". A negative or too-large output_units gives
            // UNDEFINED. An unknown base code with output 0 returns an empty string instead,
            // because the empty list splits into one empty part.
            string combined_options;

            // Display_Units_and_Format_Combined_String folds again, so a code from 200 to 299 is
            // reduced twice on this path: 213 becomes 113 here and then 13 inside.
            if(base_units >= 100)
            {
                base_units -= 100;
            }

            combined_options = Display_Units_and_Format_Combined_String(base_units);

            var parts = combined_options.Split(',');

            // Uses the count of split parts, so the valid range follows the size of each
            // quantity's list, for example 0 to 8 for pressure and 0 to 1 for position.
            if (output_units >= 0 && output_units < parts.Count())
            {      
                return parts[output_units];
            }
            else
            {
                return "UNDEFINED";
            }
        }

        public String Get_Internal_Units(int units)
        {
            // Folds once, then checks the bounds against the 50 names. Codes 0 to 49 and 100 to
            // 149 give a name; everything else, negatives included, gives UNDEFINED.
            if (units >= 100)
            {
                units -= 100;
            }

            if (units >= 0 && units < internal_units_options.Count())
            {
                return internal_units_options[units];
            }
            else
            {
                return "UNDEFINED";
            }
        }

        public String Get_Function(int _function)
        {
            // The index is checked against the list's current Count on every call, so an empty or
            // shorter list gives UNDEFINED. An entry with no comma comes back whole, because Split
            // then returns a single part.
            if (_function >= 0 && _function < Channel_Functions.Count)
            {
                 var split = Channel_Functions[_function].Split(',');    // split function into name and format string
                 return split[0];
            }
            else
            {
                return "UNDEFINED";
            }
        }

        String Get_Flag_Reference_Bitfield()
        {
            // Returns an empty string, not UNDEFINED, when the channel is not FLAG / STATUS or the
            // index is past the end of LogBuffer_Items.
            String description = "";

            // The test is on internal_units being exactly 49, so a stored 149 is not folded here
            // and yields empty text. reference_idx is a byte and cannot be negative, so only the
            // upper bound needs checking.
            if (internal_units == 49 && reference_idx < LogBuffer_Items.Count)
            {
                description = LogBuffer_Items[reference_idx];
            }

          return description;
            
        }

        public static double Get_Display_Value_from_Base(int data, int base_units, int display_units)
        {
            return 0.0;
        }

        public static Int16 Get_Base_Value_from_Display(double data, int base_units, int display_units)
        {
            // Reverses the display conversion. data is a number in the units chosen by
            // display_units, and the result is the Int16 that a channel stores for the internal
            // code base_units. Each case multiplies by the factor between display and stored
            // units. The value is then clamped to -32768..32767 and truncated toward zero by the
            // cast. A units pair with no matching case leaves temp at 0, so the method returns 0
            // for it.
            double temp = 0.0;

            // Only one fold is applied, so 213 stays 113, matches no case and returns 0.
            if (base_units >= 100)
            {
                base_units -= 100;
            }

            switch (base_units)
            {
                // Every COUNT display choice only changes the decimals, so each COUNT scale
                // applies one factor whatever the display code. Under COUNT x 1 a typed 12.7 is
                // kept as is and the final cast stores 12.
                case 0: // COUNT x 1

                    switch (display_units)
                    {
                        case 0:
                            temp = data;
                            break;
                        case 1:
                            temp = data;
                            break;
                        case 2:
                            temp = data;
                            break;
                        case 3:
                            temp = data;
                            break;
                    }

                    break;

                // Stored in tenths: a typed 12.3 becomes 123 for any of the four display codes.
                case 1: // COUNT x 0.1

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 10.0;
                            break;
                        case 1:
                            temp = data * 10.0;
                            break;
                        case 2:
                            temp = data * 10.0; ;
                            break;
                        case 3:
                            temp = data * 10.0; ;
                            break;
                    }

                    break;

                case 2: // COUNT x 0.01

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 100.0;
                            break;
                        case 1:
                            temp = data * 100.0;
                            break;
                        case 2:
                            temp = data * 100.0;
                            break;
                        case 3:
                            temp = data * 100.0;
                            break;
                    }

                    break;

                // Stored in thousandths: a typed 1.5 becomes 1500, while 40 becomes 40000, which
                // the final clamp cuts to 32767.
                case 3: // COUNT x 0.001

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 1000.0;
                            break;
                        case 1:
                            temp = data * 1000.0;
                            break;
                        case 2:
                            temp = data * 1000.0;
                            break;
                        case 3:
                            temp = data * 1000.0;
                            break;
                    }

                    break;

                // Display 0 is plain rpm, so a typed 6500 becomes 6500 × 0.01 = 65. Display 2 is
                // in thousands, so a typed 6.5 becomes 6.5 × 10 = 65 as well.
                case 4: // RPM x 100

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 0.01;
                            break;
                        case 1:
                            temp = data * 1.0;
                            break;
                        case 2:
                            temp = data * 10.0;
                            break;
                    }

                    break;

                // Stored in plain rpm. A typed 65 on display 1 becomes 6500, and a typed 6.5 on
                // display 2 also becomes 6500.
                case 5: // RPM x 1

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 1.0;
                            break;
                        case 1:
                            temp = data * 100.0;
                            break;
                        case 2:
                            temp = data * 1000.0;
                            break;
                    }

                    break;

                // Displays 2 and 3 are in kHz. A typed 1.5 stores 1500 here and 15000 under the
                // 0.1 Hz scale below.
                case 6: // FREQUENCY x 1Hz

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 1.0;
                            break;
                        case 1:
                            temp = data * 1.0;
                            break;
                        case 2:
                            temp = data * 1000.0;
                            break;
                        case 3:
                            temp = data * 1000.0;
                            break;
                    }

                    break;

                case 7: // FREQUENCY x 0.1Hz

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 10.0;
                            break;
                        case 1:
                            temp = data * 10.0;
                            break;
                        case 2:
                            temp = data * 10000.0;
                            break;
                        case 3:
                            temp = data * 10000.0;
                            break;
                    }

                    break;

                case 8: // POSITION x 1%

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 1.0;
                            break;
                        case 1:
                            temp = data * 1.0;
                            break;
                    }

                    break;

                // Stored in tenths of a percent, so a typed 45.5 becomes 455 for either display
                // code.
                case 9: // POSITION x 0.1%

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 10.0;
                            break;
                        case 1:
                            temp = data * 10.0;
                            break;
                    }

                    break;

                // With a whole-bar stored scale, kPa and mbar inputs shrink. 250 kPa × 0.01 = 2.5,
                // which the cast truncates to 2. psi inputs use 0.0689476 bar per psi, so 30 psi
                // gives 2.068 and stores 2.
                case 10: // PRESSURE x 1bar

                    switch (display_units)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            temp = data * 1.0;
                            break;

                        case 4:
                        case 5:
                            temp = data * 0.01;
                            break;

                        case 6:                    
                            temp = data * 0.001;
                            break;

                        case 7:
                        case 8:
                            temp = data * 0.0689476;
                            break;
                    }

                    break;

                // A typed 2.5 bar becomes 250 kPa. 30 psi × 6.89476 = 206.84, which stores 206.
                case 11: // PRESSURE x 1kPa

                    switch (display_units)
                    {

                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            temp = data * 100.0;
                            break;

                        case 4:
                        case 5:
                            temp = data * 1.0;
                            break;

                        case 6:
                            temp = data * 0.1;
                            break;

                        case 7:
                        case 8:
                            temp = data * 6.89476;
                            break;
                    }

                    break;

                // Typed bar values are multiplied by 1000, so anything above 32.767 bar clamps to
                // 32767 mbar.
                case 12: // PRESSURE x 1mbar

                    switch (display_units)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            temp = data * 1000.0;
                            break;

                        case 4:
                        case 5:
                            temp = data * 10.0;
                            break;

                        case 6:
                            temp = data * 1.0;
                            break;

                        case 7:
                        case 8:
                            temp = data * 68.9476;
                            break;
                    }

                    break;

                // Fahrenheit inputs subtract 32 and then scale by 0.5556. A typed 212 gives 180 ×
                // 0.5556 = 100.008 and stores 100.
                case 13: // TEMPERATURE x 1degC

                    switch (display_units)
                    {
                        case 0:
                        case 1:
                            temp = data * 1.0;
                            break;

                        case 2:
                        case 3:
                            temp = (data - 32.0) * 0.5556;
                            break;
                    }

                    break;

                // Celsius is multiplied by 10. Fahrenheit uses 5.5556, ten times the factor above,
                // so a typed 77 gives 45 × 5.5556 = 250.0 and stores 250.
                case 14: // TEMPERATURE x 0.1degC

                    switch (display_units)
                    {
                        case 0:
                        case 1:
                            temp = data * 10.0;
                            break;

                        case 2:
                        case 3:
                            temp = (data - 32.0) * 5.5556;
                            break;
                    }

                    break;

                // Stored in thousandths of lambda, so a typed 0.85 gives 850. Ratio inputs
                // multiply by a per-fuel constant: on display 2, 14.7 × 68.03 = 1000.04 stores
                // 1000. That undoes the 0.0147 multiplier used when formatting display 2.
                case 15: // LAMBDA x 0.001eq

                    switch (display_units)
                    {
                        case 0:
                        case 1:
                            temp = data * 1000.0;
                            break;

                        case 2:
                            temp = data * 68.03;
                            break;

                        case 3:
                            temp = data * 155.04;
                            break;

                        case 4:
                            temp = data * 102.35;
                            break;
                    }

                    break;

                // m/s inputs use 3.6 and mph inputs 1.60934. A typed 60 mph gives 96.56 and stores
                // 96.
                case 16: // SPEED x 1kph

                    switch (display_units)
                    {
                        case 0:
                        case 1:
                            temp = data * 1.0;
                            break;

                        case 2:
                            temp = data * 3.6;
                            break;

                        case 3:
                        case 4:
                            temp = data * 1.60934;
                            break;

                    }

                    break;

                // The same factors times 10: 60 mph gives 965.6, which stores 965, or 96.5 kph.
                case 17: // SPEED x 0.1kph

                    switch (display_units)
                    {
                        case 0:
                        case 1:
                            temp = data * 10.0;
                            break;

                        case 2:
                            temp = data * 36.0;
                            break;

                        case 3:
                        case 4:
                            temp = data * 16.0934;
                            break;
                    }

                    break;

                // Displays 0 to 2 are already in km. The other factors turn smaller units into km,
                // so small inputs truncate hard: 5000 ft × 0.0003048 = 1.524 stores 1.
                case 18: // DISTANCE x 1km

                    switch (display_units)
                    {
                        case 0:
                        case 1:
                        case 2:
                            temp = data * 1.0;
                            break;

                        case 3:
                            temp = data * 0.001;
                            break;

                        case 4:
                        case 5:
                            temp = data * 0.000001;
                            break;

                        case 6:
                        case 7:
                            temp = data * 1.60934;
                            break;

                        case 8:
                            temp = data * 0.0003048;
                            break;

                        case 9:
                            temp = data * 0.0000254;
                            break;

                        case 10:
                            temp = data * 0.000000254;
                            break;
                    }

                    break;

                // Typed km are multiplied by 1000, so 32.8 km or more clamps to 32767. A typed 100
                // ft × 0.3048 = 30.48 stores 30.
                case 19: // DISTANCE x 1m
                    switch (display_units)
                    {
                        case 0:
                        case 1:
                        case 2:
                            temp = data * 1000.0;
                            break;

                        case 3:
                        case 4:
                            temp = data * 1.0;
                            break;

                        case 5:
                            temp = data * 0.001;
                            break;

                        case 6:
                        case 7:
                            temp = data * 1609.34;
                            break;

                        case 8:
                            temp = data * 0.3048;
                            break;

                        case 9:
                            temp = data * 0.0254;
                            break;

                        case 10:
                            temp = data * 0.000254;
                            break;
                    }

                    break;

                // Millimetre storage fills up quickly. Any km or mile input of 0.033 or more
                // exceeds 32767 after scaling and is clamped.
                case 20: // DISTANCE x 1mm
                    switch (display_units)
                    {
                        case 0:
                        case 1:
                        case 2:
                            temp = data * 1000000.0;
                            break;

                        case 3:
                        case 4:
                            temp = data * 1000.0;
                            break;

                        case 5:
                            temp = data * 1.0;
                            break;

                        case 6:
                        case 7:
                            temp = data * 1609340.0;
                            break;

                        case 8:
                            temp = data * 304.8;
                            break;

                        case 9:
                            temp = data * 25.4;
                            break;

                        case 10:
                            temp = data * 0.254;
                            break;
                    }
                    break;

                // All three display codes store whole degrees unchanged.
                case 21: // ANGLE x 1deg
                    switch (display_units)
                    {
                        case 0:
                        case 1:
                        case 2:
                            temp = data * 1.0;
                            break;
                    }

                    break;

                case 22: // ANGLE x 0.1deg
                    switch (display_units)
                    {
                        case 0:
                        case 1:
                        case 2:
                            temp = data * 10.0;
                            break;
                    }

                    break;

                case 23: // ANGLE x 0.000001deg
                    // The micro-degree unit has no display-index branches: typed degrees are
                    // stored in millionths.
                    temp = data * 1000000.0;
                    break;

                // Volts are multiplied by 100, so 12.6 V stores 1260. Display 3 takes millivolts
                // and multiplies by 0.1, so 12600 mV also stores 1260.
                case 24: // VOLTAGE x 0.01V
                    switch (display_units)
                    {
                        case 0:
                        case 1:
                        case 2:
                            temp = data * 100.0;
                            break;

                        case 3:
                            temp = data * 0.1;
                            break;
                    }

                    break;

                // Volts are multiplied by 1000, so inputs above 32.767 V clamp to 32767.
                case 25: // VOLTAGE x 1mV
                    switch (display_units)
                    {
                        case 0:
                        case 1:
                        case 2:
                            temp = data * 1000.0;
                            break;

                        case 3:
                            temp = data * 1.0;
                            break;
                    }

                    break;

                // Amps are multiplied by 100, so 1.5 A stores 150. Display 3 takes milliamps and
                // multiplies by 0.1, so 1500 mA also stores 150.
                case 26: // CURRENT x 0.01A
                    switch (display_units)
                    {
                        case 0:
                        case 1:
                        case 2:
                            temp = data * 100.0;
                            break;

                        case 3:
                            temp = data * 0.1;
                            break;
                    }

                    break;

                // Display 0 has no assignment, so it always stores 0. Displays 1 to 3 divide by
                // 60, so 150 becomes 2.5 and stores 2. Displays 4 and 5 divide by 60000 and
                // 60000000.
                case 27: // TIME x 1min

                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            temp = data * 1.0 / 60.0;
                            break;

                        case 2:
                            temp = data * 1.0 / 60.0;
                            break;

                        case 3:
                            temp = data * 1.0 / 60.0;
                            break;

                        case 4:
                            temp = data * 1.0 / 60000.0;
                            break;

                        case 5:
                            temp = data * 1.0 / 60000000.0;
                            break;
                    }

                    break;

                // Displays 1 to 3 store the number unchanged. Display 4 multiplies by 0.001 and
                // display 5 by 0.000001, so 2500 on display 4 stores 2.
                case 28: // TIME x 1sec

                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            temp = data * 1.0;
                            break;

                        case 2:
                            temp = data * 1.0;
                            break;

                        case 3:
                            temp = data * 1.0;
                            break;

                        case 4:
                            temp = data * 0.001;
                            break;

                        case 5:
                            temp = data * 0.000001;
                            break;
                    }

                    break;

                // Displays 1 to 3 multiply by 100, so 1.25 stores 125. Display 4 multiplies by
                // 0.1, so 250 stores 25.
                case 29: // TIME x 10ms
                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            temp = data * 100.0;
                            break;

                        case 2:
                            temp = data * 100.0;
                            break;

                        case 3:
                            temp = data * 100.0;
                            break;

                        case 4:
                            temp = data * 0.1;
                            break;

                        case 5:
                            temp = data * 0.0001;
                            break;
                    }

                    break;

                // Displays 1 to 3 multiply by 10000, so any input above 3.2767 clamps to 32767.
                case 30: // TIME x 0.1ms

                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            temp = data * 10000.0;
                            break;

                        case 2:
                            temp = data * 10000.0;
                            break;

                        case 3:
                            temp = data * 10000.0;
                            break;

                        case 4:
                            temp = data * 10.0;
                            break;

                        case 5:
                            temp = data * 0.01;
                            break;
                    }
                    break;

                // Displays 1 to 3 multiply by 1000000, so inputs of 0.033 or more clamp. Display 5
                // stores the number unchanged.
                case 31: // TIME x 1us

                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            temp = data * 1000000.0;
                            break;

                        case 2:
                            temp = data * 1000000.0;
                            break;

                        case 3:
                            temp = data * 1000000.0;
                            break;

                        case 4:
                            temp = data * 1000.0;
                            break;
                        case 5:
                            temp = data * 1.0;
                            break;
                    }

                    break;

                // Display 0 is in g, so 1.25 stores 1250. Display 1 is already in mg and is stored
                // as typed.
                case 32: // GFORCE x 1mg

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 1000.0;
                            break;

                        case 1:
                            temp = data * 1.0;
                            break;
                    }

                    break;

                // No display switch here: every display code multiplies by 10, so a typed 2.5
                // stores 25. The angle rate below works the same way.
                case 33: // PERCENT RATE x 0.1%/sec

                    temp = data * 10.0;
                    break;

                case 34: // ANGLE RATE x 0.1deg/sec

                    temp = data * 10.0;
                    break;

                // Display 0 is kg per hour: 36 × 0.27778 = 10.0 stores 10. Display 3 multiplies by
                // 0.126 and display 4 by 28.349.
                case 35: // FLOW MASS x 1g/sec

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 0.27778;
                            break;

                        case 1:
                            temp = data * 1.0;
                            break;

                        case 2:
                            temp = data * 1.0;
                            break;

                        case 3:
                            temp = data * 0.126;
                            break;

                        case 4:
                            temp = data * 28.349;
                            break;
                    }

                    break;


                // Ten times the factors above, so 36 kg/hr gives 100.0 and stores 100.
                case 36: // FLOW MASS x 0.1g/sec

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 2.7778;
                            break;

                        case 1:
                            temp = data * 10.0;
                            break;

                        case 2:
                            temp = data * 10.0;
                            break;

                        case 3:
                            temp = data * 1.26;
                            break;

                        case 4:
                            temp = data * 283.49;
                            break;
                    }

                    break;

                // The hour-based displays divide by 3600 and display 3 divides by 60000. A typed
                // 1800 l/hr therefore becomes 0.5 and stores 0.
                case 37: // FLOW VOLUME x 1lit/sec

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 1.0;
                            break;

                        case 1:
                            temp = data * 1.0 / 3600.0;
                            break;

                        case 2:
                            temp = data * 1.0 / 3600.0;
                            break;

                        case 3:
                            temp = data * 1.0 / 60000.0;
                            break;
                    }

                    break;


                // Display 0 multiplies by 3600, so 2 l/sec stores 7200. Display 3 multiplies by
                // 0.06, so 500 cc/min stores 30.
                case 38: // FLOW VOLUME x 1lit/hr

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 3600.0;
                            break;

                        case 1:
                            temp = data * 1.0;
                            break;

                        case 2:
                            temp = data * 1.0;
                            break;

                        case 3:
                            temp = data * 0.06;
                            break;
                    }

                    break;

                // Display 0 multiplies by 36000, so inputs above about 0.91 l/sec clamp.
                case 39: // FLOW VOLUME x 0.1l/hr

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 36000.0;
                            break;

                        case 1:
                            temp = data * 10.0;
                            break;

                        case 2:
                            temp = data * 10.0;
                            break;

                        case 3:
                            temp = data * 0.6;
                            break;
                    }

                    break;

                // Display 0 multiplies by 60000 and the hour displays by 16.667. A typed 3 l/hr
                // gives 50.0 and stores 50.
                case 40: // FLOW VOLUME x 1cc/min

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 60000.0;
                            break;

                        case 1:
                            temp = data * 16.667;
                            break;

                        case 2:
                            temp = data * 16.667;
                            break;

                        case 3:
                            temp = data * 1.0;
                            break;
                    }

                    break;


                // Display 0 multiplies by 10, so a typed 8.0 stores 80. Display 1 divides a
                // constant by the input instead: a typed 29.4 gives 2352.14 / 29.4 ≈ 80.005, which
                // stores 80.
                case 41: // CONSUMPTION x 0.1l/100km

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 10.0;
                            break;

                        case 1:
                            // Guards the division. A zero input leaves temp at 0; dividing would
                            // give infinity, which the clamp below would turn into 32767.
                            if (data != 0.0)
                            {
                                temp = 2352.14 / data;
                            }
                            break;
                    }

                    break;

                // Cubic feet are multiplied by 28.317 and cubic inches by 0.016387. A typed 2 cbft
                // gives 56.634 and stores 56.
                case 42: // VOLUME x 1lit

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 1.0;
                            break;

                        case 1:
                            temp = data * 1.0;
                            break;

                        case 2:
                            temp = data * 28.317;
                            break;

                        case 3:
                            temp = data * 0.016387;
                            break;
                    }

                    break;

                // Ten times those factors, so 100 cbin × 0.16387 = 16.387 stores 16.
                case 43: // VOLUME x 0.1lt

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 10.0;
                            break;

                        case 1:
                            temp = data * 10.0;
                            break;

                        case 2:
                            temp = data * 283.17;
                            break;

                        case 3:
                            temp = data * 0.16387;
                            break;
                    }

                    break;

                // ft-lb inputs × 13.558 give tenths of Nm, so 100 ft-lb stores 1355.
                case 44: // TORQUE x 0.1Nm

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 10.0;
                            break;

                        case 1:
                            temp = data * 13.558;
                            break;
                    }

                    break;

                // hp inputs × 7.35 give tenths of kW, so 100 hp stores 735.
                case 45: // POWER x 0.1kW

                    switch (display_units)
                    {
                        case 0:
                            temp = data * 10.0;
                            break;

                        case 1:
                            temp = data * 7.35;
                            break;
                    }

                    break;

                case 46: // STATUS BITFIELD

                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            break;

                        case 2:
                            break;
                    }

                    break;

                case 47: // DIAGNOSTIC BITFIELD

                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            break;

                        case 2:
                            break;
                    }

                    break;

                case 48: // WARNING BITFIELD

                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            break;

                        case 2:
                            break;
                    }

                    break;
            }

            // The clamp runs before the cast because converting an out-of-range double to Int16
            // gives an unspecified value. With the clamp, 40000 becomes 32767 and -40000 becomes
            // -32768.
            if (temp < Int16.MinValue)
            {
                temp = Int16.MinValue;
            }
            else if (temp > Int16.MaxValue)
            {
                temp = Int16.MaxValue;
            }

            // The cast truncates toward zero, so 2.9 stores 2 and -2.9 stores -2.
            return (Int16)temp;
        }


        public static String Get_Base_Value_with_Units(int data, int base_units)
        {
            String value = "";

            if (base_units >= 100)
            {
                base_units -= 100;
            }

            return value;
        }


        public static String Get_Real_Value_without_Units(Int64 value, int base_units, int display_units)
        {
            // ERROR comes back for any units pair without a branch. That covers an unknown base
            // code, a display code past the quantity's cases, display 0 of the time scales, FLAG /
            // STATUS (49), and the mpg choice with a zero value.
            String data = "ERROR";

            // The Int64 is widened to double once, so every factor below is a floating multiply.
            // The custom format strings then round to the digits shown: 1234 under COUNT x 0.01
            // with display 1 is 12.34 and prints "12.3".
            double temp = value;

            // The switch keys on the folded code, so 113 formats exactly like 13.
            if(base_units >= 100)
            {
                base_units -= 100;
            }
          
            switch (base_units)
            {
                // The display code is only the number of decimals. 1234 under COUNT x 0.1 reads
                // "123", "123.4", "123.40" or "123.400" for displays 0 to 3.
                case 0: // COUNT x 1

                    switch (display_units)
                    {
                        case 0:
                            data = temp.ToString("0");
                            break;
                        case 1:
                            data = temp.ToString("0.0");
                            break;
                        case 2:
                            data = temp.ToString("0.00");
                            break;
                        case 3:
                            data = temp.ToString("0.000");
                            break;
                    }

                    break;

                case 1: // COUNT x 0.1

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.1).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.1).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.1).ToString("0.00");
                            break;
                        case 3:
                            data = (temp * 0.1).ToString("0.000");
                            break;
                    }

                    break;

                case 2: // COUNT x 0.01

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.01).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.01).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.01).ToString("0.00");
                            break;
                        case 3:
                            data = (temp * 0.01).ToString("0.000");
                            break;
                    }

                    break;

                case 3: // COUNT x 0.001

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.001).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.001).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.001).ToString("0.00");
                            break;
                        case 3:
                            data = (temp * 0.001).ToString("0.000");
                            break;
                    }

                    break;

                // Stored in hundreds of rpm: 65 reads "6500" on display 0, "65" on display 1 and
                // "6.5" on display 2.
                case 4: // RPM x 100

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 100.0).ToString("0");
                            break;
                        case 1:
                            data = (temp).ToString("0");
                            break;
                        case 2:
                            data = (temp * 0.1).ToString("0.0");
                            break;
                    }

                    break;

                // Stored in plain rpm: 6500 reads "6500", "65" and "6.5" for displays 0 to 2.
                case 5: // RPM x 1

                    switch (display_units)
                    {
                        case 0:
                            data = (temp).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.01).ToString("0");
                            break;
                        case 2:
                            data = (temp * 0.001).ToString("0.0");
                            break;
                    }

                    break;

                // Displays 2 and 3 show kHz, so 1500 reads "1.5" and "1.50".
                case 6: // FREQUENCY x 1Hz

                    switch (display_units)
                    {
                        case 0:
                            data = (temp).ToString("0");
                            break;
                        case 1:
                            data = (temp).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.001).ToString("0.0");
                            break;
                        case 3:
                            data = (temp * 0.001).ToString("0.00");
                            break;
                    }

                    break;

                // Displays 0 and 1 both print one decimal, so 505 reads "50.5" either way. The kHz
                // displays multiply by 0.0001.
                case 7: // FREQUENCY x 0.1Hz

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.1).ToString("0.0");
                            break;
                        case 1:
                            data = (temp * 0.1).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.0001).ToString("0.0");
                            break;
                        case 3:
                            data = (temp * 0.0001).ToString("0.00");
                            break;
                    }

                    break;

                case 8: // POSITION x 1%

                    switch (display_units)
                    {
                        case 0:
                            data = (temp).ToString("0");
                            break;
                        case 1:
                            data = (temp).ToString("0.0");
                            break;
                    }

                    break;

                // Stored in tenths of a percent: 455 reads "46" on display 0, where rounding goes
                // up, and "45.5" on display 1.
                case 9: // POSITION x 0.1%

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.1).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.1).ToString("0.0");
                            break;
                    }

                    break;

                // Stored in whole bar: 2 reads "2" on display 0, "200" kPa on display 4, "2000"
                // mbar on display 6, and "29" psi on display 7 (2 × 14.5038 = 29.0).
                case 10: // PRESSURE x 1bar

                    switch (display_units)
                    {
                        case 0:
                            data = (temp).ToString("0");
                            break;
                        case 1:
                            data = (temp).ToString("0.0");
                            break;
                        case 2:
                            data = (temp).ToString("0.00");
                            break;
                        case 3:
                            data = (temp).ToString("0.000");
                            break;
                        case 4:
                            data = (temp * 100.0).ToString("0");
                            break;
                        case 5:
                            data = (temp * 100.0).ToString("0.0");
                            break;
                        case 6:
                            data = (temp * 1000.0).ToString("0");
                            break;
                        case 7:
                            data = (temp * 14.5038).ToString("0");
                            break;
                        case 8:
                            data = (temp * 14.5038).ToString("0.0");
                            break;
                    }

                    break;

                // Stored in kPa: 250 reads "2.50" bar on display 2, "2500" mbar on display 6, and
                // "36.3" psi on display 8.
                case 11: // PRESSURE x 1kPa

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.01).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.01).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.01).ToString("0.00");
                            break;
                        case 3:
                            data = (temp * 0.01).ToString("0.000");
                            break;
                        case 4:
                            data = (temp).ToString("0");
                            break;
                        case 5:
                            data = (temp).ToString("0.0");
                            break;
                        case 6:
                            data = (temp * 10.0).ToString("0");
                            break;
                        case 7:
                            data = (temp * 0.145038).ToString("0");
                            break;
                        case 8:
                            data = (temp * 0.145038).ToString("0.0");
                            break;
                    }

                    break;

                // Stored in mbar: 1013 reads "1.013" bar on display 3, "101" kPa on display 4, and
                // "14.7" psi on display 8.
                case 12: // PRESSURE x 1mbar

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.001).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.001).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.001).ToString("0.00");
                            break;
                        case 3:
                            data = (temp * 0.001).ToString("0.000");
                            break;
                        case 4:
                            data = (temp * 0.1).ToString("0");
                            break;
                        case 5:
                            data = (temp * 0.1).ToString("0.0");
                            break;
                        case 6:
                            data = (temp).ToString("0");
                            break;
                        case 7:
                            data = (temp * 0.0145038).ToString("0");
                            break;
                        case 8:
                            data = (temp * 0.0145038).ToString("0.0");
                            break;
                    }

                    break;

                // The Fahrenheit displays apply × 1.8 + 32, so a stored 100 reads "212".
                case 13: // TEMPERATURE x 1degC
                
                    switch (display_units)
                    {
                        case 0:
                            data = (temp).ToString("0");
                            break;
                        case 1:
                            data = (temp).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 1.8 + 32.0).ToString("0");
                            break;
                        case 3:
                            data = (temp * 1.8 + 32.0).ToString("0.0");
                            break;
                    }

                    break;

                // Stored in tenths of a degree: 250 reads "25" on display 0 and "77" on display 2,
                // since 250 × 0.18 + 32 = 77.
                case 14: // TEMPERATURE x 0.1degC

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.1).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.1).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.18 + 32.0).ToString("0");
                            break;
                        case 3:
                            data = (temp * 0.18 + 32.0).ToString("0.0");
                            break;
                    }

                    break;

                // Stored in thousandths: 1000 reads "1.00" on display 0 and "1.000" on display 1.
                // The ratio displays multiply by a fixed factor each, so 1000 reads "14.7" on
                // display 2 and 900 reads "13.2".
                case 15: // LAMBDA x 0.001eq

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.001).ToString("0.00");
                            break;
                        case 1:
                            data = (temp * 0.001).ToString("0.000");
                            break;
                        case 2:
                            data = (temp * 0.0147).ToString("0.0");
                            break;
                        case 3:
                            data = (temp * 0.00645).ToString("0.0");
                            break;
                        case 4:
                            data = (temp * 0.00977).ToString("0.0");
                            break;
                    }

                    break;

                // 100 reads "27.8" m/s on display 2, "62" mph on display 3, and "62.1" on display
                // 4.
                case 16: // SPEED x 1kph

                    switch (display_units)
                    {
                        case 0:
                            data = (temp).ToString("0");
                            break;
                        case 1:
                            data = (temp).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.277778).ToString("0.0");
                            break;
                        case 3:
                            data = (temp * 0.621371).ToString("0");
                            break;
                        case 4:
                            data = (temp * 0.621371).ToString("0.0");
                            break;
                    }

                    break;

                // Stored in tenths of kph: 1000 reads "100" on display 0, "27.8" m/s on display 2,
                // and "62.1" mph on display 4.
                case 17: // SPEED x 0.1kph

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.1).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.1).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.0277778).ToString("0.0");
                            break;
                        case 3:
                            data = (temp * 0.0621371).ToString("0");
                            break;
                        case 4:
                            data = (temp * 0.0621371).ToString("0.0");
                            break;
                    }

                    break;

                // Stored in whole km: 5 reads "5000" on display 3, "3" miles on display 6, and
                // "3.1" on display 7.
                case 18: // DISTANCE x 1km

                    switch (display_units)
                    {
                        case 0:
                            data = (temp).ToString("0");
                            break;
                        case 1:
                            data = (temp).ToString("0.0");
                            break;
                        case 2:
                            data = (temp).ToString("0.000");
                            break;
                        case 3:
                            data = (temp * 1000.0).ToString("0");
                            break;
                        case 4:
                            data = (temp * 1000000.0).ToString("0.000");
                            break;
                        case 5:
                            data = (temp * 1000000.0).ToString("0");
                            break;
                        case 6:
                            data = (temp * 0.621371).ToString("0");
                            break;
                        case 7:
                            data = (temp * 0.621371).ToString("0.0");
                            break;
                        case 8:
                            data = (temp * 3280.84).ToString("0");
                            break;
                        case 9:
                            data = (temp * 39370.1).ToString("0");
                            break;
                        case 10:
                            data = (temp * 3937010.0).ToString("0");
                            break;
                    }

                    break;

                // Stored in metres: 1500 reads "2" on display 0, where 1.5 rounds up, "1.500" on
                // display 2, and "4921" on display 8.
                case 19: // DISTANCE x 1m
                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.001).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.001).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.001).ToString("0.000");
                            break;
                        case 3:
                            data = (temp).ToString("0");
                            break;
                        case 4:
                            data = (temp * 1000.0).ToString("0.000");
                            break;
                        case 5:
                            data = (temp * 1000.0).ToString("0");
                            break;
                        case 6:
                            data = (temp * 0.000621371).ToString("0");
                            break;
                        case 7:
                            data = (temp * 0.000621371).ToString("0.0");
                            break;
                        case 8:
                            data = (temp * 3.28084).ToString("0");
                            break;
                        case 9:
                            data = (temp * 39.3701).ToString("0");
                            break;
                        case 10:
                            data = (temp * 39.3701).ToString("0");
                            break;
                    }

                    break;

                // Stored in millimetres: 2500 reads "2.500" on display 4 after × 0.001… no —
                // display 3 gives "3" from 2.5 rounding up, display 5 prints "2500" and display 8
                // gives "8" from 8.2.
                case 20: // DISTANCE x 1mm
                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.000001).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.000001).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.000001).ToString("0.000");
                            break;
                        case 3:
                            data = (temp * 0.001).ToString("0");
                            break;
                        case 4:
                            data = (temp).ToString("0.000");
                            break;
                        case 5:
                            data = (temp).ToString("0");
                            break;
                        case 6:
                            data = (temp * 0.000000621371).ToString("0");
                            break;
                        case 7:
                            data = (temp * 0.000000621371).ToString("0.0");
                            break;
                        case 8:
                            data = (temp * 0.00328084).ToString("0");
                            break;
                        case 9:
                            data = (temp * 0.0393701).ToString("0");
                            break;
                        case 10:
                            data = (temp * 0.0393701).ToString("0");
                            break;
                    }

                    break;

                // Stored in whole degrees: 45 reads "45", "45.0" or "45.000000".
                case 21: // ANGLE x 1deg
                    switch (display_units)
                    {
                        case 0:
                            data = (temp).ToString("0");
                            break;
                        case 1:
                            data = (temp).ToString("0.0");
                            break;
                        case 2:
                            data = (temp).ToString("0.000000");
                            break;
                    }

                    break;

                // Stored in tenths of a degree: 455 reads "46", "45.5" or "45.500000".
                case 22: // ANGLE x 0.1deg
                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.1).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.1).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.1).ToString("0.000000");
                            break;
                    }

                    break;

                // The display code is ignored here: 1234567 always reads "1.234567".
                case 23: // ANGLE x 0.000001deg
                    data = (temp * 0.000001).ToString("0.000000");
                    break;

                // Stored in hundredths of a volt: 1260 reads "12.60" on display 2 and "12600" on
                // display 3.
                case 24: // VOLTAGE x 0.01V
                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.01).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.01).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.01).ToString("0.00");
                            break;
                        case 3:
                            data = (temp * 10).ToString("0");
                            break;
                    }

                    break;

                // Stored in millivolts: 12600 reads "12.6" on display 1 and "12600" on display 3.
                case 25: // VOLTAGE x 1mV
                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.001).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.001).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.001).ToString("0.00");
                            break;
                        case 3:
                            data = (temp).ToString("0");
                            break;
                    }

                    break;

                // Stored in hundredths of an amp: 150 reads "1.50" on display 2 and "1500" on
                // display 3.
                case 26: // CURRENT x 0.01A
                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.01).ToString("0");
                            break;
                        case 1:
                            data = (temp * 0.01).ToString("0.0");
                            break;
                        case 2:
                            data = (temp * 0.01).ToString("0.00");
                            break;
                        case 3:
                            data = (temp * 10.0).ToString("0");
                            break;
                    }

                    break;

                // Display 0 assigns nothing and leaves ERROR. Display 1 appends ":00" to whole
                // minutes, so 5 reads "5:00", and display 2 reads "300".
                case 27: // TIME x 1min
                    
                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            data = temp.ToString("0") + ":00";
                            break;

                        case 2:
                            data = (temp * 60.0).ToString("0");
                            break;

                        case 3:
                            data = (temp * 60.0).ToString("0.0");
                            break;

                        case 4:
                            data = (temp * 60.0).ToString("0.00");
                            break;

                        case 5:
                            data = (temp * 60000.0).ToString("0.0");
                            break;

                        case 6:
                            data = (temp * 60000000.0).ToString("0");
                            break;
                    }

                    break;

                case 28: // TIME x 1sec

                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            // The value is split into whole minutes and remaining seconds by
                            // integer division and remainder, with no zero padding: 125 reads
                            // "2:5" and 1000 reads "16:40".
                            data = ((int)temp / 60).ToString("0") + ":" + ((int)temp % 60).ToString("0");
                            break;

                        case 2:
                            data = temp.ToString("0");
                            break;

                        case 3:
                            data = temp.ToString("0.0");
                            break;

                        case 4:
                            data = temp.ToString("0.00");
                            break;

                        case 5:
                            data = (temp * 1000.0).ToString("0.0");
                            break;

                        case 6:
                            data = (temp * 1000000.0).ToString("0");
                            break;
                    }

                    break;

                case 29: // TIME x 10ms
                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            // A minute is 6000 units here. 12345 gives 12345 / 6000 = 2 minutes
                            // and (12345 % 6000) / 100 = 3 seconds, printed "2:3", while display 2
                            // reads "123".
                            data = ((int)temp / 6000).ToString("0") + ":" + ((int)(temp % 6000) / 100).ToString("0");
                            break;

                        case 2:
                            data = (temp * 0.01).ToString("0");
                            break;

                        case 3:
                            data = (temp * 0.01).ToString("0.0");
                            break;

                        case 4:
                            data = (temp * 0.01).ToString("0.00");
                            break;

                        case 5:
                            data = (temp * 10.0).ToString("0.0");
                            break;

                        case 6:
                            data = (temp * 10000.0).ToString("0");
                            break;
                    }

                    break;

                case 30: // TIME x 0.1ms

                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            // A minute is 600000 units and a second 10000. A stored Int16 never
                            // reaches a full minute, so the largest field value, 32767, reads
                            // "0:3".
                            data = ((int)temp / 600000).ToString("0") + ":" + ((int)(temp % 600000) / 10000).ToString("0");
                            break;

                        case 2:
                            data = (temp * 0.0001).ToString("0");
                             break;

                        case 3:
                            data = (temp * 0.0001).ToString("0.0");
                            break;

                        case 4:
                            data = (temp * 0.0001).ToString("0.00");
                            break;

                        case 5:
                            data = (temp * 0.1).ToString("0.0");
                            break;

                        case 6:
                            data = (temp * 100.0).ToString("0");
                            break;
                    }

                    break;

                // Display 6 prints the raw count unchanged, and display 5 divides by 1000 with one
                // decimal, so 1500 reads "1.5".
                case 31: // TIME x 1us

                    switch (display_units)
                    {
                        case 0:
                            break;

                        case 1:
                            data = ((int)temp / 60000000).ToString("0") + ":" + ((int)(temp % 60000000) / 1000000).ToString("0");
                            break;

                        case 2:
                            data = (temp * 0.000001).ToString("0");
                            break;

                        case 3:
                            data = (temp * 0.000001).ToString("0.0");
                            break;

                        case 4:
                            data = (temp * 0.000001).ToString("0.00");
                            break;

                        case 5:
                            data = (temp * 0.001).ToString("0.0");
                            break;
                        case 6:
                            data = temp.ToString("0");
                            break;
                    }

                    break;

                // Stored in milli-g: 1250 reads "1.25" on display 0 and "1250" on display 1.
                case 32: // GFORCE x 1mg

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.001).ToString("0.00");
                            break;

                        case 1:
                            data = (temp).ToString("0");
                            break;
                    }

                    break;

                // The display code is ignored and the value prints with no decimals, so 26 reads
                // "3". The angle rate below behaves the same way.
                case 33: // PERCENT RATE x 0.1%/sec

                    data = (temp * 0.1).ToString("0");
                    break;

                case 34: // ANGLE RATE x 0.1deg/sec

                    data = (temp * 0.1).ToString("0");
                    break;

                // Display 0 multiplies by 3.6, so a stored 10 reads "36.0". Display 3 multiplies
                // by 7.93664, so 10 reads "79.4".
                case 35: // FLOW MASS x 1g/sec

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 3.6).ToString("0.0");
                            break;

                        case 1:
                            data = (temp).ToString("0");
                            break;

                        case 2:
                            data = (temp).ToString("0.0");
                            break;

                        case 3:
                            data = (temp * 7.93664).ToString("0.0");
                            break;

                        case 4:
                            data = (temp * 0.035274).ToString("0.0");
                            break;
                    }

                    break;


                // One tenth of the factors above, so 100 reads "36.0" on display 0 and "10" on
                // display 1.
                case 36: // FLOW MASS x 0.1g/sec

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.36).ToString("0.0");
                            break;

                        case 1:
                            data = (temp * 0.1).ToString("0");
                            break;

                        case 2:
                            data = (temp * 0.1).ToString("0.0");
                            break;

                        case 3:
                            data = (temp * 0.793664).ToString("0.0");
                            break;

                        case 4:
                            data = (temp * 0.0035274).ToString("0.0");
                            break;
                    }

                    break;

                // 2 reads "7200" on display 1 and "120000" on display 3.
                case 37: // FLOW VOLUME x 1lit/sec

                    switch (display_units)
                    {
                        case 0:
                            data = (temp).ToString("0.0");
                            break;

                        case 1:
                            data = (temp * 3600).ToString("0");
                            break;

                        case 2:
                            data = (temp * 3600).ToString("0.0");
                            break;

                        case 3:
                            data = (temp * 60000).ToString("0");
                            break;
                    }

                    break;


                // Display 0 multiplies down, so 7200 reads "2.0". On display 3, 30 reads "500".
                case 38: // FLOW VOLUME x 1lit/hr

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.000277778).ToString("0.0");
                            break;

                        case 1:
                            data = (temp).ToString("0");
                            break;

                        case 2:
                            data = (temp).ToString("0.0");
                            break;

                        case 3:
                            data = (temp * 16.667).ToString("0");
                            break;
                    }

                    break;

                case 39: // FLOW VOLUME x 0.1l/hr

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.0000277778).ToString("0.0");
                            break;

                        case 1:
                            data = (temp * 0.1).ToString("0");
                            break;

                        case 2:
                            data = (temp * 0.1).ToString("0.0");
                            break;

                        case 3:
                            data = (temp * 1.6667).ToString("0");
                            break;
                    }

                    break;

                case 40: // FLOW VOLUME x 1cc/min

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.0000166667).ToString("0.0");
                            break;

                        case 1:
                            data = (temp * 0.06).ToString("0");
                            break;

                        case 2:
                            data = (temp * 0.06).ToString("0.0");
                            break;

                        case 3:
                            data = (temp).ToString("0");
                            break;
                    }

                    break;


                // Stored in tenths: 80 reads "8.0". Display 1 inverts the value, 235.214 / 8.0 =
                // 29.4, and reads "29.4".
                case 41: // CONSUMPTION x 0.1l/100km

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.1).ToString("0.0");
                            break;

                        case 1:
                            // A zero value skips the division, so the text stays ERROR rather than
                            // printing an infinity symbol.
                            if (temp != 0.0)
                            {
                                data = (235.214 / (temp * 0.1)).ToString("0.0");
                            }
                            break;
                    }

                    break;

                // 10 reads "0.4" on display 2 and "610" on display 3.
                case 42: // VOLUME x 1lit

                    switch (display_units)
                    {
                        case 0:
                            data = (temp).ToString("0");
                            break;

                        case 1:
                            data = (temp).ToString("0.0");
                            break;

                        case 2:
                            data = (temp * 0.0353147).ToString("0.0");
                            break;

                        case 3:
                            data = (temp * 61.0237).ToString("0");
                            break;
                    }

                    break;

                case 43: // VOLUME x 0.1lt

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.1).ToString("0");
                            break;

                        case 1:
                            data = (temp * 0.1).ToString("0.0");
                            break;

                        case 2:
                            data = (temp * 0.00353147).ToString("0.0");
                            break;

                        case 3:
                            data = (temp * 6.10237).ToString("0");
                            break;
                    }

                    break;

                // Stored in tenths of Nm: 1356 reads "135.6" on display 0 or "100.0" on display 1.
                case 44: // TORQUE x 0.1Nm

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.1).ToString("0.0");
                            break;

                        case 1:
                            data = (temp * 0.0737562149).ToString("0.0");
                            break;
                    }

                    break;

                // Stored in tenths of kW: 735 reads "73.5" on display 0 or "99.9" on display 1.
                case 45: // POWER x 0.1kW

                    switch (display_units)
                    {
                        case 0:
                            data = (temp * 0.1).ToString("0.0");
                            break;

                        case 1:
                            data = (temp * 0.1359622).ToString("0.0");
                            break;
                    }

                    break;

                // Hex and binary come from Convert.ToString on the int value, in lower case with
                // no prefix or padding, so 255 reads "ff" and 5 reads "101". A negative value
                // prints its 32-bit two's-complement form, so -1 reads "ffffffff".
                case 46: // STATUS BITFIELD

                    switch (display_units)
                    {
                        case 0:
                            data = temp.ToString("0");
                            break;

                        case 1:
                            data = Convert.ToString((int)temp, 16);
                            break;

                        case 2:
                            data = Convert.ToString((int)temp, 2);
                            break;
                    }

                    break;

                case 47: // DIAGNOSTIC BITFIELD

                    switch (display_units)
                    {
                        case 0:
                            data = temp.ToString("0");
                            break;

                        case 1:
                            data = Convert.ToString((int)temp, 16);
                            break;

                        case 2:
                            data = Convert.ToString((int)temp, 2);
                            break;
                    }

                    break;

                case 48: // WARNING BITFIELD

                    switch (display_units)
                    {
                        case 0:
                            data = temp.ToString("0");
                            break;

                        case 1:
                            data = Convert.ToString((int)temp, 16);
                            break;

                        case 2:
                            data = Convert.ToString((int)temp, 2);
                            break;
                    }

                    break;
            }


            return data;
        }


        public static String Get_Real_Value_with_Units(Int64 value, int base_units, int display_units)
        {
            // Formats the number first, then appends a space and a short unit chosen by a second
            // switch with the same two keys. For example, 1234 with base 5 and display 2 gives
            // "1.2" + " " + "x1000 rpm".
            String data = Get_Real_Value_without_Units(value, base_units, display_units);

            // The space is added before any unit is known. COUNT values and any pair without a
            // unit branch therefore end in a trailing blank.
            data += " ";

            String unit_text = "";

            // The formatter folded its own copy of base_units, so this fold is needed for the unit
            // switch to see the same code.
            if(base_units >= 100)
            {
                base_units -= 100;
            }
          
            switch (base_units)
            {
                // The COUNT scales carry no unit text, so for example 1234 reads "1234 ".
                case 0: // COUNT x 1

                    unit_text = "";
           
                    break;

                case 1: // COUNT x 0.1

                    unit_text = "";
                 
                    break;

                case 2: // COUNT x 0.01

                    unit_text = "";
             
                    break;

                case 3: // COUNT x 0.001

                    unit_text = "";
              
                    break;

                // The unit text names the multiplier of the shown number, so 65 with base 4 and
                // display 1 reads "65 x100 rpm".
                case 4: // RPM x 100

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "rpm";
                            break;
                        case 1:
                            unit_text = "x100 rpm";
                            break;
                        case 2:
                            unit_text = "x1000 rpm";
                            break;
                    }

                    break;

                case 5: // RPM x 1

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "rpm";
                            break;
                        case 1:
                            unit_text = "x100 rpm";
                            break;
                        case 2:
                            unit_text = "x1000 rpm";
                            break;
                    }

                    break;

                case 6: // FREQUENCY x 1Hz

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "Hz";
                            break;
                        case 1:
                            unit_text = "Hz";
                            break;
                        case 2:
                            unit_text = "kHz";
                            break;
                        case 3:
                            unit_text = "kHz";
                            break;
                    }

                    break;

                case 7: // FREQUENCY x 0.1Hz

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "Hz";
                            break;
                        case 1:
                            unit_text = "Hz";
                            break;
                        case 2:
                            unit_text = "kHz";
                            break;
                        case 3:
                            unit_text = "kHz";
                            break;
                    }

                    break;

                case 8: // POSITION x 1%

                    unit_text = "%";
                   
                    break;

                case 9: // POSITION x 0.1%

                    unit_text = "%";
               
                    break;

                // The pressure unit depends only on the display code, so all three stored scales
                // share one mapping: 0 to 3 give bar, 4 and 5 kPa, 6 mbar, and 7 and 8 psi.
                case 10: // PRESSURE x 1bar

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "bar";
                            break;
                        case 1:
                            unit_text = "bar";
                            break;
                        case 2:
                            unit_text = "bar";
                            break;
                        case 3:
                            unit_text = "bar";
                            break;
                        case 4:
                            unit_text = "kPa";
                            break;
                        case 5:
                            unit_text = "kPa";
                            break;
                        case 6:
                            unit_text = "mbar";
                            break;
                        case 7:
                            unit_text = "psi";
                            break;
                        case 8:
                            unit_text = "psi";
                            break;
                    }

                    break;

                case 11: // PRESSURE x 1kPa

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "bar";
                            break;
                        case 1:
                            unit_text = "bar";
                            break;
                        case 2:
                            unit_text = "bar";
                            break;
                        case 3:
                            unit_text = "bar";
                            break;
                        case 4:
                            unit_text = "kPa";
                            break;
                        case 5:
                            unit_text = "kPa";
                            break;
                        case 6:
                            unit_text = "mbar";
                            break;
                        case 7:
                            unit_text = "psi";
                            break;
                        case 8:
                            unit_text = "psi";
                            break;
                    }

                    break;

                case 12: // PRESSURE x 1mbar

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "bar";
                            break;
                        case 1:
                            unit_text = "bar";
                            break;
                        case 2:
                            unit_text = "bar";
                            break;
                        case 3:
                            unit_text = "bar";
                            break;
                        case 4:
                            unit_text = "kPa";
                            break;
                        case 5:
                            unit_text = "kPa";
                            break;
                        case 6:
                            unit_text = "mbar";
                            break;
                        case 7:
                            unit_text = "psi";
                            break;
                        case 8:
                            unit_text = "psi";
                            break;
                    }

                    break;

                case 13: // TEMPERATURE x 1degC

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "deg C";
                            break;
                        case 1:
                            unit_text = "deg C";
                            break;
                        case 2:
                            unit_text = "deg F";
                            break;
                        case 3:
                            unit_text = "deg F";
                            break;
                    }

                    break;

                case 14: // TEMPERATURE x 0.1degC

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "deg C";
                            break;
                        case 1:
                            unit_text = "deg C";
                            break;
                        case 2:
                            unit_text = "deg F";
                            break;
                        case 3:
                            unit_text = "deg F";
                            break;
                    }

                    break;

                // The lambda choices print "eq" and every ratio choice prints "afr", without
                // naming the fuel.
                case 15: // LAMBDA x 0.001eq

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "eq";
                            break;
                        case 1:
                            unit_text = "eq";
                            break;
                        case 2:
                            unit_text = "afr";
                            break;
                        case 3:
                            unit_text = "afr";
                            break;
                        case 4:
                            unit_text = "afr";
                            break;
                    }

                    break;

                case 16: // SPEED x 1kph

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "kph";
                            break;
                        case 1:
                            unit_text = "kph";
                            break;
                        case 2:
                            unit_text = "m/s";
                            break;
                        case 3:
                            unit_text = "mph";
                            break;
                        case 4:
                            unit_text = "mph";
                            break;
                    }

                    break;

                case 17: // SPEED x 0.1kph

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "kph";
                            break;
                        case 1:
                            unit_text = "kph";
                            break;
                        case 2:
                            unit_text = "m/s";
                            break;
                        case 3:
                            unit_text = "mph";
                            break;
                        case 4:
                            unit_text = "mph";
                            break;
                    }

                    break;

                case 18: // DISTANCE x 1km

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "km";
                            break;
                        case 1:
                            unit_text = "km";
                            break;
                        case 2:
                            unit_text = "km";
                            break;
                        case 3:
                            unit_text = "m";
                            break;
                        case 4:
                            unit_text = "m";
                            break;
                        case 5:
                            unit_text = "mm";
                            break;
                        case 6:
                            unit_text = "mi";
                            break;
                        case 7:
                            unit_text = "mi";
                            break;
                        case 8:
                            unit_text = "ft";
                            break;
                        case 9:
                            unit_text = "in";
                            break;
                        case 10:
                            unit_text = "in";
                            break;
                    }

                    break;

                case 19: // DISTANCE x 1m
                    switch (display_units)
                    {
                        case 0:
                            unit_text = "km";
                            break;
                        case 1:
                            unit_text = "km";
                            break;
                        case 2:
                            unit_text = "km";
                            break;
                        case 3:
                            unit_text = "m";
                            break;
                        case 4:
                            unit_text = "m";
                            break;
                        case 5:
                            unit_text = "mm";
                            break;
                        case 6:
                            unit_text = "mi";
                            break;
                        case 7:
                            unit_text = "mi";
                            break;
                        case 8:
                            unit_text = "ft";
                            break;
                        case 9:
                            unit_text = "in";
                            break;
                        case 10:
                            unit_text = "in";
                            break;
                    }

                    break;

                case 20: // DISTANCE x 1mm
                    switch (display_units)
                    {
                        case 0:
                            unit_text = "km";
                            break;
                        case 1:
                            unit_text = "km";
                            break;
                        case 2:
                            unit_text = "km";
                            break;
                        case 3:
                            unit_text = "m";
                            break;
                        case 4:
                            unit_text = "m";
                            break;
                        case 5:
                            unit_text = "mm";
                            break;
                        case 6:
                            unit_text = "mi";
                            break;
                        case 7:
                            unit_text = "mi";
                            break;
                        case 8:
                            unit_text = "ft";
                            break;
                        case 9:
                            unit_text = "in";
                            break;
                        case 10:
                            unit_text = "in";
                            break;
                    }

                    break;

                // The angle codes and the two rate codes use one unit for every display code.
                case 21: // ANGLE x 1deg
                    unit_text = "deg";
                    break;

                case 22: // ANGLE x 0.1deg
                    unit_text = "deg";
                    break;

                case 23: // ANGLE x 0.000001deg
                    unit_text = "deg";
                    break;

                case 24: // VOLTAGE x 0.01V
                    switch (display_units)
                    {
                        case 0:
                            unit_text = "V";
                            break;
                        case 1:
                            unit_text = "V";
                            break;
                        case 2:
                            unit_text = "V";
                            break;
                        case 3:
                            unit_text = "mV";
                            break;
                    }

                    break;

                case 25: // VOLTAGE x 1mV
                    switch (display_units)
                    {
                        case 0:
                            unit_text = "V";
                            break;
                        case 1:
                            unit_text = "V";
                            break;
                        case 2:
                            unit_text = "V";
                            break;
                        case 3:
                            unit_text = "mV";
                            break;
                    }

                    break;

                case 26: // CURRENT x 0.01A
                    switch (display_units)
                    {
                        case 0:
                            unit_text = "A";
                            break;
                        case 1:
                            unit_text = "A";
                            break;
                        case 2:
                            unit_text = "A";
                            break;
                        case 3:
                            unit_text = "mA";
                            break;
                    }

                    break;

                case 27: // TIME x 1min

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "m:s";
                            break;

                        case 1:
                            unit_text = "s";
                            break;

                        case 2:
                            unit_text = "s";
                            break;

                        case 3:
                            unit_text = "s";
                            break;

                        case 4:
                            unit_text = "ms";
                            break;

                        case 5:
                            unit_text = "us";
                            break;
                    }

                    break;

                case 28: // TIME x 1sec

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "m:s";
                            break;

                        case 1:
                            unit_text = "s";
                            break;

                        case 2:
                            unit_text = "s";
                            break;

                        case 3:
                            unit_text = "s";
                            break;

                        case 4:
                            unit_text = "ms";
                            break;

                        case 5:
                            unit_text = "us";
                            break;
                    }

                    break;

                case 29: // TIME x 10ms
                    switch (display_units)
                    {
                        case 0:
                            unit_text = "m:s";
                            break;

                        case 1:
                            unit_text = "s";
                            break;

                        case 2:
                            unit_text = "s";
                            break;

                        case 3:
                            unit_text = "s";
                            break;

                        case 4:
                            unit_text = "ms";
                            break;

                        case 5:
                            unit_text = "us";
                            break;
                    }

                    break;

                case 30: // TIME x 0.1ms

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "m:s";
                            break;

                        case 1:
                            unit_text = "s";
                            break;

                        case 2:
                            unit_text = "s";
                            break;

                        case 3:
                            unit_text = "s";
                            break;

                        case 4:
                            unit_text = "ms";
                            break;

                        case 5:
                            unit_text = "us";
                            break;
                    }

                    break;

                case 31: // TIME x 1us

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "m:s";
                            break;

                        case 1:
                            unit_text = "s";
                            break;

                        case 2:
                            unit_text = "s";
                            break;

                        case 3:
                            unit_text = "s";
                            break;

                        case 4:
                            unit_text = "ms";
                            break;

                        case 5:
                            unit_text = "us";
                            break;
                    }

                    break;

                case 32: // GFORCE x 1mg

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "g";
                            break;

                        case 1:
                            unit_text = "mg";
                            break;
                    }

                    break;

                case 33: // PERCENT RATE x 0.1%/sec

                    unit_text = "%/s";
                    break;

                case 34: // ANGLE RATE x 0.1deg/sec

                    unit_text = "deg/s";
                    break;

                case 35: // FLOW MASS x 1g/sec

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "kg/h";
                            break;

                        case 1:
                            unit_text = "g/s";
                            break;

                        case 2:
                            unit_text = "g/s";
                            break;

                        case 3:
                            unit_text = "lb/h";
                            break;

                        case 4:
                            unit_text = "oz/s";
                            break;
                    }

                    break;


                case 36: // FLOW MASS x 0.1g/sec

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "kg/h";
                            break;

                        case 1:
                            unit_text = "g/s";
                            break;

                        case 2:
                            unit_text = "g/s";
                            break;

                        case 3:
                            unit_text = "lb/h";
                            break;

                        case 4:
                            unit_text = "oz/s";
                            break;
                    }

                    break;

                case 37: // FLOW VOLUME x 1lit/sec

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "l/s";
                            break;

                        case 1:
                            unit_text = "l/h";
                            break;

                        case 2:
                            unit_text = "l/h";
                            break;

                        case 3:
                            unit_text = "cc/m";
                            break;
                    }

                    break;


                case 38: // FLOW VOLUME x 1lit/hr

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "l/s";
                            break;

                        case 1:
                            unit_text = "l/h";
                            break;

                        case 2:
                            unit_text = "l/h";
                            break;

                        case 3:
                            unit_text = "cc/m";
                            break;
                    }

                    break;

                case 39: // FLOW VOLUME x 0.1l/hr

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "l/s";
                            break;

                        case 1:
                            unit_text = "l/h";
                            break;

                        case 2:
                            unit_text = "l/h";
                            break;

                        case 3:
                            unit_text = "cc/m";
                            break;
                    }

                    break;

                case 40: // FLOW VOLUME x 1cc/min

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "l/s";
                            break;

                        case 1:
                            unit_text = "l/h";
                            break;

                        case 2:
                            unit_text = "l/h";
                            break;

                        case 3:
                            unit_text = "cc/m";
                            break;
                    }

                    break;


                case 41: // CONSUMPTION x 0.1l/100km

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "l/100km";
                            break;

                        case 1:
                            unit_text = "mpg";
                            break;
                    }

                    break;

                case 42: // VOLUME x 1lit

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "l";
                            break;

                        case 1:
                            unit_text = "l";
                            break;

                        case 2:
                            unit_text = "cbft";
                            break;

                        case 3:
                            unit_text = "cbin";
                            break;
                    }

                    break;

                case 43: // VOLUME x 0.1lt

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "l";
                            break;

                        case 1:
                            unit_text = "l";
                            break;

                        case 2:
                            unit_text = "cbft";
                            break;

                        case 3:
                            unit_text = "cbin";
                            break;
                    }

                    break;

                case 44: // TORQUE x 0.1Nm

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "Nm";
                            break;

                        case 1:
                            unit_text = "ftlb";
                            break;
                    }

                    break;

                case 45: // POWER x 0.1kW

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "kW";
                            break;

                        case 1:
                            unit_text = "hp";
                            break;
                    }

                    break;

                // Hex and binary results get a one-letter suffix, so 255 on display 1 reads "ff
                // h".
                case 46: // STATUS BITFIELD

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "";
                            break;

                        case 1:
                            unit_text = "h";
                            break;

                        case 2:
                            unit_text = "b";
                            break;
                    }

                    break;

                case 47: // DIAGNOSTIC BITFIELD

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "";
                            break;

                        case 1:
                            unit_text = "h";
                            break;

                        case 2:
                            unit_text = "b";
                            break;
                    }

                    break;

                case 48: // WARNING FLAGS

                    switch (display_units)
                    {
                        case 0:
                            unit_text = "";
                            break;

                        case 1:
                            unit_text = "h";
                            break;

                        case 2:
                            unit_text = "b";
                            break;
                    }

                    break;
            }

            // A display code with no branch leaves unit_text empty. The result then ends with the
            // space added earlier.
            data += unit_text;

            return data;
        }


        public static String Get_Display_Units_and_Format(int base_units, int display_units)
        {
            // A throwaway instance is created only to reach the instance method. Like every
            // construction, it resets the calling thread's decimal separator. No fold happens
            // before the call, so 213 is reduced only once, to 113, and the list comes back empty.
            Data_Item item = new Data_Item();
            string combined_options;
        
            combined_options = item.Display_Units_and_Format_Combined_String(base_units);

            var parts = combined_options.Split(',');

            // The same bounds rule as Display_Units_and_Format: out-of-range indexes, negatives
            // included, give UNDEFINED.
            if (display_units >= 0 && display_units < parts.Count())
            {
                return parts[display_units];
            }
            else
            {
                return "UNDEFINED";
            }
        }


        public static double Get_Real_Value_Double(int data, int base_units, int display_units)
        {
            return 0.0;
        }


        // ###################################################################################### edit methods - interface with file handling methods

        public void Edit_Value(String column)
        {
            // Dispatches on the same names as the upper-case properties. It opens a modal dialog
            // through the matching Edit_ method and writes the result into the field. SOURCE and
            // unknown names change nothing. The byte casts keep only the low eight bits of an
            // index above 255.
            switch (column)
            {
                case "SOURCE":
                    break;
                case "LABEL":
                    label = Edit_Label();
                    break;
                case "FUNCTION":
                    function = (byte)Edit_Function();
                    break;
                case "INTERNAL_UNITS":
                    // Changing internal_units leaves display_units untouched. A display code that
                    // was valid for the old quantity can fall outside the new list, and
                    // DISPLAY_UNITS then reads UNDEFINED until display units are edited again.
                    internal_units = (byte)Edit_Internal_Units();
                    break;
                case "DISPLAY_UNITS":
                    display_units = (byte)Edit_Display_Units();
                    break;
                case "LOW":
                    // The six numeric columns share Edit_Numeric, which receives the stored value
                    // and returns an Int16. Whatever the dialog produces replaces the field
                    // directly.
                    limit_low = Edit_Numeric(limit_low);
                    break;
                case "HIGH":
                    limit_high = Edit_Numeric(limit_high);
                    break;
                case "CHART_LOW":
                    gauge_low = Edit_Numeric(gauge_low);
                    break;
                case "CHART_MID":
                    gauge_mid = Edit_Numeric(gauge_mid);
                    break;
                case "CHART_HIGH":
                    gauge_high = Edit_Numeric(gauge_high);
                    break;
                case "REVIEW_MIN":
                    review_min = Edit_Numeric(review_min);
                    break;
                case "REVIEW_MAX":
                    review_max = Edit_Numeric(review_max);
                    break;
            }
        }

        private String Edit_Label()
        {
            // Starts from the current label, so every path that opens no dialog returns it
            // unchanged. Types matching the two enum values tested first are editable only while
            // enabled is exactly 1. Among the other types, 8 keeps its label and every other type
            // opens the dialog.
            String label_out = label;
           
            if (type == (byte)channel_type.paxCanBus1 || type == (byte)channel_type.paxCanBus2) // CAN channel
            {
                if (enabled == 1)
                {
                    // allow changes
                    Data_Input_Window_dropbox label_window = new Data_Input_Window_dropbox();

                    // The shared input window is used in text mode here. Its drop-down is
                    // disabled, and its text field is given a mask and primed with the current
                    // label.
                    label_window.Disable_DropBox();
                    label_window.mtb_data.Mask = "&&&&&&&&&&&&";
                    label_window.mtb_data.Text = label;
                    // ShowDialog blocks until the window closes, and its return value is not
                    // checked. The text is read back however the window was closed, so the caller
                    // always receives the field's final content.
                    label_window.ShowDialog();

                    label_out = label_window.mtb_data.Text;
                }
            }
            else if (type != 8)
            {

                Data_Input_Window_dropbox label_window = new Data_Input_Window_dropbox();

                label_window.Disable_DropBox();
                label_window.mtb_data.Mask = "&&&&&&&&&&&&";
                label_window.mtb_data.Text = label;
                label_window.ShowDialog();

                label_out = label_window.mtb_data.Text;
            }

            return label_out;
        }

        private System.UInt16 Edit_Function()
        {
            // Fills the drop-down with names from Get_Function in list order, so an item's
            // position equals the function code that gets stored.
            Data_Input_Window_dropbox function_window = new Data_Input_Window_dropbox();

            for (int i = 0; i < Channel_Functions.Count; i++)
            {
                function_window.Add_Item(Get_Function(i));
            }

            // Preselects the current code only when it exists in the list. A stored code beyond a
            // shorter list opens the dialog with the window's own initial selection.
            if (function < function_window.cb_data.Items.Count)
            {
                function_window.initial_selected_index = function;
            }

            function_window.ShowDialog();

            // A negative result_index makes this return 0. Edit_Value then stores that 0 instead
            // of keeping the previous code.
            if (function_window.result_index >= 0)
            {
                return (ushort)function_window.result_index;
            }

            return 0;
        }

        private System.UInt16 Edit_Internal_Units()
        {
            // Lists all fifty unit names in code order, so the chosen position becomes the new
            // internal_units value.
            Data_Input_Window_dropbox internal_units_window = new Data_Input_Window_dropbox();

            for (int i = 0; i < internal_units_options.Count(); i++)
            {
                internal_units_window.Add_Item(Get_Internal_Units(i));
            }

            // Same preselection rule as the function dialog: the current code is used only when it
            // is within the item count.
            if (internal_units < internal_units_window.cb_data.Items.Count)
            {
                internal_units_window.initial_selected_index = internal_units;
            }

            internal_units_window.ShowDialog();

            // A negative result_index returns 0, which Edit_Value stores as COUNT x 1.
            if (internal_units_window.result_index >= 0)
            {
                return (ushort)internal_units_window.result_index;
            }

            return 0;
        }

        private System.UInt16 Edit_Display_Units()
        {
            Data_Input_Window_dropbox display_units_window = new Data_Input_Window_dropbox();

            // The choices come from the current internal_units. After an internal-units change,
            // this dialog offers the list for the new quantity.
            String combined_display_options = Display_Units_and_Format_Combined_String(internal_units);

            String[] parts = combined_display_options.Split(',');

            foreach (String part in parts)
            {
                display_units_window.Add_Item(part);
            }

            // Preselects the stored display code only when it fits the new list. A leftover larger
            // index falls back to the window's initial selection.
            if (display_units < display_units_window.cb_data.Items.Count)
            {
                display_units_window.initial_selected_index = display_units;
            }

            display_units_window.ShowDialog();

            // A negative result_index returns 0, the first entry of the current list.
            if (display_units_window.result_index >= 0)
            {
                return (ushort)display_units_window.result_index;
            }

            return 0;
        }

        private System.Int16 Edit_Numeric(System.Int16 value)
        {
            // The dialog gets the stored Int16 together with both unit codes. Its result is
            // returned as is and written by Edit_Value into whichever field was being edited.
            NumericDataEdit numeric = new NumericDataEdit(value, internal_units, display_units);
            numeric.ShowDialog();

            return numeric.result;
        }

        private void Edit_Review()
        {

        }

        // ################################################# generic utility functions ###############################################

        static public System.Int16 TwoBytesToShort (short msb, short lsb)
        {
            // Shifts msb into the high byte and adds lsb, then casts the int sum to Int16, which
            // wraps values above 32767 in the default unchecked context. msb 0xFF and lsb 0x38
            // give 0xFF38 = 65336, stored as -200. The parameters are short, so an lsb outside 0
            // to 255 carries into or borrows from the high byte.
            return (System.Int16)((msb << 8) + lsb);
        }

        static public void TwoBytesFromShort (System.Int16 number, out byte msb, out byte lsb)
        {
            // The right shift of a negative Int16 is arithmetic, and the byte cast keeps the low
            // eight bits. -200 therefore gives msb 0xFF and lsb 0x38, the reverse of
            // TwoBytesToShort.
            msb = (byte)(number >> 8);
            lsb = (byte)(number & 0x00FF);
        }

        static public ushort TwoBytesToUShort (byte msb, byte lsb)
        {
            // Byte inputs keep the sum within 0 to 65535, so this cast never wraps: 0x12 and 0x34
            // give 0x1234 = 4660.
            return (System.UInt16)((msb << 8) + lsb);
        }

        static public void TwoBytesFromUShort (ushort number, out byte msb, out byte lsb)
        {
            // An unsigned shift, so 4660 splits into msb 0x12 and lsb 0x34.
            msb = (byte)(number >> 8);
            lsb = (byte)(number & 0x00FF);
        }

        static public byte Highest(UInt32 number)
        {
            // Each of these four helpers masks one byte of a 32-bit number and shifts it down to
            // bits 0 to 7. For 0x12345678, Highest returns 0x12.
            return (byte)((number & 0xFF000000) >> 24);
        }

        static public byte Higher(UInt32 number)
        {
            // For 0x12345678 this returns 0x34, the second byte from the top.
            return (byte)((number & 0x00FF0000) >> 16);
        }

        static public byte Hi(UInt32 number)
        {
            // For 0x12345678 this returns 0x56.
            return (byte)((number & 0x0000FF00) >> 8);
        }

        static public byte Lo(UInt32 number)
        {
            // No shift is needed for the lowest byte; for 0x12345678 this returns 0x78.
            return (byte)(number & 0x000000FF);
        }
    }

   
}
