/*
 * Describes one display and logger device model by filling, in a single constructor, the lists and
 * values it inherits from Valralio_Config. Channel function names are loaded first, and the FUNC_
 * identifiers declared at the top are positions in that list; settings later pass those
 * identifiers to tie a value to a function. It then registers one CAN bus and one RS232 bus with
 * their receive protocol choices, the physical inputs and output, the internal channels, the
 * settings form, the selectable page types and the memory map. Several steps address list entries
 * by position, so the order of the adds matters.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using FTD2XX_NET;
using Valralio.DataTypes;

namespace Valralio.SDM
{
    /// <summary>
    /// Has no behaviour beyond its constructor. Everything it sets up lives in members inherited
    /// from Valralio_Config, and the private FUNC_ identifiers are used only inside that
    /// constructor.
    /// </summary>
    public class SDM_102_Config : Valralio_Config
    {

        // SDM 102 SPECIFIC FUNCTIONS FOR EXTERN CHANNELS MAPPING

        private static byte FUNC_none = 0;
        /// <summary>
        /// Function identifiers for external channel mapping. Each value equals the position of the
        /// matching name in Data_Item.Channel_Functions as the constructor fills it: 0 is the '---'
        /// placeholder, 1 is Rpm, 2 is Tps, and so on. Inserting or removing an entry in that list
        /// shifts every later position, so the list and these values have to change together.
        /// </summary>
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
        /// Values from 18 upward follow the same rule as those above. For example, 21 selects the
        /// 22nd entry, Fuel level, because counting starts at 0 with the placeholder.
        /// </summary>
        private const byte FUNC_sensor_fault2 = 18; //bit 	
        private const byte FUNC_sensor_fault3 = 19; //bit 
        private const byte FUNC_sensor_fault4 = 20; //bit 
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
        /// Page control, at 45, is the highest identifier. It matches the last of the 46 entries,
        /// positions 0 to 45, added to the function list.
        /// </summary>
        private const byte FUNC_page_control = 45;

        /// <summary>
        /// Fills the inherited collections in a fixed order. It adds to CAN_Buses, RS232_Buses,
        /// Pages_Selection and Display_Pages without clearing them, then reads CAN_Buses[0],
        /// RS232_Buses[0] and Pages_Selection[0] to [7]. Those reads reach the entries just added
        /// only if the lists start empty. The function list is the only collection cleared first.
        /// </summary>
        public SDM_102_Config()
        {

            // device specification
            device_type = DEVICE_TYPE_SDM102; //device type id       
            // The text name goes with the numeric DEVICE_TYPE_SDM102 identifier set on the line
            // above. Both are set before any list is filled.
            device_type_str = "SDM102";
            
            // available functions
            Data_Item.Channel_Functions.Clear();
            // Clearing first means that building this configuration again does not append a second
            // copy. Each entry is one 'name,description' string, with the name before the comma;
            // the placeholder has an empty description. Entries run in the same order as the FUNC_
            // values, from 0 to 45, with none skipped.
            Data_Item.Channel_Functions.Add("---,");
            // Descriptions state where the device uses each function. Rpm, Tps and Map are listed
            // for logging start, which is why the logging start settings further down pass
            // FUNC_rpm, FUNC_tps and FUNC_map.
            Data_Item.Channel_Functions.Add("Rpm" + "," + "used for shift light, auto page switch, logging start, alarms, engine log");
            Data_Item.Channel_Functions.Add("Tps" + "," + "used for auto page switch, logging start, alarms, engine log");
            Data_Item.Channel_Functions.Add("Map" + "," + "used for auto page switch, logging start, alarms, engine log");
            Data_Item.Channel_Functions.Add("Oil pres" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Fuel pres" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Lambda" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Knock level" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Knock count" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Egt" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Water temp" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Oil temp" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Crankcase pres" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Air temp" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Fuel temp" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Battery V" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Injector duty" + "," + "used for alarm");
            // The four sensor fault functions feed the single 'Alarm Ecu Sensor Enable' switch in
            // the settings. Unlike the other alarm switches, that one has no threshold entry bound
            // to a function identifier after it.
            Data_Item.Channel_Functions.Add("Sensor fault1" + "," + "used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault2" + "," + "used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault3" + "," + "used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault4" + "," + "used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Fuel level" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Ecu temp" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Gear temp" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Diff temp" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("Ground speed" + "," + "used for odometer, tripmeter and alarms");
            Data_Item.Channel_Functions.Add("Drive speed" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("FL wheel speed" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("FR wheel speed" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("RL wheel speed" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("RR wheel speed" + "," + "used for alarm");
            Data_Item.Channel_Functions.Add("FL tyre pres" + "," + "used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("FR tyre pres" + "," + "used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RL tyre pres" + "," + "used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RR tyre pres" + "," + "used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("FL tyre temp" + "," + "used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("FR tyre temp" + "," + "used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RL tyre temp" + "," + "used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RR tyre temp" + "," + "used for alarm and dedicated page");
            // Gear is shown directly, while Gear volts is an input for calculation. The 'Gear
            // Detection Source' setting chooses between ECU, Rpm/Speed Ratio and Gear Voltage.
            Data_Item.Channel_Functions.Add("Gear" + "," + "used for gear display when not calculated");
            Data_Item.Channel_Functions.Add("Gear volts" + "," + "used for gear calculation");
            Data_Item.Channel_Functions.Add("Calibration" + "," + "used for display");
            Data_Item.Channel_Functions.Add("Accel long" + "," + "used for logging start, torque and power calculations");
            // Lap count and Prev lap time apply when 'Beacon source' under lap timing is set to
            // CAN, the last of its five choices.
            Data_Item.Channel_Functions.Add("Lap count" + "," + "used for lap display when the lap beacon source is CAN");
            Data_Item.Channel_Functions.Add("Prev lap time" + "," + "used for lap display when the lap beacon source is CAN");
            Data_Item.Channel_Functions.Add("Page control" + ", " + "used for controlling display page change from analog or CAN input");

            // CAN BUSES

            // CAN1 PROTOCOL
            CAN_Protocol can1 = new CAN_Protocol();
            // The bus is numbered as port 1 and added before any template is attached. The
            // template lines reach it again through CAN_Buses[0] with a cast. Each template pairs
            // a name with a numeric identifier: DISABLED is 0 and CUSTOM is 255, and both come
            // first, while the named receive formats use 1 to 29. List position and identifier
            // therefore differ.
            can1.hardware.CAN_Port = 1;
            //CAN1 PROTOCOL TEMPLATES
            CAN_Buses.Add(can1);
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("DISABLED", 0));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("CUSTOM", 255));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM Infinity", 1));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM Series 2", 2));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("BMW-MINI DME4 DDE4", 3));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("DTA S", 4));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("ECUMASTER", 5));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("EFI EURO1/96", 6));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("EFI EURO4", 7));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("EMTRON", 8));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("EOBD ISO-15765", 9));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech V1", 10));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech V2", 11));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Link/Vipec", 12));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("MBE 9A4", 13));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Mectronik MKE1", 14));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Mectronik MKE4", 15));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Mectronik MKE6", 16));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("MEGASQUIRT", 17));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec M800", 18));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec M84", 19));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec M1", 20));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("SC Tornado", 21));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("SYBELE", 22));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Syvecs 350Z", 23));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Syvecs 997T", 24));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Syvecs GTR", 25));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Syvecs Valralio", 26));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Valralio Knock Monitor", 27));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM 4CH Wideband", 28));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec LTC", 29));

            // RS232 BUSES


            // RS232 COM1 PROTOCOL
            RS232_Protocol com1 = new RS232_Protocol();
            // Same pattern as the CAN bus: port 1, added to RS232_Buses and then reached as
            // RS232_Buses[0]. DISABLED 0 and CUSTOM 255 come first, followed by receive formats
            // numbered 1 to 5.
            com1.hardware.RS232_Port = 1;
            //RS232 COM1 PROTOCOL TEMPLATES
            RS232_Buses.Add(com1);
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("DISABLED", 0));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("CUSTOM", 255));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("DTA E48/P8PRO", 1));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("AEM Series 2", 2));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Vipec/Link", 3));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Motec M800", 4));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("NMEA GPS", 5));

            // SDM HARDWARE
            ANALOG_Input analog1 = new ANALOG_Input { pin = 1, input_number = 1, pull_up_available = 1 };
            // Analog inputs are on pins 1 to 4, each with input_number equal to its pin. Only
            // inputs 1 and 2 report a pull-up (pull_up_available = 1); inputs 3 and 4 report 0.
            // All four are built before being added to AN_Inputs in input order.
            ANALOG_Input analog2 = new ANALOG_Input { pin = 2, input_number = 2, pull_up_available = 1 };
            ANALOG_Input analog3 = new ANALOG_Input { pin = 3, input_number = 3, pull_up_available = 0 };
            ANALOG_Input analog4 = new ANALOG_Input { pin = 4, input_number = 4, pull_up_available = 0 };
            AN_Inputs.Add(analog1);
            AN_Inputs.Add(analog2);
            AN_Inputs.Add(analog3);
            AN_Inputs.Add(analog4);
            // Digital inputs repeat the analog layout: pins 1 to 4 and the same pull-up pattern.
            // The reverse gear setting offers digital inputs 1 to 3, while the beacon and logging
            // settings refer to inputs 1 to 4.
            DIGITAL_Input digital1 = new DIGITAL_Input { pin = 1, input_number = 1, pull_up_available = 1 };
            DIGITAL_Input digital2 = new DIGITAL_Input { pin = 2, input_number = 2, pull_up_available = 1 };
            DIGITAL_Input digital3 = new DIGITAL_Input { pin = 3, input_number = 3, pull_up_available = 0 };
            DIGITAL_Input digital4 = new DIGITAL_Input { pin = 4, input_number = 4, pull_up_available = 0 };
            DI_Inputs.Add(digital1);
            DI_Inputs.Add(digital2);
            DI_Inputs.Add(digital3);
            DI_Inputs.Add(digital4);
            // All four frequency inputs report a pull-up. In the analog and digital groups only
            // the first two do.
            FREQUENCY_Input frequency1 = new FREQUENCY_Input { pin = 1, input_number = 1, pull_up_available = 1 };
            FREQUENCY_Input frequency2 = new FREQUENCY_Input { pin = 2, input_number = 2, pull_up_available = 1 };
            FREQUENCY_Input frequency3 = new FREQUENCY_Input { pin = 3, input_number = 3, pull_up_available = 1 };
            FREQUENCY_Input frequency4 = new FREQUENCY_Input { pin = 4, input_number = 4, pull_up_available = 1 };
            FREQ_Inputs.Add(frequency1);
            FREQ_Inputs.Add(frequency2);
            FREQ_Inputs.Add(frequency3);
            FREQ_Inputs.Add(frequency4);
            // There is one auxiliary output, numbered 1 but wired to pin 5 and flagged as high
            // side. AUX_Outputs ends up with this single entry.
            AUX_Output aux1 = new AUX_Output { output_number = 1, pin = 5, is_high_side = true };
            AUX_Outputs.Add(aux1);

            // INTERN CHANNELS ARRAY INIT
            INT_Channels.Add(new INTERN_Channel("VBAT", "Device Supply Voltage", 0, 24, 0));
            // These are the device's own channels, in contrast to the external channels mapped to
            // FUNC_ identifiers. Each takes a short name, a longer description and three numbers
            // whose meaning is defined by INTERN_Channel. They are added in a fixed order,
            // starting with VBAT and this calculated gear.
            INT_Channels.Add(new INTERN_Channel("GEAR", "Calculated Gear", 0, 0, 0));

            // The two tripmeters and the odometer have their own settings group further down. That
            // group holds a shared speed source and separate reset choices for TRIP 1 and TRIP 2.
            INT_Channels.Add(new INTERN_Channel("TRIP 1", "Tripmeter 1", 0, 19, 2));
            INT_Channels.Add(new INTERN_Channel("TRIP 2", "Tripmeter 2", 0, 19, 2));
            INT_Channels.Add(new INTERN_Channel("ODO", "Odometer", 0, 18, 2));

            INT_Channels.Add(new INTERN_Channel("Time", "Current time", 0, 128, 0));

            // The two alarm channels use their short name as their description as well.
            INT_Channels.Add(new INTERN_Channel("ALARMS1", "ALARMS1", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel("ALARMS2", "ALARMS2", 0, 48, 0));

            // The lap group covers the current lap number, its time and distance, the best lap
            // time and its lap number, and the prediction channel dLAP t.
            INT_Channels.Add(new INTERN_Channel("LAP", "Current Lap", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("LAP t", "Current Lap Time", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel("LAP dist", "Current Lap Distance", 0, 19, 3));

            INT_Channels.Add(new INTERN_Channel("bLAP t", "Best Lap Time", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel("bLAP n", "Best Lap Number", 0, 0, 0));

            INT_Channels.Add(new INTERN_Channel("dLAP t", "Lap Prediction", 0, 29, 4));

            // Two thermocouple channels and the device temperature are added here. The K type is
            // stated only in the descriptions.
            INT_Channels.Add(new INTERN_Channel("EGT1", "K Thermocouple 1", 0, 14, 0));
            INT_Channels.Add(new INTERN_Channel("EGT2", "K Thermocouple 2", 0, 14, 0));
            INT_Channels.Add(new INTERN_Channel("Int Temp", "Device Temperature", 0, 13, 0));

            INT_Channels.Add(new INTERN_Channel("LOG Time", "time from log start", 0, 29, 1));


            //  DEVICE SETTINGS FORM - GENERIC
            Settings.Add(new Valralio_Device_Setting("+ SHIFT LIGHT SETUP             ", 0));
            // Entries are kept in the order added. A label starting with '+' opens a group and
            // passes 0. A numeric entry passes a FUNC_ identifier that links the value to that
            // function; all seven shift points here use FUNC_rpm. An entry with a choice list
            // passes the choices as one comma-separated string, followed by 0.
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 1st Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 2nd Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 3rd Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 4th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 5th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 6th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 7th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light Pattern          ", "Solid,Flashing", 0));

            // Gear ratios run reverse, neutral, then 1st to 7th, nine entries in all. They pass 0,
            // the placeholder position, rather than a function identifier.
            Settings.Add(new Valralio_Device_Setting("+ GEAR DETECTION SETUP          ", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Display Pop Up Enabled  ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Detection Source        ", "ECU,Rpm/Speed Ratio,Gear Voltage", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Reverse Source          ", "ECU/Calculated,DIGITAL INPUT 1,DIGITAL INPUT 2,DIGITAL INPUT 3", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio Reverse           ", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio Neutral           ", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 1st               ", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 2nd               ", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 3rd               ", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 4th               ", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 5th               ", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 6th               ", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 7th               ", 0));

            Settings.Add(new Valralio_Device_Setting("+ PAGES SETUP                   ", 0));
            // Units are carried in the labels. 'x100ms' means a stored 5 reads as 500 ms; the
            // trailing 's' and 'm' on later labels mark seconds and minutes.
            Settings.Add(new Valralio_Device_Setting(" Pages Autoswitch Delay x100ms", 0));
            // Five page slots name which page applies in each state, from startup to error. Like
            // the gear ratios, they pass 0 instead of a function identifier.
            Settings.Add(new Valralio_Device_Setting(" Page: Startup                ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Warmup                 ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Normal                 ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Race                   ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Error                  ", 0));
            Settings.Add(new Valralio_Device_Setting(" Splash screen display s", 0));
            Settings.Add(new Valralio_Device_Setting(" Night dim %                  ", 0));

            // Each alarm group opens with a '+ Alarm ... Enable' switch offering NO,YES, followed
            // by its limits indented further. The three general alarm message entries come before
            // any group.
            Settings.Add(new Valralio_Device_Setting("+ ALARMS SETUP                  ", 0));
            Settings.Add(new Valralio_Device_Setting(" Alarm Messages Autoreset     ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting(" Alarm Message Min Show Time s", 0));
            Settings.Add(new Valralio_Device_Setting(" Alarm Message Reappear Time m", 0));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Boost Enable           ", "NO,YES", 0));
            // No FUNC_ identifier exists for boost, so the boost limit borrows FUNC_map.
            Settings.Add(new Valralio_Device_Setting("      Boost Max               ", FUNC_map));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Oil Pres Enable        ", "NO,YES", 0));
            // Oil pressure minimums form a table of ten points in 1000 rpm steps, from 1000 to
            // 10000 rpm, all bound to FUNC_oil_pres. Changing the number of points moves every
            // later entry in the settings list.
            Settings.Add(new Valralio_Device_Setting("      Oil Pres Min 1000rpm    ", FUNC_oil_pres));
            Settings.Add(new Valralio_Device_Setting("      Oil Pres Min 2000rpm    ", FUNC_oil_pres));
            Settings.Add(new Valralio_Device_Setting("      Oil Pres Min 3000rpm    ", FUNC_oil_pres));
            Settings.Add(new Valralio_Device_Setting("      Oil Pres Min 4000rpm    ", FUNC_oil_pres));
            Settings.Add(new Valralio_Device_Setting("      Oil Pres Min 5000rpm    ", FUNC_oil_pres));
            Settings.Add(new Valralio_Device_Setting("      Oil Pres Min 6000rpm    ", FUNC_oil_pres));
            Settings.Add(new Valralio_Device_Setting("      Oil Pres Min 7000rpm    ", FUNC_oil_pres));
            Settings.Add(new Valralio_Device_Setting("      Oil Pres Min 8000rpm    ", FUNC_oil_pres));
            Settings.Add(new Valralio_Device_Setting("      Oil Pres Min 9000rpm    ", FUNC_oil_pres));
            Settings.Add(new Valralio_Device_Setting("      Oil Pres Min 10000rpm   ", FUNC_oil_pres));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Fuel Pres Enable       ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Fuel Pres Min           ", FUNC_fuel_pres));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Lambda Enable          ", "NO,YES", 0));
            // The lambda alarm has entry conditions and a table. The minimum Map and TPS entries
            // borrow FUNC_map and FUNC_tps, and the minimum time is in 100 ms steps. The maximum
            // table has nine points from 2000 to 10000 rpm, one fewer than the oil pressure table
            // because it starts at 2000.
            Settings.Add(new Valralio_Device_Setting("      Lambda Min Map          ", FUNC_map));
            Settings.Add(new Valralio_Device_Setting("      Lambda Min TPS          ", FUNC_tps));
            Settings.Add(new Valralio_Device_Setting("      Lambda Min Time x100ms  ", 0));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 2000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 3000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 4000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 5000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 6000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 7000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 8000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 9000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 10000rpm     ", FUNC_lambda));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Knock Enable           ", "NO,YES", 0));
            // Knock is limited in two ways: the level against FUNC_knock_level and the count
            // against FUNC_knock_count.
            Settings.Add(new Valralio_Device_Setting("      Knock Level Max         ", FUNC_knock_level));
            Settings.Add(new Valralio_Device_Setting("      Knock Count Max         ", FUNC_knock_count));

            Settings.Add(new Valralio_Device_Setting(" + Alarm EGT Enable             ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      EGT Max                 ", FUNC_egt));
            // The EGT alarm pairs its maximum with a minimum time in 100 ms steps. That time entry
            // passes no function identifier.
            Settings.Add(new Valralio_Device_Setting("      EGT Min Time x100ms     ", 0));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Water Temp Enable      ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Water Temp Max          ", FUNC_water_temp));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Oil Temp Enable        ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Oil Temp Max            ", FUNC_oil_temp));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Crankcase Pres Enable  ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Crankcase Pres Max      ", FUNC_crankcase_pres));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Air Temp Enable        ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Air Temp Max            ", FUNC_air_temp));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Fuel Temp Enable       ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Fuel Temp Max           ", FUNC_fuel_temp));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Battery Volts Enable   ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Battery Volts Min       ", FUNC_battery_V));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Injector Duty Enable   ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Injector Duty Max       ", FUNC_injector_duty));

            Settings.Add(new Valralio_Device_Setting(" Alarm Ecu Sensor Enable      ", "NO,YES", 0));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Fuel Level Enable      ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Fuel Level Min          ", FUNC_fuel_level));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Ecu Temp Enable        ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Ecu Temp Max            ", FUNC_ecu_temp));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Gearbox Temp Enable    ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Gearbox Temp Max        ", FUNC_gear_temp));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Diff Temp Enable       ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Diff Temp Max           ", FUNC_diff_temp));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Wheel Slip Enable      ", "NO,YES", 0));
            // Wheel slip picks its reference from the same five speed choices as the odometer
            // group. Its lock and spin thresholds are percentages with no function identifier.
            Settings.Add(new Valralio_Device_Setting("      Reference Speed Source  ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", 0));
            Settings.Add(new Valralio_Device_Setting("      Threshold Lock %        ", 0));
            Settings.Add(new Valralio_Device_Setting("      Threshold Spin %        ", 0));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Tyre Pressure Enable   ", "NO,YES", 0));
            // One low pressure threshold serves the tyre pressure alarm and takes the front-left
            // identifier FUNC_FL_tyre_pres. The other three corners have function identifiers but
            // no threshold entries of their own. The temperature threshold below does the same
            // with FUNC_FL_tyre_temp.
            Settings.Add(new Valralio_Device_Setting("      Low Pressure Threshold  ", FUNC_FL_tyre_pres));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Tyre Temperature Enable", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      High Temp Threshold     ", FUNC_FL_tyre_temp));

            Settings.Add(new Valralio_Device_Setting("+ ODOMETER AND TRIPMETER SETUP  ", 0));
            // The speed source list repeats the wheel slip choices. Both tripmeter reset entries
            // offer NEVER, POWERUP and NOW.
            Settings.Add(new Valralio_Device_Setting(" Speed source                 ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", 0));
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 1 reset on         ", "NEVER,POWERUP,NOW", 0));
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 2 reset on         ", "NEVER,POWERUP,NOW", 0));

            Settings.Add(new Valralio_Device_Setting("+ LAP TIMING SETUP              ", 0));
            // Lap timing holds the new lap display time and the initial lap and delta polarity
            // choices. It also holds a lap reset with the same NEVER, POWERUP and NOW choices, a
            // beacon source of four digital inputs or CAN, and a beacon ignore time in seconds.
            Settings.Add(new Valralio_Device_Setting(" New Lap Display Time s       ", 0));
            Settings.Add(new Valralio_Device_Setting(" Count Initial lap            ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting(" Delta Polarity               ", "negative = faster,negative = slower", 0));
            Settings.Add(new Valralio_Device_Setting(" Reset laps on                ", "NEVER,POWERUP,NOW", 0));
            Settings.Add(new Valralio_Device_Setting(" Beacon source                ", "DIGITAL INPUT 1,DIGITAL INPUT 2,DIGITAL INPUT 3,DIGITAL INPUT 4,CAN", 0));
            Settings.Add(new Valralio_Device_Setting(" Beacon ignore time s         ", 0));

            Settings.Add(new Valralio_Device_Setting("+ LOGGING SETUP                 ", 0));
            // Five start thresholds are bound to the rpm, tps, map, ground speed and longitudinal
            // acceleration functions. Four digital input conditions each offer NOT USED, LOW or
            // HIGH. Three timing limits follow, in seconds and minutes as their labels state.
            Settings.Add(new Valralio_Device_Setting(" Logging Start if RPM >       ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Logging Start if TPS >       ", FUNC_tps));
            Settings.Add(new Valralio_Device_Setting(" Logging Start if MAP >       ", FUNC_map));
            Settings.Add(new Valralio_Device_Setting(" Logging Start if SPEED >     ", FUNC_ground_speed));
            Settings.Add(new Valralio_Device_Setting(" Logging Start if ACCEL_Long >", FUNC_accel_long));
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI1 =      ", "NOT USED,LOW,HIGH", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI2 =      ", "NOT USED,LOW,HIGH", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI3 =      ", "NOT USED,LOW,HIGH", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI4 =      ", "NOT USED,LOW,HIGH", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Minimum Time sec     ", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Maximum Time min     ", 0));
            Settings.Add(new Valralio_Device_Setting(" Logging Stop Hold Off Time s ", 0));

            // DISPLAY PAGES
            Pages_Selection.Add(new Display_Page_300_500("Data list x8", false, 0, true, "Data8"));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value top", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 2", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 3", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 4", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 5", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 6", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 7", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            // Pages_Selection[0], added just above, holds eight value slots. Each later page is
            // reached through Pages_Selection by its position in the list, not by the number
            // passed as the third argument: Dual Gauge sits at index 4 with 43, and Tachometer at
            // index 6 with 7. Inserting a page type shifts every later index used in the casts.
            Pages_Selection.Add(new Display_Page_300_500("Data list x4", false, 1, true, "Data4"));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value top", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 2", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 3", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            // The two-item list is index 2. Its slot count matches its label, as with the eight
            // and four item lists.
            Pages_Selection.Add(new Display_Page_300_500("Data list x2", false, 2, true, "Data2"));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value top", 0));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            // The full screen page is index 3 and has a single value slot.
            Pages_Selection.Add(new Display_Page_300_500("Data item full screen", false, 3, true, "Data1"));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value ", 0));

            Pages_Selection.Add(new Display_Page_300_500("Dual Gauge", false, 43, true, "Gauge2"));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge display top", 0));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge display bottom", 0));

            // The gear page is index 5 and gets no settings, which is why the next page,
            // Tachometer, is reached as index 6.
            Pages_Selection.Add(new Display_Page_300_500("Gear + RPM display (vertical)", true, 6, false, "Gear"));

            Pages_Selection.Add(new Display_Page_300_500("Tachometer + Data item", false, 7, true, "Tacho"));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            // The flags list, index 7, has eight flag positions arranged as left and right over
            // four rows.
            Pages_Selection.Add(new Display_Page_300_500("Flags list x8", false, 8, true, "Flags8"));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag top left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag top right", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2, left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2, right", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3, left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3, right", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag bottom left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag bottomright", 0));


            // This runs once all page types exist, before the starting page is copied.
            Compile_Display_Pages();
            // The first active page is built from Pages_Selection[0], the eight-value data list,
            // through the constructor that takes an existing page. Display_Pages therefore starts
            // with one page of that type.
            Display_Pages.Add(new Display_Page_300_500((Display_Page_300_500)Pages_Selection[0]));

            /* MEMORY ARRAY ADDRESSING */

            ADDR_SETTINGS = 0;   //equal to sizeof(DEV_Settings_TypeDef)
            // Memory map offsets. From ADDR_SETTINGS at 0 up to ADDR_COM_DATA_SOURCE at 20464,
            // each address is higher than the one before, and the gap to the next address is the
            // room left for that block. For example, settings get 1600 bytes and limits get 2112 -
            // 1600 = 512.
            ADDR_LIMITS = 1600;   //equal to sizeof(Valralio_Display_Page_Settings_TypeDef)
            ADDR_CHART_LABELS = 2112;   //equal to (DEVICE_display_parameters_limits * sizeof(Display_Chart_Label_TypeDef))
            ADDR_PAGE_LIST = 3136;
            ADDR_PAGES_CONFIG = 3168;   //equal to (sizeof(PAGE_Configuration_TypeDef) * DEVICE_max_pages_number)
            ADDR_PAGES_TOTAL = 3920;
            ADDR_DATASETS = 3936;   //equal to (sizeof(OBD_Dataset_TypeDef) * DEVICE_review_datasets_number)
            ADDR_OBD_SETTINGS = 4192;   //equal to sizeof(OBD_TypeDef)
            ADDR_OBD_DETECTED = 4448;
            ADDR_OBD_DETECTED2 = 4528;
            ADDR_LOG_GRAPH_FACTORS = 4608;   //equal to (DEVICE_display_parameters_limits * sizeof(float))
            ADDR_ECU_PROTOCOL_SETTTINGS = 5120;   //equal to sizeof(CAN_PROTOCOL_TypeDef)
            ADDR_ANALOGS = 5152;   //equal to (sizeof(PORT_TypeDef) * LOC_AN_Total)
            ADDR_DIGITALS = 5440;   //equal to (sizeof(PORT_TypeDef) * LOC_DI_Total)
            ADDR_FREQUENCY = 5488;   //equal to (sizeof(FREQ_CHANNEL_TypeDef) * LOC_FREQ_Total)
            ADDR_AUX = 5520;   //equal to (sizeof(AUX_CHANNEL_TypeDef) * LOC_AUX_Total)
            ADDR_PAGE_NAMES = 5616;
            // Worked sizes: the custom CAN receive block spans 14128 - 5936 = 8192 bytes, which
            // over DEVICE_max_can_rx_items of 128 gives 64 bytes per item. The transmit block
            // spans 14960 - 14192 = 768 bytes, or 48 per message for 16 messages. Raising either
            // count without moving the following addresses would make the blocks overlap.
            ADDR_CAN_RX = 5936;   //equal to (sizeof(CUSTOM_CAN_RX_Item_TypeDef) * DEVICE_max_can_rx_items)
            ADDR_CAN_SETUP = 14128;   //equal to (sizeof(CUSTOM_CAN_Common_TypeDef) * LOC_CAN_number)
            ADDR_CAN_TX = 14192;   //equal to (sizeof(Custom_CAN_TX_TypeDef) * DEVICE_max_can_tx_messages)
            ADDR_INTERNS = 14960;   //equal to (sizeof(IN_CHANNEL_TypeDef) * LOC_IN_Total)
            ADDR_CUSTOM_RS232 = 15616;   //equal to sizeof(CUSTOM_COM_TypeDef)
            ADDR_RS232_SETUP = 17664;   //equal to (sizeof(CUSTOM_RS232_Common_TypeDef) * LOC_RS232__number)
            // This is the highest address below ADDR_SETTINGS_RANGE_END (20480), leaving 16 bytes
            // to the end of that range.
            ADDR_COM_DATA_SOURCE = 20464;
            ADDR_MATH = 32768;   //equal to (sizeof(Math_Channel_TypeDef) * DEVICE_max_math_channels)
            ADDR_CUSTOM_ALARMS = 32768; //Same address of Virtual Channels, mean it is not allowed to use Virtual Channels in devices with customizable alarms
            // The three accelerometer offsets sit at consecutive addresses 32688, 32689 and 32690.
            // That is above the settings range end and 80 bytes below ADDR_MATH.
            ADDR_ACCEL_OFFSET_LONG = 32688;
            ADDR_ACCEL_OFFSET_LAT = 32689;
            ADDR_ACCEL_OFFSET_VERT = 32690;

            /* DEVICE LEVEL CONSTANST */
            DEVICE_settings_number = 150;  //DEV_Settings_TypeDef struct members number
            DEVICE_logbuffer_size = 62;
            DEVICE_flagbuffer_size = 64; //8 bytes are reserved to internal device logging channels functions
            DEVICE_display_parameters_limits = 0;
            DEVICE_display_parameter_chart_labels = 128;
            DEVICE_log_graph_factors = 0;
            DEVICE_max_pages_number = 16;
            DEVICE_bytes_per_page_configuration = 18;  // total number of bytes for page setting parameters
            DEVICE_review_datasets_number = 0;
            // These receive and transmit limits are the counts used in the worked sizes for
            // ADDR_CAN_RX and ADDR_CAN_TX. Changing them means rechecking the addresses that
            // follow.
            DEVICE_max_can_rx_items = 128;
            DEVICE_max_can_tx_messages = 16;
            DEVICE_max_rs232_rx_items = 64;

            // The settings range covers every block from ADDR_SETTINGS through
            // ADDR_COM_DATA_SOURCE, but not the accelerometer offsets or ADDR_MATH, which lie
            // above 20480.
            ADDR_SETTINGS_RANGE_START = 0;
            ADDR_SETTINGS_RANGE_END = 20480;

        }
    }
}
