/*
 * Builds the VMU 900 device description by filling collections and fields inherited from
 * Valralio_Config. It sets the channel-function list, one CAN bus, one RS232 bus, two each of
 * analog, digital and frequency inputs, two outputs, the internal channels, the settings menu, the
 * selectable display pages, the memory map and the size limits. Two orderings matter.
 * Channel_Functions is cleared and refilled so that each entry's position equals its FUNC_ code.
 * Compile_Display_Pages runs after Pages_Selection is complete and before the first page is copied
 * into Display_Pages. Five of the FUNC_ codes tag the logging-start threshold settings.
 */
using System;
using Valralio.DataTypes;

namespace Valralio.SDM
{
    /// <summary>
    /// Device Configuration for VMU 900
    /// </summary>
    public class VMU_900_Config : Valralio_Config
    {
        /// <summary>
        /// Each FUNC_ value is the zero-based position of the matching entry added to
        /// Channel_Functions in the constructor. For example, FUNC_rpm = 1 lines up with "Rpm,..."
        /// because "---," takes position 0. Renumbering a code or reordering the Add calls breaks
        /// that match.
        /// </summary>
        private static byte FUNC_none = 0;
        private static byte FUNC_rpm = 1;
        private static byte FUNC_tps = 2;
        private static byte FUNC_map = 3;
        private static byte FUNC_oil_pres = 4;
        private static byte FUNC_fuel_pres = 5;
        private static byte FUNC_lambda = 6;
        private static byte FUNC_knock_level = 7;
        private static byte FUNC_knock_count = 8;
        private static byte FUNC_egt = 9;
        private static byte FUNC_water_temp = 10;
        private static byte FUNC_oil_temp = 11;
        private static byte FUNC_crankcase_pres = 12;
        private static byte FUNC_air_temp = 13;
        private static byte FUNC_fuel_temp = 14;
        private static byte FUNC_battery_V = 15;
        private static byte FUNC_injector_duty = 16;
        private static byte FUNC_sensor_fault1 = 17;

        /// <summary>
        /// From here the codes are const rather than static fields, but the numbering runs on
        /// unbroken. FUNC_sensor_fault2 = 18 is the nineteenth entry, "Sensor fault2".
        /// </summary>
        private const byte FUNC_sensor_fault2 = 18;
        private const byte FUNC_sensor_fault3 = 19;
        private const byte FUNC_sensor_fault4 = 20;
        private const byte FUNC_fuel_level = 21;
        private const byte FUNC_ecu_temp = 22;
        private const byte FUNC_gear_temp = 23;
        private const byte FUNC_diff_temp = 24;
        private const byte FUNC_ground_speed = 25;
        private const byte FUNC_drive_speed = 26;
        private const byte FUNC_FL_wheel_speed = 27;
        private const byte FUNC_FR_wheel_speed = 28;
        private const byte FUNC_RL_wheel_speed = 29;
        private const byte FUNC_RR_wheel_speed = 30;
        private const byte FUNC_FL_tyre_pres = 31;
        private const byte FUNC_FR_tyre_pres = 32;
        private const byte FUNC_RL_tyre_pres = 33;
        private const byte FUNC_RR_tyre_pres = 34;
        private const byte FUNC_FL_tyre_temp = 35;
        private const byte FUNC_FR_tyre_temp = 36;
        private const byte FUNC_RL_tyre_temp = 37;
        private const byte FUNC_RR_tyre_temp = 38;
        private const byte FUNC_gear = 39;
        private const byte FUNC_gear_volts = 40;
        private const byte FUNC_calibration = 41;
        private const byte FUNC_accel_long = 42;
        private const byte FUNC_lap_count = 43;
        private const byte FUNC_prev_lap_time = 44;
        /// <summary>
        /// This is the highest code: 45 matches the last of the 46 Channel_Functions entries, "Page
        /// control".
        /// </summary>
        private const byte FUNC_page_control = 45;

        /// <summary>
        /// Everything is set in this one constructor. Each new instance appends to its own
        /// inherited lists but rewrites the Channel_Functions list reached through the Data_Item
        /// type.
        /// </summary>
        public VMU_900_Config()
        {
            // device_type and device_type_str are inherited fields; both mark this configuration
            // as the VMU900.
            device_type = DEVICE_TYPE_VMU900;
            device_type_str = "VMU900";

            // Channel_Functions is reached through the type name, so it is shared rather than per
            // instance. Clearing it first removes entries left by any config built earlier, so the
            // positions below start again at 0.
            Data_Item.Channel_Functions.Clear();

            // Each entry holds a short name, a comma, then a usage note. "---," is the position-0
            // "no function" entry with an empty note, matching FUNC_none = 0.
            Data_Item.Channel_Functions.Add("---,");
            Data_Item.Channel_Functions.Add("Rpm,used for shift light, auto page switch, logging start, alarms, engine log");
            Data_Item.Channel_Functions.Add("Tps,used for auto page switch, logging start, alarms, engine log");
            Data_Item.Channel_Functions.Add("Map,used for auto page switch, logging start, alarms, engine log");
            Data_Item.Channel_Functions.Add("Oil pres,used for alarm");
            Data_Item.Channel_Functions.Add("Fuel pres,used for alarm");
            Data_Item.Channel_Functions.Add("Lambda,used for alarm");
            Data_Item.Channel_Functions.Add("Knock level,used for alarm");
            Data_Item.Channel_Functions.Add("Knock count,used for alarm");
            Data_Item.Channel_Functions.Add("Egt,used for alarm");
            Data_Item.Channel_Functions.Add("Water temp,used for alarm");
            Data_Item.Channel_Functions.Add("Oil temp,used for alarm");
            Data_Item.Channel_Functions.Add("Crankcase pres,used for alarm");
            Data_Item.Channel_Functions.Add("Air temp,used for alarm");
            Data_Item.Channel_Functions.Add("Fuel temp,used for alarm");
            Data_Item.Channel_Functions.Add("Battery V,used for alarm");
            Data_Item.Channel_Functions.Add("Injector duty,used for alarm");
            Data_Item.Channel_Functions.Add("Sensor fault1,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault2,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault3,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault4,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Fuel level,used for alarm");
            Data_Item.Channel_Functions.Add("Ecu temp,used for alarm");
            Data_Item.Channel_Functions.Add("Gear temp,used for alarm");
            Data_Item.Channel_Functions.Add("Diff temp,used for alarm");
            Data_Item.Channel_Functions.Add("Ground speed,used for odometer, tripmeter and alarms");
            Data_Item.Channel_Functions.Add("Drive speed,used for alarm");
            Data_Item.Channel_Functions.Add("FL wheel speed,used for alarm");
            Data_Item.Channel_Functions.Add("FR wheel speed,used for alarm");
            Data_Item.Channel_Functions.Add("RL wheel speed,used for alarm");
            Data_Item.Channel_Functions.Add("RR wheel speed,used for alarm");
            Data_Item.Channel_Functions.Add("FL tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("FR tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RL tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RR tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("FL tyre temp,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("FR tyre temp,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RL tyre temp,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RR tyre temp,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("Gear,used for gear display when not calculated");
            Data_Item.Channel_Functions.Add("Gear volts,used for gear calculation");
            Data_Item.Channel_Functions.Add("Calibration,used for display");
            Data_Item.Channel_Functions.Add("Accel long,used for logging start, torque and power calculations");
            Data_Item.Channel_Functions.Add("Lap count,used for lap display when the lap beacon source is CAN");
            Data_Item.Channel_Functions.Add("Prev lap time,used for lap display when the lap beacon source is CAN");
            Data_Item.Channel_Functions.Add("Page control, used for controlling display page change from analog or CAN input");


            // A single CAN bus is declared, bound to hardware CAN port 1.
            CAN_Protocol can = new CAN_Protocol();
            can.hardware.CAN_Port = 1;

            CAN_Buses.Add(can);


            // A single RS232 bus is declared on hardware RS232 port 1; the RS232 memory regions
            // set further down belong to it.
            Valralio.DataTypes.RS232_Protocol r = new Valralio.DataTypes.RS232_Protocol();
            r.hardware.RS232_Port = 1;

            RS232_Buses.Add(r);

            // Two analog inputs. Pin and input_number are both 1-based and equal here, and
            // pull_up_available is 1 on each.
            ANALOG_Input a1 = new Valralio.DataTypes.ANALOG_Input();
            a1.pin = 1;
            a1.input_number = 1;
            a1.pull_up_available = 1;
            ANALOG_Input a2 = new Valralio.DataTypes.ANALOG_Input();
            a2.pin = 2;
            a2.input_number = 2;
            a2.pull_up_available = 1;

            AN_Inputs.Add(a1);
            AN_Inputs.Add(a2);

            // Two digital inputs, set up like the analog pair: pins 1 and 2, inputs 1 and 2,
            // pull_up_available 1.
            DIGITAL_Input d1 = new Valralio.DataTypes.DIGITAL_Input();
            d1.pin = 1;
            d1.input_number = 1;
            d1.pull_up_available = 1;
            DIGITAL_Input d2 = new Valralio.DataTypes.DIGITAL_Input();
            d2.pin = 2;
            d2.input_number = 2;
            d2.pull_up_available = 1;

            DI_Inputs.Add(d1);
            DI_Inputs.Add(d2);


            // Two frequency inputs with the same pin, number and pull-up layout as the analog and
            // digital pairs.
            FREQUENCY_Input f1 = new Valralio.DataTypes.FREQUENCY_Input();
            f1.pin = 1;
            f1.input_number = 1;
            f1.pull_up_available = 1;
            FREQUENCY_Input f2 = new Valralio.DataTypes.FREQUENCY_Input();
            f2.pin = 2;
            f2.input_number = 2;
            f2.pull_up_available = 1;

            FREQ_Inputs.Add(f1);
            FREQ_Inputs.Add(f2);


            // Two auxiliary outputs on pins 1 and 2, both with is_high_side set to true.
            AUX_Output o1 = new Valralio.DataTypes.AUX_Output();
            o1.output_number = 1;
            o1.pin = 1;
            o1.is_high_side = true;
            AUX_Output o2 = new Valralio.DataTypes.AUX_Output();
            o2.output_number = 2;
            o2.pin = 2;
            o2.is_high_side = true;

            AUX_Outputs.Add(o1);
            AUX_Outputs.Add(o2);

            // Internal channels are appended in a fixed order, so each one's position in
            // INT_Channels follows the Add sequence. VBAT is at 0 and "402m speed" is at 38, for
            // 39 channels in all. Each constructor call takes a short name, a description, then
            // three numbers that are passed through as written.
            INTERN_Channel int0 = new Valralio.DataTypes.INTERN_Channel("VBAT", "Device Supply Voltage", 0, 24, 0);
            INT_Channels.Add(int0);
            INTERN_Channel int1 = new Valralio.DataTypes.INTERN_Channel("ODO", "Odometer", 0, 18, 2);
            INT_Channels.Add(int1);
            INTERN_Channel int2 = new Valralio.DataTypes.INTERN_Channel("Time", "Current time", 0, 128, 0);
            INT_Channels.Add(int2);
            INTERN_Channel int3 = new Valralio.DataTypes.INTERN_Channel("LOG Time", "time from log start", 0, 29, 1);
            INT_Channels.Add(int3);
            INTERN_Channel int4 = new Valralio.DataTypes.INTERN_Channel("GSpeed", "GPS Speed", 0, 17, 0);
            INT_Channels.Add(int4);
            INTERN_Channel int5 = new Valralio.DataTypes.INTERN_Channel("GPS Long", "GPS Longitude", 0, 123, 2);
            INT_Channels.Add(int5);
            INTERN_Channel int6 = new Valralio.DataTypes.INTERN_Channel("GPS Lat", "GPS Latitude", 0, 123, 2);
            INT_Channels.Add(int6);
            INTERN_Channel int7 = new Valralio.DataTypes.INTERN_Channel("Bearing", "GPS Bearing", 0, 22, 2);
            INT_Channels.Add(int7);
            // The scaled GPS channels, from here to "Bearing x0.01d", come after the plain GPS
            // speed, position and bearing channels. Inserting a channel earlier in the list shifts
            // all of their positions.
            INTERN_Channel int8 = new Valralio.DataTypes.INTERN_Channel("Gspeed x0.01kn", "GPS Speed in 0.01knot units", 0, 0, 0);
            INT_Channels.Add(int8);
            INTERN_Channel int9 = new Valralio.DataTypes.INTERN_Channel("GPS Lo mm", "GPS Long x0.0001min", 0, 100, 0);
            INT_Channels.Add(int9);
            INTERN_Channel int10 = new Valralio.DataTypes.INTERN_Channel("GPS La mm", "GPS Lat x0.0001min", 0, 100, 0);
            INT_Channels.Add(int10);
            INTERN_Channel int11 = new Valralio.DataTypes.INTERN_Channel("Bearing x0.01d", "GPS Bearing in 0.01deg units", 0, 100, 1);
            INT_Channels.Add(int11);

            // Satellite count and fix status take zeros for all three numeric arguments, as do
            // most of the motion and timing channels below.
            INTERN_Channel int12 = new Valralio.DataTypes.INTERN_Channel("GPS SATs", "GPS Satelites", 0, 0, 0);
            INT_Channels.Add(int12);
            INTERN_Channel int13 = new Valralio.DataTypes.INTERN_Channel("GPS FIX", "GPS Fix Status", 0, 0, 0);
            INT_Channels.Add(int13);
            // The three acceleration channels share the same numeric arguments (0, 32, 0).
            INTERN_Channel int14 = new Valralio.DataTypes.INTERN_Channel("Long G", "Longtidual acceleration", 0, 32, 0);
            INT_Channels.Add(int14);
            INTERN_Channel int15 = new Valralio.DataTypes.INTERN_Channel("Lat G", "Lateral acceleration", 0, 32, 0);
            INT_Channels.Add(int15);
            INTERN_Channel int16 = new Valralio.DataTypes.INTERN_Channel("Vert G", "Vertical acceleration", 0, 32, 0);
            INT_Channels.Add(int16);
            INTERN_Channel int17 = new Valralio.DataTypes.INTERN_Channel("Gyro X", "Longtidual acceleration", 0, 0, 0);
            INT_Channels.Add(int17);
            INTERN_Channel int18 = new Valralio.DataTypes.INTERN_Channel("Gyro Y", "Lateral acceleration", 0, 0, 0);
            INT_Channels.Add(int18);
            INTERN_Channel int19 = new Valralio.DataTypes.INTERN_Channel("Gyro Z", "Vertical acceleration", 0, 0, 0);
            INT_Channels.Add(int19);
            INTERN_Channel int20 = new Valralio.DataTypes.INTERN_Channel("Pitch", "Longtidual acceleration", 0, 0, 0);
            INT_Channels.Add(int20);
            INTERN_Channel int21 = new Valralio.DataTypes.INTERN_Channel("Roll", "Lateral acceleration", 0, 0, 0);
            INT_Channels.Add(int21);
            INTERN_Channel int22 = new Valralio.DataTypes.INTERN_Channel("Yaw", "Vertical acceleration", 0, 0, 0);
            INT_Channels.Add(int22);
            // The lap channels run from position 23 to 28. "LAP t", "bLAP t" and "LOG Time" share
            // the same middle and last arguments (29, 1), while "dLAP t" uses 29, 4.
            INTERN_Channel int23 = new Valralio.DataTypes.INTERN_Channel("LAP", "Current Lap", 0, 0, 0);
            INT_Channels.Add(int23);
            INTERN_Channel int24 = new Valralio.DataTypes.INTERN_Channel("LAP t", "Current Lap Time", 0, 29, 1);
            INT_Channels.Add(int24);
            INTERN_Channel int25 = new Valralio.DataTypes.INTERN_Channel("LAP dist", "Current Lap Distance", 0, 19, 3);
            INT_Channels.Add(int25);
            INTERN_Channel int26 = new Valralio.DataTypes.INTERN_Channel("bLAP t", "Best Lap Time", 0, 29, 1);
            INT_Channels.Add(int26);
            INTERN_Channel int27 = new Valralio.DataTypes.INTERN_Channel("bLAP n", "Best Lap Number", 0, 0, 0);
            INT_Channels.Add(int27);
            INTERN_Channel int28 = new Valralio.DataTypes.INTERN_Channel("dLAP t", "Lap Prediction", 0, 29, 4);
            INT_Channels.Add(int28);
            // The speed-band and distance timing channels, positions 29 to 38, all pass 0, 0, 0.
            INTERN_Channel int29 = new Valralio.DataTypes.INTERN_Channel("0-100 kph", "Acceleration time from 0 to 100kph", 0, 0, 0);
            INT_Channels.Add(int29);
            INTERN_Channel int30 = new Valralio.DataTypes.INTERN_Channel("0-200 kph", "Acceleration time from 0 to 200kph", 0, 0, 0);
            INT_Channels.Add(int30);
            INTERN_Channel int31 = new Valralio.DataTypes.INTERN_Channel("0-300 kph", "Acceleration time from 0 to 300kph", 0, 0, 0);
            INT_Channels.Add(int31);
            INTERN_Channel int32 = new Valralio.DataTypes.INTERN_Channel("100-200 kph", "Acceleration time from 100 to 200kph", 0, 0, 0);
            INT_Channels.Add(int32);
            INTERN_Channel int33 = new Valralio.DataTypes.INTERN_Channel("18m t", "Acceleration time from 0 to 18m", 0, 0, 0);
            INT_Channels.Add(int33);
            INTERN_Channel int34 = new Valralio.DataTypes.INTERN_Channel("18m speed", "Speed at 18m", 0, 0, 0);
            INT_Channels.Add(int34);
            INTERN_Channel int35 = new Valralio.DataTypes.INTERN_Channel("201m t", "Acceleration time from 0 to 201m", 0, 0, 0);
            INT_Channels.Add(int35);
            INTERN_Channel int36 = new Valralio.DataTypes.INTERN_Channel("201m speed", "Speed at 201m", 0, 0, 0);
            INT_Channels.Add(int36);
            INTERN_Channel int37 = new Valralio.DataTypes.INTERN_Channel("402m t", "Acceleration time from 0 to 402m", 0, 0, 0);
            INT_Channels.Add(int37);
            INTERN_Channel int38 = new Valralio.DataTypes.INTERN_Channel("402m speed", "Speed at 402m", 0, 0, 0);
            INT_Channels.Add(int38);

            // Rows whose label starts with "+" use the label-and-number constructor and head a
            // group. The rows under them are indented by a leading space. Labels are padded with
            // spaces to a common width.
            Settings.Add(new Valralio_Device_Setting("+ ODOMETER AND TRIPMETER SETUP  ", 0));

            // For option rows, the middle string lists the choices separated by commas and the
            // last argument is 0. Speed source offers five choices, and the reset rows offer
            // three.
            Settings.Add(new Valralio_Device_Setting(" Speed source                 ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", 0));
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 1 reset on         ", "NEVER,POWERUP,NOW", 0));
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 2 reset on         ", "NEVER,POWERUP,NOW", 0));

            Settings.Add(new Valralio_Device_Setting("+ LAP TIMING SETUP              ", 0));

            Settings.Add(new Valralio_Device_Setting(" Count Initial lap            ", "NO,YES", 0));
            // Delta Polarity's two choices themselves contain spaces and an equals sign. Only the
            // commas separate choices.
            Settings.Add(new Valralio_Device_Setting(" Delta Polarity               ", "negative = faster,negative = slower", 0));
            Settings.Add(new Valralio_Device_Setting(" Reset laps on                ", "NEVER,POWERUP,NOW", 0));
            // Four beacon sources. The "CAN" choice ties in with the Lap count and Prev lap time
            // channel functions, whose notes name that source.
            Settings.Add(new Valralio_Device_Setting(" Beacon source                ", "GPS,DIGITAL INPUT 1,DIGITAL INPUT 2,CAN", 0));

            // A number-only row, using the same two-argument constructor as the group headers but
            // with an indented label.
            Settings.Add(new Valralio_Device_Setting(" Beacon ignore time s         ", 0));

            Settings.Add(new Valralio_Device_Setting("+ LOGGING SETUP                 ", 0));

            // Each logging start threshold is tied to a function code.
            Settings.Add(new Valralio_Device_Setting(" Logging Start if RPM >       ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Logging Start if TPS >       ", FUNC_tps));
            Settings.Add(new Valralio_Device_Setting(" Logging Start if MAP >       ", FUNC_map));
            // FUNC_ground_speed passes 25 here, the position of "Ground speed" in
            // Channel_Functions, which also feeds the odometer and tripmeter.
            Settings.Add(new Valralio_Device_Setting(" Logging Start if SPEED >     ", FUNC_ground_speed));
            // FUNC_accel_long passes 42, matching the "Accel long" entry whose note lists logging
            // start.
            Settings.Add(new Valralio_Device_Setting(" Logging Start if ACCEL_Long >", FUNC_accel_long));
            // Four logging-activation rows, DI1 to DI4, each with the three choices NOT USED, LOW
            // and HIGH.
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI1 =      ", "NOT USED,LOW,HIGH", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI2 =      ", "NOT USED,LOW,HIGH", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI3 =      ", "NOT USED,LOW,HIGH", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI4 =      ", "NOT USED,LOW,HIGH", 0));
            // Three numeric timing rows close the settings list. Their units (seconds, minutes,
            // seconds) appear only in the labels.
            Settings.Add(new Valralio_Device_Setting(" Logging Minimum Time sec     ", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Maximum Time min     ", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Stop Hold Off Time s ", 0));
                        

            // Each Display_Page_300_500 is built from a long name, a flag, a number, a second flag
            // and a short name. Its slot rows are then added by casting Pages_Selection back to
            // Display_Page_300_500 at a hard-coded index. That index must equal the page's
            // position in the list; inserting a page anywhere shifts every later index.
            Pages_Selection.Add(new Display_Page_300_500("Data list x8", false, 0, true, "Data8"));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value top", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 2", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 3", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 4", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 5", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 6", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 7", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            // Index 1 is the four-slot data list, numbered 1 and short-named "Data4".
            Pages_Selection.Add(new Display_Page_300_500("Data list x4", false, 1, true, "Data4"));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value top", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 2", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 3", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            // Index 2 holds two slots, top and bottom.
            Pages_Selection.Add(new Display_Page_300_500("Data list x2", false, 2, true, "Data2"));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value top", 0));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            // Index 3 is a single full-screen value, numbered 3 with one slot.
            Pages_Selection.Add(new Display_Page_300_500("Data item full screen", false, 3, true, "Data1"));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value ", 0));

            // Index 4 is the dual gauge. It is passed the number 43 where the preceding pages are
            // numbered 0 to 3.
            Pages_Selection.Add(new Display_Page_300_500("Dual Gauge", false, 43, true, "Gauge2"));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge display top", 0));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge display bottom", 0));

            // The gear page lands at index 5 and gets no slot rows. It is the only page built with
            // the first flag true and the second false. Because it is added with no rows, the
            // tachometer page that follows sits at index 6.
            Pages_Selection.Add(new Display_Page_300_500("Gear + RPM display (vertical)", true, 6, false, "Gear"));
            // The tachometer page is the seventh Add, so its single bottom slot is attached
            // through Pages_Selection[6].
            Pages_Selection.Add(new Display_Page_300_500("Tachometer + Data item", false, 7, true, "Tacho"));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            // The eighth page, index 7, carries eight flag slots arranged as four rows of left and
            // right.
            Pages_Selection.Add(new Display_Page_300_500("Flags list x8", false, 8, true, "Flags8"));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag top left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag top right", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2, left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2, right", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3, left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3, right", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag bottom left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag bottomright", 0));


            // Runs once Pages_Selection is filled and before the starting page is copied, so
            // the copy's slots point at the log and flag buffers.
            Compile_Display_Pages();
            // Display_Pages is seeded with one page built from Pages_Selection[0], the eight-slot
            // data list, through the constructor that takes an existing page.
            Display_Pages.Add(new Display_Page_300_500((Display_Page_300_500)Pages_Selection[0]));

            // Memory map offsets in bytes, in rising order; each region's size is the gap to the
            // next start. For example, settings run from 0x000 to 0x640, which is 1600 bytes.
            // Chart labels take 0x840 to 0xC40, which is 1024 bytes, or 8 bytes for each of the
            // 128 labels set below.
            ADDR_SETTINGS = 0x000;
            ADDR_LIMITS = 0x640;
            ADDR_CHART_LABELS = 0x840;
            // The page list spans 0xC40 to 0xC60, which is 32 bytes, or 2 bytes for each of the 16
            // pages allowed by DEVICE_max_pages_number.
            ADDR_PAGE_LIST = 0xC40;
            ADDR_PAGES_CONFIG = 0xC60;
            ADDR_PAGES_TOTAL = 0xF50;
            ADDR_DATASETS = 0xF60;
            ADDR_OBD_SETTINGS = 0x1060;
            ADDR_OBD_DETECTED = 0x1160;
            ADDR_OBD_DETECTED2 = 0x11E0;
            ADDR_LOG_GRAPH_FACTORS = 0x1240;
            ADDR_ECU_PROTOCOL_SETTTINGS = 0x1440;
            ADDR_ANALOGS = 0x1460;
            ADDR_DIGITALS = 0x1580;
            ADDR_FREQUENCY = 0x15B0;
            ADDR_AUX = 0x15D0;
            ADDR_PAGE_NAMES = 0x1630;
            // CAN receive spans 0x1770 to 0x3770, which is 0x2000 = 8192 bytes. With
            // DEVICE_max_can_rx_items = 128, that gives 64 bytes per item.
            ADDR_CAN_RX = 0x1770;
            ADDR_CAN_SETUP = 0x3770;
            // CAN transmit spans 0x37B0 to 0x3AB0, which is 768 bytes. With
            // DEVICE_max_can_tx_messages = 16, that gives 48 bytes per message.
            ADDR_CAN_TX = 0x37B0;
            ADDR_INTERNS = 0x3AB0;
            // The COM data source row gets the 16 bytes from 0x3FF0 up to the RS232 region at
            // 0x4000.
            ADDR_COM_DATA_SOURCE = 0x3FF0;
            // RS232 follows the COM data source row, sized as on the SDM100: 64 receive items ×
            // 32 bytes = 0x800, then the 32-byte setup.
            ADDR_CUSTOM_RS232 = 0x4000;
            // The 32-byte setup that starts here ends at 0x4820, still below
            // ADDR_SETTINGS_RANGE_END of 0x5000.
            ADDR_RS232_SETUP = 0x4800;
            // ADDR_MATH and ADDR_CUSTOM_ALARMS are both set to 0x8000, which is above the 0x5000
            // end of the settings range set at the bottom.
            ADDR_MATH = 0x8000;
            ADDR_CUSTOM_ALARMS = 0x8000;

            // The three accelerometer offsets are single consecutive bytes at 0x7FB0 to 0x7FB2.
            // They also lie above the 0x5000 range end.
            ADDR_ACCEL_OFFSET_LONG = 0x7FB0;
            ADDR_ACCEL_OFFSET_LAT = 0x7FB1;
            ADDR_ACCEL_OFFSET_VERT = 0x7FB2;

            // Device limits are assigned after Compile_Display_Pages has already run earlier in
            // this constructor. The log and flag buffer sizes set here, 62 and 64, therefore take
            // effect only for work done after construction.
            DEVICE_settings_number = 150;
            DEVICE_logbuffer_size = 62;
            DEVICE_flagbuffer_size = 64;
            // Display parameter limits, log graph factors and review datasets are set to 0, while
            // 128 chart labels are allowed.
            DEVICE_display_parameters_limits = 0;
            DEVICE_display_parameter_chart_labels = 128;
            DEVICE_log_graph_factors = 0;
            // Up to 16 pages at 18 configuration bytes each comes to 288 bytes of page
            // configuration.
            DEVICE_max_pages_number = 16;
            DEVICE_bytes_per_page_configuration = 18;
            DEVICE_review_datasets_number = 0;
            // These counts match the CAN address gaps above: 128 receive items at 64 bytes and 16
            // transmit messages at 48 bytes.
            DEVICE_max_can_rx_items = 128;
            DEVICE_max_can_tx_messages = 16;

            // The settings range covers offsets 0 up to 0x5000. It spans every region from
            // ADDR_SETTINGS through the RS232 setup, but not the math, alarm or
            // accelerometer-offset addresses at 0x7FB0 and above.
            ADDR_SETTINGS_RANGE_START = 0;
            ADDR_SETTINGS_RANGE_END = 0x5000;
        }
    }
}
