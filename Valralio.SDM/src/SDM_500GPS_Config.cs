/*
 * Builds the whole configuration description of the SDM500GPS display in one constructor, on top
 * of Valralio_Config. The constructor fills the inherited lists in a fixed order: channel function
 * names, two CAN buses and one RS232 bus with their receive protocol templates, analog, digital,
 * frequency and auxiliary pins, internal channels and alarm flags, grouped device settings, and
 * display page templates with their slots. It then compiles the display pages, lays out the memory
 * address map and sets the size limits. initialise_can1_template runs separately; it rebuilds the
 * first CAN bus from its selected receive mode and then recompiles the configuration.
 */
using System;
using System.Linq;
using Valralio.DataTypes;

namespace Valralio.SDM
{
    /// <summary>
    /// The class declares only the FUNC_ numbers and the init methods. Every list, address and
    /// limit it touches is inherited from Valralio_Config and filled by the constructor.
    /// </summary>
    public class SDM_500GPS_Config : Valralio_Config
    {
        /// <summary>
        /// Channel function numbers run from 0 to 45 in steps of one. Each value equals the
        /// position of the matching Data_Item.Channel_Functions entry added in the constructor. For
        /// example FUNC_oil_pres is 4, and "Oil pres" is the fifth entry, after "---", "Rpm", "Tps"
        /// and "Map". Settings pass one of these as their last argument. FUNC_none pairs with the
        /// "---" entry and is passed by headers and by most option and time settings.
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
        /// <summary>
        /// FUNC_sensor_fault1 is the only sensor fault number any setting here passes, and it goes
        /// with the Alarm Ecu Sensor Enable row. Numbers 18 to 20 mirror the Sensor fault2 to
        /// Sensor fault4 entries.
        /// </summary>
        private static byte FUNC_sensor_fault1 = 17;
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
        /// <summary>
        /// Front-left tyre pressure and tyre temperature (31 and 35) are the only tyre numbers that
        /// settings pass. The other corners have numbers here that match their own channel function
        /// entries.
        /// </summary>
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
        /// The highest number, 45, pairs with the last Channel_Functions entry, so that list ends
        /// up with 46 entries, positions 0 to 45.
        /// </summary>
        private const byte FUNC_page_control = 45;

        /// <summary>
        /// Later blocks reach earlier ones by position, such as CAN_Buses[0] and [1] right after
        /// the two bus Adds and Pages_Selection[n] right after each page Add. Inserting or
        /// reordering an Add therefore shifts every index that follows it.
        /// </summary>
        public SDM_500GPS_Config()
        {
            // Sets the type code from the inherited DEVICE_TYPE_SDM500GPS constant and the
            // matching display string before any list is filled.
            device_type = DEVICE_TYPE_SDM500GPS;
            device_type_str = "SDM500GPS";


            //*****************************
            //****Channel functions
            //*****************************
            Data_Item.Channel_Functions.Clear();
            // Position 0 has an empty text after the comma, and FUNC_none (0) lines up with it.
            // Each entry is a label, a comma and a note on where the device uses that function.
            // The Clear above means the list holds exactly these 46 entries afterwards, whatever
            // it held before.
            Data_Item.Channel_Functions.Add(
                "---,");
            // Rpm, at position 1, is the only function whose text includes the shift light. The
            // seven per-gear shift RPM rows, the LED step and the RPM logging start all pass
            // FUNC_rpm.
            Data_Item.Channel_Functions.Add(
                "Rpm,used for shift light, auto page switch, logging start, alarms, engine log");
            Data_Item.Channel_Functions.Add(
                "Tps,used for auto page switch, logging start, alarms, engine log");
            Data_Item.Channel_Functions.Add(
                "Map,used for auto page switch, logging start, alarms, engine log");
            Data_Item.Channel_Functions.Add(
                "Oil pres,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Fuel pres,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Lambda,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Knock level,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Knock count,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Egt,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Water temp,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Oil temp,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Crankcase pres,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Air temp,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Fuel temp,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Battery V,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Injector duty,used for alarm");
            // Positions 17 to 20 are the four sensor fault entries, and all four share the same
            // use text. Settings tie only the first of them to a row.
            Data_Item.Channel_Functions.Add(
                "Sensor fault1,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add(
                "Sensor fault2,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add(
                "Sensor fault3,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add(
                "Sensor fault4,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add(
                "Fuel level,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Ecu temp,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Gear temp,used for alarm");
            Data_Item.Channel_Functions.Add(
                "Diff temp,used for alarm");
            // Ground speed (25) backs the odometer and tripmeter. Only the "Logging Start if SPEED
            // >" row passes FUNC_ground_speed; the odometer and wheel-slip speed sources are
            // picked from option lists instead.
            Data_Item.Channel_Functions.Add(
                "Ground speed,used for odometer, tripmeter and alarms");
            Data_Item.Channel_Functions.Add(
                "Drive speed,used for alarm");
            Data_Item.Channel_Functions.Add(
                "FL wheel speed,used for alarm");
            Data_Item.Channel_Functions.Add(
                "FR wheel speed,used for alarm");
            Data_Item.Channel_Functions.Add(
                "RL wheel speed,used for alarm");
            Data_Item.Channel_Functions.Add(
                "RR wheel speed,used for alarm");
            // The four tyre pressure entries (31 to 34) and four tyre temperature entries (35 to
            // 38) mention a dedicated page. The Tires page template is added further down with id
            // 0x3C.
            Data_Item.Channel_Functions.Add(
                "FL tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add(
                "FR tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add(
                "RL tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add(
                "RR tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add(
                "FL tyre temp,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add(
                "FR tyre temp,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add(
                "RL tyre temp,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add(
                "RR tyre temp,used for alarm and dedicated page");
            // Gear (39) and Gear volts (40) go with the ECU and Gear Voltage choices of the Gear
            // Detection Source setting.
            Data_Item.Channel_Functions.Add(
                "Gear,used for gear display when not calculated");
            Data_Item.Channel_Functions.Add(
                "Gear volts,used for gear calculation");
            Data_Item.Channel_Functions.Add(
                "Calibration,used for display");
            Data_Item.Channel_Functions.Add(
                "Accel long,used for logging start, torque and power calculations");
            // Lap count (43) and Prev lap time (44) apply when Beacon source is set to CAN, its
            // fifth choice. No setting passes either number.
            Data_Item.Channel_Functions.Add(
                "Lap count,used for lap display when the lap beacon source is CAN");
            Data_Item.Channel_Functions.Add(
                "Prev lap time,used for lap display when the lap beacon source is CAN");
            // Page control (45) goes with the CAN, Analog IN 1 and Analog IN 2 choices of the Page
            // Control Source setting.
            Data_Item.Channel_Functions.Add(
                "Page control, used for controlling display page change from analog or CAN input");

            // The first CAN bus uses hardware port 1. Each template below pairs a display name
            // with a protocol id, and the ids are not in list order: CUSTOM comes second with id
            // 255, and ids 1 to 26 follow. The case values in initialise_can1_template match these
            // ids.
            CAN_Buses.Add(new CAN_Protocol());
            ((CAN_Protocol)CAN_Buses[0]).hardware.CAN_Port = 1;
            // The second CAN bus uses port 2 and has five templates. List position and id differ
            // here too: Valralio Knock Monitor is last but has id 1, while the third and fourth
            // entries have ids 2 and 3. An index into protocol_templates is therefore not the
            // protocol id.
            CAN_Buses.Add(new CAN_Protocol());
            ((CAN_Protocol)CAN_Buses[1]).hardware.CAN_Port = 2;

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

            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("DISABLED", 0));
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("CUSTOM", 255));
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM 4CH Wideband", 2));
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec LTC", 3));
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("Valralio Knock Monitor", 1));

            // The single RS232 bus uses port 1 and has eight templates, again with ids out of list
            // order. DTA E48/P8PRO is fourth with id 1, and NMEA GPS is seventh with id 5.
            RS232_Buses.Add(new RS232_Protocol());
            ((RS232_Protocol)RS232_Buses[0]).hardware.RS232_Port = 1;

            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("DISABLED", 0));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("CUSTOM", 255));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("AEM Series 2", 2));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("DTA E48/P8PRO", 1));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Motec M4/M48", 6));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Motec M800", 4));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("NMEA GPS", 5));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Vipec/Link", 3));

            //----------------
            //---Add convenient lists to access inputs of different type
            //---They references same inputs, not create new inputs
            //----------------

            ANALOG_Input AN1 = new ANALOG_Input();
            // Analog input 1 uses pin 11, the same pin number as DIN1 below, and analog input 2
            // uses pin 10 like DIN2. AN_Inputs and DI_Inputs hold separate objects that carry the
            // same pin numbers.
            AN1.pin = 11;
            // input_number counts from 1 and follows the order in which inputs are added to their
            // list.
            AN1.input_number = 1;
            // Both analog inputs and the first two digital inputs report a pull-up as available
            // (1). DIN3 and the frequency input report 0.
            AN1.pull_up_available = 1;

            ANALOG_Input AN2 = new ANALOG_Input();
            AN2.pin = 10;
            AN2.input_number = 2;
            AN2.pull_up_available = 1;

            // The inputs are added in input_number order, so AN_Inputs[0] is input 1 and
            // AN_Inputs[1] is input 2.
            AN_Inputs.Add(AN1);
            AN_Inputs.Add(AN2);


            DIGITAL_Input DIN1 = new DIGITAL_Input();
            DIN1.pin = 11;
            DIN1.input_number = 1;
            DIN1.pull_up_available = 1;
            DIGITAL_Input DIN2 = new DIGITAL_Input();
            DIN2.pin = 10;
            DIN2.input_number = 2;
            DIN2.pull_up_available = 1;
            DIGITAL_Input DIN3 = new DIGITAL_Input();
            // DIN3 uses pin 13, which FIN1 also uses, so the third digital input and the only
            // frequency input share one pin number.
            DIN3.pin = 13;
            DIN3.input_number = 3;
            DIN3.pull_up_available = (byte)0;

            // DI_Inputs ends with three entries, with index i holding input i+1. The Gear Reverse
            // Source, Beacon source and the three "Logging Active if DI" settings name these
            // inputs as 1 to 3 in the same order.
            DI_Inputs.Add(DIN1);
            DI_Inputs.Add(DIN2);
            DI_Inputs.Add(DIN3);

            FREQUENCY_Input FIN1 = new FREQUENCY_Input();
            FIN1.pin = 13;
            FIN1.input_number = 1;
            FIN1.pull_up_available = 0;

            // FIN1 is the only frequency input, so FREQ_Inputs has one entry.
            FREQ_Inputs.Add(FIN1);

            // There are two auxiliary outputs, numbered 1 and 2, on pins 21 and 22. Both set
            // is_high_side to false.
            AUX_Output AUX1 = new AUX_Output();
            AUX1.output_number = 1;
            AUX1.pin = 21;
            AUX1.is_high_side = false;
            AUX_Output AUX2 = new AUX_Output();
            AUX2.output_number = 2;
            AUX2.pin = 22;
            AUX2.is_high_side = false;

            // The outputs are added in output_number order, the same way as the input lists.
            AUX_Outputs.Add(AUX1);
            AUX_Outputs.Add(AUX2);


            //===========================

            INT_Channels.Add(new INTERN_Channel("VBAT", "Device Supply Voltage", 0, 24, 0));
            // Internal channels are appended in a fixed order after VBAT, each taking the next
            // list position. Each passes a short name, a description and three numbers, and the
            // first number is 0 on every entry. GEAR, LAP, bLAP n, GPS speed in knots, GPS SATs
            // and GPS FIX all pass 0, 0, 0.
            INT_Channels.Add(new INTERN_Channel("GEAR", "Calculated Gear", 0, 0, 0));
            // The two tripmeters share 19 and 2. ODO differs from them only in its middle number,
            // 18.
            INT_Channels.Add(new INTERN_Channel("TRIP 1", "Tripmeter 1", 0, 19, 2));
            INT_Channels.Add(new INTERN_Channel("TRIP 2", "Tripmeter 2", 0, 19, 2));
            INT_Channels.Add(new INTERN_Channel("ODO", "Odometer", 0, 18, 2));
            INT_Channels.Add(new INTERN_Channel("Time", "Current time", 0, 128, 0));
            // ALARMS1 and ALARMS2 pass identical numbers, 0, 48, 0. The alarm flags themselves are
            // added separately by Add_SDM_and_uSDM_ALARMSFLAGS after this list.
            INT_Channels.Add(new INTERN_Channel("ALARMS1", "ALARMS1", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel("ALARMS2", "ALARMS2", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel("LAP", "Current Lap", 0, 0, 0));
            // LAP t, bLAP t and LOG Time all pass 29 and 1. The lap prediction dLAP t keeps 29 but
            // ends in 4.
            INT_Channels.Add(new INTERN_Channel("LAP t", "Current Lap Time", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel("LAP dist", "Current Lap Distance", 0, 19, 3));
            INT_Channels.Add(new INTERN_Channel("bLAP t", "Best Lap Time", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel("bLAP n", "Best Lap Number", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("dLAP t", "Lap Prediction", 0, 29, 4));
            // EGT1 and EGT2 share 14, while the device temperature channel below passes 13.
            INT_Channels.Add(new INTERN_Channel("EGT1", "K Thermocouple 1", 0, 14, 0));
            INT_Channels.Add(new INTERN_Channel("EGT2", "K Thermocouple 2", 0, 14, 0));
            INT_Channels.Add(new INTERN_Channel("Int Temp", "Device Temperature", 0, 13, 0));
            // The three acceleration axes come in the order long, lat, vert, all passing 32 and 0.
            // The accelerometer offsets in the address map use the same order.
            INT_Channels.Add(new INTERN_Channel("Long G", "Longtidual acceleration", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel("Lat G", "Lateral acceleration", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel("Vert G", "Vertical acceleration", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel("LOG Time", "time from log start", 0, 29, 1));
            // POWER and TORQUE pass 45 and 44. The Accel long function text and the VEHICLE SETUP
            // rows also refer to torque and power.
            INT_Channels.Add(new INTERN_Channel("POWER", "Engine Power", 0, 45, 0));
            INT_Channels.Add(new INTERN_Channel("TORQUE", "Engine Torque", 0, 44, 0));

            // This first GPS group holds speed, longitude, latitude and bearing. Longitude and
            // latitude share 123 and 2.
            INT_Channels.Add(new INTERN_Channel("GSpeed", "GPS Speed", 0, 17, 0));
            INT_Channels.Add(new INTERN_Channel("GPS Long", "GPS Longitude", 0, 123, 2));
            INT_Channels.Add(new INTERN_Channel("GPS Lat", "GPS Latitude", 0, 123, 2));
            INT_Channels.Add(new INTERN_Channel("Bearing", "GPS Bearing", 0, 22, 2));

            // The second GPS group repeats the same four quantities in the raw units given in the
            // descriptions. For example 1.00 knot is 100 in 0.01 knot units, and a bearing of 90.5
            // degrees is 9050 in 0.01 degree units.
            INT_Channels.Add(new INTERN_Channel("Gspeed x0.01kn", "GPS Speed in 0.01knot units", 0, 0, 0));
            // In units of 0.0001 minute, one arc minute is 10000, so half a minute is 5000.
            INT_Channels.Add(new INTERN_Channel("GPS Lo mm", "GPS Long x0.0001min", 0, 100, 0));
            INT_Channels.Add(new INTERN_Channel("GPS La mm", "GPS Lat x0.0001min", 0, 100, 0));
            INT_Channels.Add(new INTERN_Channel("Bearing x0.01d", "GPS Bearing in 0.01deg units", 0, 100, 1));
            // Satellite count and fix status end the list.
            INT_Channels.Add(new INTERN_Channel("GPS SATs", "GPS Satelites", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("GPS FIX", "GPS Fix Status", 0, 0, 0));


            // INT_Flags is passed by ref, so the inherited method may replace the list as well as
            // add to it. The call comes after INT_Channels is complete and before any setting is
            // added.
            Add_SDM_and_uSDM_ALARMSFLAGS(ref this.INT_Flags);
            //-------------------
            //------Settings
            //-------------------
            Settings.Add(new Valralio_Device_Setting("+ SHIFT LIGHT SETUP             ", FUNC_none));
            // Rows starting with + are section headers that pass FUNC_none. Rows under an alarm's
            // + Enable row are indented further. Most labels are padded with trailing spaces to a
            // common width for their level.
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 1st Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 2nd Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 3rd Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 4th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 5th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 6th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 7th Gear     ", FUNC_rpm));
            // The LED step passes FUNC_rpm like the seven per-gear shift RPM rows above it.
            Settings.Add(new Valralio_Device_Setting(" Shift Light LED RPM Step     ", FUNC_rpm));
            // Settings with choices pass them as one comma-separated middle argument, here
            // Progressive, Sequential and Max Contrast. Settings without choices pass only a label
            // and a function number.
            Settings.Add(new Valralio_Device_Setting(" Shift Light Pattern          ", "Progressive,Sequential,Max Contrast",FUNC_none));


            Settings.Add(new Valralio_Device_Setting("+ GEAR DETECTION SETUP          ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Gear Display Pop Up Enabled  ", "NO,YES", FUNC_none));
            // There are three gear sources: ECU, Rpm/Speed Ratio and Gear Voltage. The ratio
            // choice is the one the nine Gear Ratio rows below belong to.
            Settings.Add(new Valralio_Device_Setting(" Gear Detection Source        ", "ECU,Rpm/Speed Ratio,Gear Voltage", FUNC_none));
            // Reverse can come from the ECU or a calculation, or from DIGITAL INPUT 1 to 3, which
            // are the three DI_Inputs entries in order.
            Settings.Add(new Valralio_Device_Setting(" Gear Reverse Source          ", "ECU/Calculated,DIGITAL INPUT 1,DIGITAL INPUT 2,DIGITAL INPUT 3", FUNC_none));
            // There are nine ratio rows: reverse, neutral and 1st to 7th. The seven forward rows
            // match the seven per-gear shift RPM rows.
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio Reverse           ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio Neutral           ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 1st               ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 2nd               ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 3rd               ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 4th               ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 5th               ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 6th               ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Gear Ratio 7th               ", FUNC_none));

            Settings.Add(new Valralio_Device_Setting("+ PAGES SETUP                   ", FUNC_none));
            // The delay is counted in 100 ms units, so a value of 15 means 1.5 s.
            Settings.Add(new Valralio_Device_Setting(" Pages Autoswitch Delay x100ms", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Page: Startup                ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Page: Warmup                 ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Page: Normal                 ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Page: Race                   ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Page: Error                  ", FUNC_none));
            // Page Control Source has five choices. The last three, CAN, Analog IN 1 and Analog IN
            // 2, are the sources named in the Page control function text, and the analog choices
            // match the two analog inputs added above.
            Settings.Add(new Valralio_Device_Setting(" Page Control Source          ", "Joystic,Buttons,CAN,Analog IN 1,Analog IN 2", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Color Theme                  ", "Valralio,Color Blind,OEM Look,White", FUNC_none));
            // The trailing s marks seconds. Other labels mark their units the same way, as m, sec,
            // min, h, kg, dm2 or x100ms.
            Settings.Add(new Valralio_Device_Setting(" Splash screen display s", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Light for max brightness     ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Light for min brightness     ", FUNC_none));


            // The first three rows of this section apply to all alarm messages. Each alarm after
            // them opens with a + Enable row offering NO,YES, followed by indented threshold rows
            // that each pass the function of the channel being checked.
            Settings.Add(new Valralio_Device_Setting("+ ALARMS SETUP                  ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Alarm Messages Autoreset     ", "NO,YES", FUNC_none));
            // The minimum show time is in seconds and the reappear time in minutes, as the s and m
            // at the label ends show.
            Settings.Add(new Valralio_Device_Setting(" Alarm Message Min Show Time s", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Alarm Message Reappear Time m", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Boost Enable           ", "NO,YES", FUNC_none));
            // The boost alarm has a single threshold, tied to FUNC_map (3).
            Settings.Add(new Valralio_Device_Setting("      Boost Max               ", FUNC_map));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Oil Pres Enable        ", "NO,YES", FUNC_none));
            // Minimum oil pressure is given at ten rpm points, 1000 to 10000 in steps of 1000, all
            // passing FUNC_oil_pres. The fuel pressure alarm below has a single minimum.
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
            Settings.Add(new Valralio_Device_Setting(" + Alarm Fuel Pres Enable       ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Fuel Pres Min           ", FUNC_fuel_pres));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Lambda Enable          ", "NO,YES", FUNC_none));
            // The lambda alarm has minimum Map and TPS rows that pass FUNC_map and FUNC_tps. Its
            // minimum time row uses 100 ms units, so 5 means 0.5 s.
            Settings.Add(new Valralio_Device_Setting("      Lambda Min Map          ", FUNC_map));
            Settings.Add(new Valralio_Device_Setting("      Lambda Min TPS          ", FUNC_tps));
            Settings.Add(new Valralio_Device_Setting("      Lambda Min Time x100ms  ", FUNC_none));
            // There are nine lambda maxima, 2000 to 10000 rpm in 1000 rpm steps. That is one fewer
            // than the oil pressure table, because this one starts at 2000.
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 2000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 3000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 4000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 5000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 6000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 7000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 8000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 9000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 10000rpm     ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Knock Enable           ", "NO,YES", FUNC_none));
            // Knock has two thresholds, level and count, each with its own function number, 7 and
            // 8.
            Settings.Add(new Valralio_Device_Setting("      Knock Level Max         ", FUNC_knock_level));
            Settings.Add(new Valralio_Device_Setting("      Knock Count Max         ", FUNC_knock_count));
            Settings.Add(new Valralio_Device_Setting(" + Alarm EGT Enable             ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      EGT Max                 ", FUNC_egt));
            // The EGT minimum time uses 100 ms units, like the lambda minimum time.
            Settings.Add(new Valralio_Device_Setting("      EGT Min Time x100ms     ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Water Temp Enable      ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Water Temp Max          ", FUNC_water_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Oil Temp Enable        ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Oil Temp Max            ", FUNC_oil_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Crankcase Pres Enable  ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Crankcase Pres Max      ", FUNC_crankcase_pres));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Air Temp Enable        ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Air Temp Max            ", FUNC_air_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Fuel Temp Enable       ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Fuel Temp Max           ", FUNC_fuel_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Battery Volts Enable   ", "NO,YES", FUNC_none));
            // By their labels, battery volts, oil and fuel pressure and fuel level are minima. The
            // temperature, knock, EGT, boost, crankcase and injector duty rows are maxima.
            Settings.Add(new Valralio_Device_Setting("      Battery Volts Min       ", FUNC_battery_V));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Injector Duty Enable   ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Injector Duty Max       ", FUNC_injector_duty));
            // Unlike the other alarms, this Enable row has no + and no threshold rows. It also
            // passes FUNC_sensor_fault1 rather than FUNC_none.
            Settings.Add(new Valralio_Device_Setting(" Alarm Ecu Sensor Enable      ", "NO,YES", FUNC_sensor_fault1));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Fuel Level Enable      ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Fuel Level Min          ", FUNC_fuel_level));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Ecu Temp Enable        ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Ecu Temp Max            ", FUNC_ecu_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Gearbox Temp Enable    ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Gearbox Temp Max        ", FUNC_gear_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Diff Temp Enable       ", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Diff Temp Max           ", FUNC_diff_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Wheel Slip Enable      ", "NO,YES", FUNC_none));
            // The reference speed comes from one of five sources, and the lock and spin thresholds
            // are percentages. The odometer Speed source row below offers the same five choices.
            Settings.Add(new Valralio_Device_Setting("      Reference Speed Source  ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Threshold Lock %        ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      Threshold Spin %        ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Tyre Pressure Enable   ", "NO,YES", FUNC_none));
            // One pressure threshold and one temperature threshold cover all tyres. They pass the
            // front-left functions, 31 and 35.
            Settings.Add(new Valralio_Device_Setting("      Low Pressure Threshold  ", FUNC_FL_tyre_pres));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Tyre Temperature Enable", "NO,YES", FUNC_none));
            Settings.Add(new Valralio_Device_Setting("      High Temp Threshold     ", FUNC_FL_tyre_temp));


            Settings.Add(new Valralio_Device_Setting("+ ODOMETER AND TRIPMETER SETUP  ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Speed source                 ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", FUNC_none));
            // Both tripmeters and Reset laps on use the same three choices: NEVER, POWERUP and
            // NOW.
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 1 reset on         ", "NEVER,POWERUP,NOW", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 2 reset on         ", "NEVER,POWERUP,NOW", FUNC_none));

            Settings.Add(new Valralio_Device_Setting("+ LAP TIMING SETUP              ", FUNC_none));
            // The time is in seconds. The mode row below picks no display, a pop-up, or the Lap
            // Timing page, whose template has id 0x28.
            Settings.Add(new Valralio_Device_Setting(" New Lap Display Time s       ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" New Lap Display Mode         ", "NONE,POP-UP,LAP TIMING PAGE", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Set Start Line here          ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Set Finish Line here         ", FUNC_none));
            // Track width is in metres, as the trailing m shows.
            Settings.Add(new Valralio_Device_Setting(" Set track width m            ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Count Initial lap            ", "NO,YES", (ushort)0));
            Settings.Add(new Valralio_Device_Setting(" Delta Polarity               ", "negative = faster,negative = slower", (ushort)0));
            Settings.Add(new Valralio_Device_Setting(" Reset laps on                ", "NEVER,POWERUP,NOW", FUNC_none));
            // The lap beacon comes from GPS, one of the three digital inputs, or CAN. The CAN
            // choice is the one the Lap count and Prev lap time functions refer to.
            Settings.Add(new Valralio_Device_Setting(" Beacon source                ", "GPS,DIGITAL INPUT 1,DIGITAL INPUT 2,DIGITAL INPUT 3,CAN", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Beacon ignore time s         ", FUNC_none));


            Settings.Add(new Valralio_Device_Setting("+ LOGGING SETUP                 ", FUNC_none));
            // Five start thresholds pass FUNC_rpm, FUNC_tps, FUNC_map, FUNC_ground_speed and
            // FUNC_accel_long, in that order.
            Settings.Add(new Valralio_Device_Setting(" Logging Start if RPM >       ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Logging Start if TPS >       ", FUNC_tps));
            Settings.Add(new Valralio_Device_Setting(" Logging Start if MAP >       ", FUNC_map));
            Settings.Add(new Valralio_Device_Setting(" Logging Start if SPEED >     ", FUNC_ground_speed));
            Settings.Add(new Valralio_Device_Setting(" Logging Start if ACCEL_Long >", FUNC_accel_long));
            // Each digital input can gate logging with NOT USED, LOW or HIGH, one row per
            // DI_Inputs entry.
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI1 =      ", "NOT USED,LOW,HIGH", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI2 =      ", "NOT USED,LOW,HIGH", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Logging Active if DI3 =      ", "NOT USED,LOW,HIGH", FUNC_none));
            // The minimum time is in seconds, the maximum in minutes, and the stop hold-off below
            // in seconds.
            Settings.Add(new Valralio_Device_Setting(" Logging Minimum Time sec     ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Logging Maximum Time min     ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Logging Stop Hold Off Time s ", FUNC_none));
            // There are four rates. At 100Hz the step between samples is 10 ms, and at 10Hz it is
            // 100 ms.
            Settings.Add(new Valralio_Device_Setting(" Logging Rate                 ", "100Hz,50Hz,20Hz,10Hz", FUNC_none));
            // This is the correction, in hours, applied to the time the GPS gives.
            Settings.Add(new Valralio_Device_Setting(" GPS Time Zone correction h   ", FUNC_none));


            Settings.Add(new Valralio_Device_Setting("+ VEHICLE SETUP                 ", FUNC_none));
            // Vehicle data uses scaled integers. A frontal area of 2.0 m2 is 200 dm2, an aero Cd
            // of 0.32 is 32 at x100, and a rolling coefficient of 0.015 is 15 at x1000.
            Settings.Add(new Valralio_Device_Setting(" Weight kg                    ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Frontal area dm2             ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Aero cd x100                 ", FUNC_none));
            Settings.Add(new Valralio_Device_Setting(" Roll cd x1000                ", FUNC_none));


            //----------Pages-------------
            //fill from the template
            //--------------------------
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Warmup"      ,
                                                        /*only one*/            false,
                                                        /*page id*/             0x00 ,
                                                        /*label editable*/      true ,
                                                        /*label*/               "Warmup"));

            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Tachometer Range"            , "6000,8000,9000,10000,12000,14000,16000"   ));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Ecu Calibration Display"    , "DISABLED,ENABLED"));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left"              , 1));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left"        , 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric with chart mid right", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Chart 1 refresh rate"       , "20Hz,10Hz,5Hz,2Hz,1Hz"));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric with chart bottom right",0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Chart 2 refresh rate"       , "20Hz,10Hz,5Hz,2Hz,1Hz"));
            


            // Each template passes a name, the only-one flag, a page id, whether the label is
            // editable, and a default label. Settings are then added through Pages_Selection[n],
            // where n must equal the template's position, here 1. Every Gauge, Numeric and
            // Bargraph slot passes 0, while every Flag slot passes 1.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Road Race"  ,
                                                        /*only one*/            false,
                                                        /*page id*/             0x01 ,
                                                        /*label editable*/      true ,
                                                        /*label*/               "Race" ));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge"              , 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph bottom left", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric top right"   , 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric mid right"   , 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom right", 0));
            

            // At index 2, this page keeps the Gauge and Bargraph of Road Race but replaces Numeric
            // top right with two top-right flag slots.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Road Race 2",
                                                        /*only one*/            false,
                                                        /*page id*/             0x02 ,
                                                        /*label editable*/      true ,
                                                        /*label*/               "Race 2" ));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge"               , 0));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph bottom left" , 0));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag top right"       , 1));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag 2 top right"     , 1));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric mid right"    , 0));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom right" , 0));


            // At index 3, this page starts with the same four rows as Warmup: a tachometer range
            // with seven choices from 6000 to 16000, the calibration display, a flag and a
            // numeric. It then adds four right-hand bargraphs where Warmup has charts.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Rallye Race",
                                                        /*only one*/            false,
                                                        /*page id*/             0x03 ,
                                                        /*label editable*/      true ,
                                                        /*label*/               "Race 3" ));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Tachometer Range"        , "6000,8000,9000,10000,12000,14000,16000"));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Ecu Calibration Display", "DISABLED,ENABLED"));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left"             , 1));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left"      , 0));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 1 right"          , 0));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 2 right"          , 0));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 3 right"          , 0));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 4 right"          , 0));



            // At index 4, this page has the same first four rows again, followed by two numeric
            // slots on the right.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Rallye Race 2",
                                                        /*only one*/            false,
                                                        /*page id*/             0x04 ,
                                                        /*label editable*/      true ,
                                                        /*label*/               "Race 4" ));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Tachometer Range"        , "6000,8000,9000,10000,12000,14000,16000" ));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Ecu Calibration Display", "DISABLED,ENABLED"));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left"             , 1 ));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left"      , 0));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric mid right"        , 0));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom right"     , 0 ));


            // At index 5, id 0x05 ends the run of ids 0x00 to 0x05 that follow list order. The
            // page has only a flag and a numeric slot.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Drag Race"  ,
                                                        /*only one*/            false,
                                                        /*page id*/             0x05 ,
                                                        /*label editable*/      true ,
                                                        /*label*/               "Drag" ));
            ((Display_Page_300_500)Pages_Selection[5]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left"       , 1));
            ((Display_Page_300_500)Pages_Selection[5]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left" , 0));
            

            // Index 6, page id 0x0F.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Max-Min",
                                                        /*only one*/            false,
                                                        /*page id*/             0x0F ,
                                                        /*label editable*/      true ,
                                                        /*label*/               "Max-Min" ));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 1 left"    , 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 2 left"    , 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 3 left"    , 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 1 middle"  , 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 2 middle"  , 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 3 middle"  , 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 1 right"   , 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 2 right"   , 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 3 right"   , 0));


            // At index 7 with id 0x0C, this page has eighteen flag slots in a grid of rows 1 to 6
            // by left, middle and right. The Max-Min page before it, with id 0x0F, lays out nine
            // numeric slots in rows 1 to 3 by the same three columns.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Flags",
                                                        /*only one*/            false,
                                                        /*page id*/             0x0C ,
                                                        /*label editable*/      true ,
                                                        /*label*/               "Flags" ));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 1 left"    , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2 left"    , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3 left"    , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 4 left"    , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 5 left"    , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 6 left"    , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 1 middle"  , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2 middle"  , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3 middle"  , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 4 middle"  , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 5 middle"  , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 6 middle"  , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 1 right"   , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2 right"   , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3 right"   , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 4 right"   , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 5 right"   , 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 6 right"   , 1));


            // At index 8 with id 0x09, this page has six outputs, each with a status flag, an
            // error flag and a value slot, giving 18 rows in groups of three.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Power Distribution Module",
                                                        /*only one*/            false,
                                                        /*page id*/             0x09 ,
                                                        /*label editable*/      true ,
                                                        /*label*/               "PDM" ));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 1 status"    , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 1 error"     , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 1"           , 0));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 2 status"    , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 2 error"     , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 2"           , 0));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 3 status"    , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 3 error"     , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 3"           , 0));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 4 status"    , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 4 error"     , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 4"           , 0));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 5 status"    , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 5 error"     , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 5"           , 0));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 6 status"    , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 6 error"     , 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 6"           , 0));
            

            // From here on, pages are marked only one (only_one = true), and these pages add no
            // page settings.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Tire Pressure and Temperature",
                                                        /*only one*/            true ,
                                                        /*page id*/             0x3C ,
                                                        /*label editable*/      true ,
                                                        /*label*/               "Tires" ));


            // At index 10. From here on every page sets label editable to false, so Tires at index
            // 9 is the only only-one page whose label can be edited.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Engine Log",
                                                        /*only one*/            true ,
                                                        /*page id*/             0x10 ,
                                                        /*label editable*/      false,
                                                        /*label*/               "Engine Log" ));


            // Ids are not sequential: 0xC9 here, 0xC8 for Diagnosis, and 0x16 and 0x17 for the two
            // setup pages. All 21 ids in the list are distinct.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Data Overview",
                                                        /*only one*/            true ,
                                                        /*page id*/             0xC9 ,
                                                        /*label editable*/      false,
                                                        /*label*/               "Overview" ));

            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Functions Setup",
                                                        /*only one*/            true,
                                                        /*page id*/             0x16,
                                                        /*label editable*/      false,
                                                        /*label*/               "Setup" ));

            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "OBD Setup",
                                            /*only one*/            true,
                                            /*page id*/             0x17,
                                            /*label editable*/      false,
                                            /*label*/               "OBD Setup"));


            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Ecu Control",
                                                        /*only one*/            true ,
                                                        /*page id*/             0x32,
                                                        /*label editable*/      false,
                                                        /*label*/               "Ecu control" ));


            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Diagnosis",
                                                        /*only one*/            true,
                                                        /*page id*/             0xC8,
                                                        /*label editable*/      false,
                                                        /*label*/               "Diagnosis" ));


            // The New Lap Display Mode setting can pick this page (0x28) through its LAP TIMING
            // PAGE choice.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Lap Timing",
                                                        /*only one*/            true ,
                                                        /*page id*/             0x28,
                                                        /*label editable*/      false,
                                                        /*label*/               "Lap timing" ));


            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Performance Meter",
                                                        /*only one*/            true,
                                                        /*page id*/             0x1E,
                                                        /*label editable*/      false,
                                                        /*label*/               "Performance" ));


            // At index 18, this is the last page that is not virtual.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Log Files",
                                                        /*only one*/            true ,
                                                        /*page id*/             0x15,
                                                        /*label editable*/      false,
                                                        /*label*/               "Log Files"));


            // Index 19. The last argument marks the page as virtual. It is paired
            // with the settings that follow it, which use Pages_Selection[19].
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Virtual Flag Pop-Up Setup"    ,
                                                        /*only one*/            true    ,
                                                        /*page id*/             0xD2    ,
                                                        /*label editable*/      false   ,
                                                        /*label*/               "Pop-up Flag" ,
                                                        /*virtual*/             true    ));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up show time:"   , "0.5 s,1.0 s,1.5 s,2.0 s,2.5 s,3.0 s,4.0 s" ));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 1:"   , 1 ));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 2:"   , 1 ));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 3:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 4:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 5:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 6:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 7:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 8:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 9:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 10:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 11:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 12:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 13:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 14:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 15:"   , 1));
            ((Display_Page_300_500)Pages_Selection[19]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 16:"   , 1));

            // At index 20, this is the second virtual page, id 0xD3, right after 0xD2. Page 19
            // before it has a show time and sixteen pop-up flag sources. This page offers the same
            // seven show time choices, then twelve CAL rows that each pass 2 and a default label.
            // Each default is 14 characters, with a trailing space for CAL 1 to 9.
            Pages_Selection.Add(new Display_Page_300_500(/*name*/               "Virtual ECU CAL Pop-Up Setup" ,
                                                        /*only one*/            true    ,
                                                        /*page id*/             0xD3    ,
                                                        /*label editable*/      false   ,
                                                        /*label*/               "Pop-up CALIBRATION" ,
                                                        /*virtual*/             true   ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up show time:"  , "0.5 s,1.0 s,1.5 s,2.0 s,2.5 s,3.0 s,4.0 s" ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 1 Label:"       , 2            , "CALIBRATION 1 " ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 2 Label:"       , 2            , "CALIBRATION 2 " ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 3 Label:"       , 2            , "CALIBRATION 3 " ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 4 Label:"       , 2            , "CALIBRATION 4 " ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 5 Label:"       , 2            , "CALIBRATION 5 " ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 6 Label:"       , 2            , "CALIBRATION 6 " ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 7 Label:"       , 2            , "CALIBRATION 7 " ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 8 Label:"       , 2            , "CALIBRATION 8 " ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 9 Label:"       , 2            , "CALIBRATION 9 " ));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 10 Label:"      , 2            , "CALIBRATION 10"));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 11 Label:"      , 2            , "CALIBRATION 11"));
            ((Display_Page_300_500)Pages_Selection[20]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 12 Label:"      , 2            , "CALIBRATION 12"));



            //now fill the Display_Pages list with settings from pages_selction list depending on pages configuration

            //--------------------------------
            //Compile package
            Compile_Display_Pages();
            // Adds to Display_Pages a page built from Pages_Selection[0], the Warmup template,
            // after Compile_Display_Pages has run. Moving Warmup away from index 0 would change
            // which page is added here.
            Display_Pages.Add(new Display_Page_300_500((Display_Page_300_500)Pages_Selection[0]));
            //--------------------------------



            //---memory addresses
            ADDR_SETTINGS                   = 0;            // 1 x 0 to 1600             use 1600
            // Areas are laid out in ascending order. Settings take 1600 bytes, 0 to 0x63F, so
            // limits start at 0x640. The limits use 512 bytes (0x200), which puts chart labels at
            // 0x640 + 0x200 = 0x840.
            ADDR_LIMITS                     = 0x640;        // 2 x 0 to 256              use 512
            ADDR_CHART_LABELS               = 0x840;
            // Chart labels take 1024 bytes, 0x840 to 0xC3F. The 32-byte page list then ends at
            // 0xC40 + 0x20 = 0xC60, where page configuration starts.
            ADDR_PAGE_LIST                  = 0xC40;        //       0 to 32             use 32
            ADDR_PAGES_CONFIG               = 0xC60;
            // Page configuration spans 0xC60 to 0xF4F. The 16-byte page total then ends at 0xF60,
            // where datasets start, and the datasets have 256 bytes up to 0x1060.
            ADDR_PAGES_TOTAL                = 0xF50;        // 1 x 0 to 16
            ADDR_DATASETS                   = 0xF60;        // n x 0 to 256

            // OBD settings take 256 bytes (0x1060 to 0x115F). The two detected blocks take 80
            // bytes each, 0x1160 to 0x11AF and 0x11B0 to 0x11FF.
            ADDR_OBD_SETTINGS               = 0x1060;
            ADDR_OBD_DETECTED               = 0x1160;
            ADDR_OBD_DETECTED2              = 0x11B0;

            // Two 256-byte blocks, 512 bytes in all, end at 0x1400, where ECU protocol settings
            // begin. Those 32 bytes end at 0x1420, the start of the analog block.
            ADDR_LOG_GRAPH_FACTORS          = 0x1200;       // 2 x  0 to 256
            ADDR_ECU_PROTOCOL_SETTTINGS     = 0x1400;       //      0 to 32
          
            ADDR_ANALOGS                    = 0x1420;
            // Digital inputs take 48 bytes and frequency inputs 32, so 0x1540 + 0x30 = 0x1570 and
            // 0x1570 + 0x20 = 0x1590. The AUX block then has 96 bytes before page names begin at
            // 0x15F0.
            ADDR_DIGITALS                   = 0x1540;       //      0 to 48
            ADDR_FREQUENCY                  = 0x1570;       //      0 to 32
            ADDR_AUX                        = 0x1590;

            // Page names take 320 bytes, 0x15F0 to 0x172F.
            ADDR_PAGE_NAMES                 = 0x15F0;

            // 256 receive items of 32 bytes each need 8192 bytes (0x2000), so 0x1730 + 0x2000 =
            // 0x3730. The 256 matches DEVICE_max_can_rx_items below.
            ADDR_CAN_RX                     = 0x1730;       // 256 x0 to 32
            // There is one 32-byte setup block for each of the two CAN buses added above, so
            // 0x3730 + 0x40 = 0x3770.
            ADDR_CAN_SETUP                  = 0x3730;       // 2 x 0 to 32
            // The transmit area spans 768 bytes (0x300) up to ADDR_INTERNS, and internal channel
            // data then has 656 bytes up to 0x3D00.
            ADDR_CAN_TX                     = 0x3770;

            ADDR_INTERNS                    = 0x3A70;
            // 128 custom items of 32 bytes need 4096 bytes (0x1000), so RS232 setup starts at
            // 0x4D00. The 128 matches DEVICE_max_rs232_rx_items below.
            ADDR_CUSTOM_RS232               = 0x3D00;       // 128x0 to 32
            ADDR_RS232_SETUP                = 0x4D00;
            // This area holds one byte for each of 128 items.
            ADDR_COM_DATA_SOURCE            = 0x4FF0;       // 128x0 to 1

            ADDR_MATH                       = 0x8000;
            ADDR_CUSTOM_ALARMS              = 0x8000;
            // The three single-byte accelerometer offsets sit at consecutive addresses in the
            // order long, lat, vert, matching the Long G, Lat G and Vert G internal channels.
            ADDR_ACCEL_OFFSET_LONG          = 0x7FB0;       // single byte
            ADDR_ACCEL_OFFSET_LAT           = 0x7FB1;       // single byte
            ADDR_ACCEL_OFFSET_VERT          = 0x7FB2;       // single byte


            //---number of items and max sizes 
            //(default values are assigned in Valralio_Config constructor , 
            //so if the particular device needs something different should be overriden here)
            //USAGE:
            //Valralio_Device_Setting.Format
            //Valralio_Config.Compile_Display_Pages
            DEVICE_settings_number              = 200;
            DEVICE_logbuffer_size               = 126;  //bytes to record to log buffer
            // 128 bits of flags take 16 bytes.
            DEVICE_flagbuffer_size              = 128;  //size of bit array for display flags
            // Limits, chart labels and log graph factors each allow 128 entries. The 512 bytes
            // reserved above for limits work out to 4 bytes for each of the 128.
            DEVICE_display_parameters_limits    = 128;  //number of limits for display parameters    //Valralio_Config.cs
            DEVICE_display_parameter_chart_labels=128;  //max warning labels for display pages charts
            DEVICE_log_graph_factors            =128;  //max factors for log viewer page graph
            // 24 pages at 18 bytes each come to 432 bytes. The constructor defines 21 page
            // templates.
            DEVICE_max_pages_number=24;
            DEVICE_bytes_per_page_configuration=18;
            DEVICE_review_datasets_number=        20;  //max log viewer datasets in dataset_addr[]
            DEVICE_max_can_rx_items=256;
            DEVICE_max_can_tx_messages= 16;
            DEVICE_max_rs232_rx_items=128;


            //----Memory cache parameters
            ADDR_SETTINGS_RANGE_START                           = 0x0000;
            // Every start address set above, from ADDR_SETTINGS through ADDR_COM_DATA_SOURCE at
            // 0x4FF0, falls inside this range. The accelerometer offsets at 0x7FB0 to 0x7FB2 and
            // the two areas at 0x8000 lie above its end.
            ADDR_SETTINGS_RANGE_END                             = 0x5000;

        }



        #region init functions
        /// <summary>
        /// Rebuilds the first CAN bus's state from its rx_mode, then recompiles. When CAN_Buses is
        /// empty nothing runs, not even the compile; this constructor adds two buses.
        /// </summary>
        public void initialise_can1_template()
        {
            //re initialise MATH dictionary depending on CAN1 rx protocol template
            if (CAN_Buses.Count > 0)
            {
                // The case values are ids from the first bus's templates: 17 is MEGASQUIRT, 23 is
                // Syvecs 350Z and 255 is CUSTOM. Any other id, such as 0 for DISABLED, matches no
                // case and leaves the bus unchanged.
                switch (((CAN_Protocol)CAN_Buses[0]).rx_mode)
                {
                    case 17:
                        initialise_can1_MEGASQUIRT();
                        break;
                    case 23://Syvecs 350Z
                        initialise_can_syvecs_S6plus_997(0);
                        break;
                    case 255://custom
                        //do not reinitialise
                        CAN_Protocol cps = (CAN_Protocol)CAN_Buses[0];
                        // Custom mode empties the receive list and sets the hardware's editable
                        // and details-visible flags to 1, so the bus starts with no receive items.
                        // The name is set to CUSTOM, the same name as its template.
                        cps.rx_list.Clear();
                        cps.hardware.CAN_Editable = 1;
                        cps.hardware.CAN_Details_Visible = 1;
                        cps.hardware.name = "CUSTOM";
                        break;
                }
                // This call is reached for every rx_mode value, whether or not a case matched.
                Compile_Configuration();
            }
        }
        public void initialise_can2_template()
        {
        }

        public void initialise_rs232_template()
        {
        }
        #endregion


    }
}
