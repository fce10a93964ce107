/*
 * Builds the whole SDM301 device description in one constructor pass. It replaces the
 * channel-function list and registers one CAN bus and one RS232 port with their receive templates,
 * plus inputs, outputs, internal channels and alarm flags. It then adds a flat, ordered list of
 * settings and the selectable and special display pages. Once the page list is complete, it calls
 * Compile_Display_Pages, seeds Display_Pages with a copy of the first page, and then assigns the
 * byte addresses and block sizes of the device memory. The FUNC_ constants tie settings to
 * channel-function entries by list index, so that list and the constants must change together.
 * initialise_can1_template runs later, after a receive mode has been chosen on the first CAN bus:
 * it dispatches on that mode's code and then recompiles the configuration.
 */
using System;
using Valralio.DataTypes;

namespace Valralio.SDM
    {
    #region SDM Configuration
    /// <summary>
    /// Configuration for the SDM301 display. The constructor fills in the device's channel roles,
    /// bus protocols, inputs, outputs, settings, selectable pages and memory map. The memory layout
    /// values must agree with the device firmware's memory map.
    /// </summary>
    public class SDM_301_Config : Valralio_Config
        {

        /// <summary>
        /// The FUNC_ values are positions in Data_Item.Channel_Functions as the constructor fills
        /// it. Each constant must equal the index of its entry there, so 0 is "---" and 45 is "Page
        /// control".
        /// </summary>
        private const byte FUNC_none = 0;
        /// <summary>
        /// Index 1, the "Rpm" entry. The seven per-gear shift light thresholds and the LED step
        /// setting all pass this code.
        /// </summary>
        private const byte FUNC_rpm = 1;
        /// <summary>
        /// Index 2, "Tps". The Lambda Min TPS threshold is linked to it.
        /// </summary>
        private const byte FUNC_tps = 2;
        /// <summary>
        /// Index 3, "Map". Both Boost Max and Lambda Min Map pass this code, so those two
        /// thresholds are tied to the Map channel rather than to a lambda channel.
        /// </summary>
        private const byte FUNC_map = 3;
        /// <summary>
        /// Index 4. All ten Oil Pres Min breakpoints, from 1000 to 10000 rpm, pass this code.
        /// </summary>
        private const byte FUNC_oil_pres = 4;
        /// <summary>
        /// Index 5, passed by the single Fuel Pres Min threshold.
        /// </summary>
        private const byte FUNC_fuel_pres = 5;
        /// <summary>
        /// Index 6. The nine Lambda Max breakpoints, from 2000 to 10000 rpm, pass this code.
        /// </summary>
        private const byte FUNC_lambda = 6;
        /// <summary>
        /// Index 7, passed by Knock Level Max.
        /// </summary>
        private const byte FUNC_knock_level = 7;
        /// <summary>
        /// Index 8, passed by Knock Count Max. Knock uses two channel functions where most alarms
        /// use one.
        /// </summary>
        private const byte FUNC_knock_count = 8;
        /// <summary>
        /// Index 9, passed by EGT Max.
        /// </summary>
        private const byte FUNC_egt = 9;
        /// <summary>
        /// Index 10, passed by Water Temp Max.
        /// </summary>
        private const byte FUNC_water_temp = 10;
        /// <summary>
        /// Index 11, passed by Oil Temp Max.
        /// </summary>
        private const byte FUNC_oil_temp = 11;
        /// <summary>
        /// Index 12, passed by Crankcase Pres Max.
        /// </summary>
        private const byte FUNC_crankcase_pres = 12;
        /// <summary>
        /// Index 13, passed by Air Temp Max.
        /// </summary>
        private const byte FUNC_air_temp = 13;
        /// <summary>
        /// Index 14, passed by Fuel Temp Max.
        /// </summary>
        private const byte FUNC_fuel_temp = 14;
        /// <summary>
        /// Index 15, passed by Battery Volts Min, one of the few lower-limit thresholds.
        /// </summary>
        private const byte FUNC_battery_V = 15;
        /// <summary>
        /// Index 16, passed by Injector Duty Max.
        /// </summary>
        private const byte FUNC_injector_duty = 16;
        /// <summary>
        /// Index 17, the first of four consecutive sensor-fault entries. It is the code given to
        /// the Ecu Sensor alarm enable entry.
        /// </summary>
        private const byte FUNC_sensor_fault1 = 17;
        /// <summary>
        /// Index 18, the second sensor-fault entry.
        /// </summary>
        private const byte FUNC_sensor_fault2 = 18;
        /// <summary>
        /// Index 19, the third sensor-fault entry.
        /// </summary>
        private const byte FUNC_sensor_fault3 = 19;
        /// <summary>
        /// Index 20, the fourth sensor-fault entry.
        /// </summary>
        private const byte FUNC_sensor_fault4 = 20;
        /// <summary>
        /// Index 21, passed by Fuel Level Min.
        /// </summary>
        private const byte FUNC_fuel_level = 21;
        /// <summary>
        /// Index 22, passed by Ecu Temp Max.
        /// </summary>
        private const byte FUNC_ecu_temp = 22;
        /// <summary>
        /// Index 23, passed by Gearbox Temp Max.
        /// </summary>
        private const byte FUNC_gear_temp = 23;
        /// <summary>
        /// Index 24, passed by Diff Temp Max.
        /// </summary>
        private const byte FUNC_diff_temp = 24;
        /// <summary>
        /// Index 25. Its usage text in the list ties it to the odometer and tripmeter.
        /// </summary>
        private const byte FUNC_ground_speed = 25;
        /// <summary>
        /// Index 26, the entry whose usage text names only the alarm.
        /// </summary>
        private const byte FUNC_drive_speed = 26;
        /// <summary>
        /// Indices 27 to 30 hold the four wheel speeds in FL, FR, RL, RR order. The tyre pressure
        /// and tyre temperature blocks below use the same order.
        /// </summary>
        private const byte FUNC_FL_wheel_speed = 27;
        private const byte FUNC_FR_wheel_speed = 28;
        private const byte FUNC_RL_wheel_speed = 29;
        private const byte FUNC_RR_wheel_speed = 30;
        /// <summary>
        /// Index 31. The tyre-pressure alarm's single Low Pressure Threshold passes this front-left
        /// code.
        /// </summary>
        private const byte FUNC_FL_tyre_pres = 31;
        private const byte FUNC_FR_tyre_pres = 32;
        private const byte FUNC_RL_tyre_pres = 33;
        private const byte FUNC_RR_tyre_pres = 34;
        /// <summary>
        /// Index 35. The tyre-temperature alarm's High Temp Threshold passes this front-left code.
        /// </summary>
        private const byte FUNC_FL_tyre_temp = 35;
        private const byte FUNC_FR_tyre_temp = 36;
        private const byte FUNC_RL_tyre_temp = 37;
        private const byte FUNC_RR_tyre_temp = 38;
        /// <summary>
        /// Index 39, the gear entry whose usage text refers to the case where the gear is not
        /// calculated.
        /// </summary>
        private const byte FUNC_gear = 39;
        /// <summary>
        /// Index 40, the entry whose usage text mentions gear calculation.
        /// </summary>
        private const byte FUNC_gear_volts = 40;
        /// <summary>
        /// Index 41, the calibration entry.
        /// </summary>
        private const byte FUNC_calibration = 41;
        /// <summary>
        /// Index 42, the longitudinal acceleration entry.
        /// </summary>
        private const byte FUNC_accel_long = 42;
        /// <summary>
        /// Indices 43 and 44 are the two lap entries whose usage text applies when the lap beacon
        /// source is CAN.
        /// </summary>
        private const byte FUNC_lap_count = 43;
        private const byte FUNC_prev_lap_time = 44;
        /// <summary>
        /// Index 45 is the last entry, so the list holds 46 entries in all. A new function appended
        /// after it would take code 46.
        /// </summary>
        private const byte FUNC_page_control = 45;

     

  


        /// <summary>
        /// Everything is built in a fixed order. Pages_Selection is addressed by list position
        /// further down, and the memory map is set after the page list is compiled.
        /// </summary>
        public SDM_301_Config() : base()
            {


            // DEVICE_TYPE_SDM301 is not declared in this class. device_type marks this
            // configuration as the SDM301, and device_type_str holds the matching text.
            device_type = DEVICE_TYPE_SDM301;
            device_type_str = "SDM301";


            //////////////////////////////// CHANNELS

            // and override them to include left and right wheels
            Data_Item.Channel_Functions.Clear();
            // Entry order is significant. The index of each string is the channel-function code
            // used by the FUNC_ constants, so inserting or reordering entries shifts every code
            // after it. Each entry holds the name and its usage text, separated by the first
            // comma.
            Data_Item.Channel_Functions.Add("---,");
            // Becomes index 1 only because "---" was added first at index 0. FUNC_rpm depends on
            // that.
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
            // Index 25, matching FUNC_ground_speed.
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
            // Index 39. The Gear Detection Source setting defaults to its ECU choice.
            Data_Item.Channel_Functions.Add("Gear,used for gear display when not calculated");
            Data_Item.Channel_Functions.Add("Gear volts,used for gear calculation");
            Data_Item.Channel_Functions.Add("Calibration,used for display");
            Data_Item.Channel_Functions.Add("Accel long,used for logging start, torque and power calculations");
            // Indices 43 and 44 depend on the Beacon source setting's CAN choice, which is the
            // last of its five choices (index 4).
            Data_Item.Channel_Functions.Add("Lap count,used for lap display when the lap beacon source is CAN");
            Data_Item.Channel_Functions.Add("Prev lap time,used for lap display when the lap beacon source is CAN");
            // Index 45, matching FUNC_page_control. It pairs with the CAN and Analog IN choices of
            // the Page Control Source setting. Unlike the other entries, its text after the first
            // comma starts with a space.
            Data_Item.Channel_Functions.Add("Page control, used for controlling display page change from analog or CAN input");


            //////////////////////////////// CAN BUSES
            CAN_Protocol CAN_Bus1 = new CAN_Protocol();
            // The hardware port number counts from 1 while the list position counts from 0, so
            // port 1 ends up as CAN_Buses[0].
            CAN_Bus1.hardware.CAN_Port = 1;            
            // This is the only CAN bus added, so every template line below and
            // initialise_can1_template address it as CAN_Buses[0]. Each template pairs a display
            // name with a numeric code, and the codes are not list positions. DISABLED (0) comes
            // first, CUSTOM (255) second, and then codes 1 to 26 in order, so the template with
            // code n sits at list position n + 1.
            CAN_Buses.Add(CAN_Bus1);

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


            ////////////////////////////////RS232 PORTS
            RS232_Protocol RS232_Port1 = new RS232_Protocol();
            // As with the CAN bus, hardware port 1 becomes list position 0.
            RS232_Port1.hardware.RS232_Port = 1;
            // The RS232 templates follow the CAN pattern: DISABLED with code 0, CUSTOM with code
            // 255, then codes 1 to 5. For example, the NMEA GPS entry sits at list position 6 with
            // code 5.
            RS232_Buses.Add(RS232_Port1);

            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("DISABLED", 0));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("CUSTOM", 255));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("DTA E48/P8PRO", 1));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("AEM Series 2",2));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Vipec/Link", 3));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Motec M800", 4));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("NMEA GPS", 5));


            //////////// ANALOG INPUTS

            ANALOG_Input myAnalog1 = new ANALOG_Input();
            // Both analog inputs start disabled, with the pull-up off and no function (0 is "---"
            // in Channel_Functions). The user assigns a role later.
            myAnalog1.enabled = (byte)0;
            // Analog input 1 uses pin 11 and analog input 2 uses pin 10, so input numbers run
            // opposite to pin numbers.
            myAnalog1.pin = 11;
            // input_number counts from 1, while this entry's list position is 0.
            myAnalog1.input_number = (byte)1;
            // pull_up_available is 1 on every input defined here, so a pull-up is offered even
            // though each one starts switched off.
            myAnalog1.pull_up_available = (byte)1;
            myAnalog1.pull_up_enabled = (byte)0;
            myAnalog1.function = (byte)0;
            // Both unit codes start at 0 on every input defined here, analog and digital alike.
            myAnalog1.internal_units = (byte)0;
            myAnalog1.display_units = (byte)0;
            // filter is assigned only on the two analog inputs. The digital inputs below are given
            // no filter value here.
            myAnalog1.filter = (byte)0;
            
            //ANALOG Input 2
            ANALOG_Input myAnalog2 = new ANALOG_Input();
            myAnalog2.enabled = (byte)0;
            // Pin 10. Apart from input_number, this is the only field that differs from analog
            // input 1.
            myAnalog2.pin = 10;
            myAnalog2.input_number = (byte)2;
            myAnalog2.pull_up_available = (byte)1;
            myAnalog2.pull_up_enabled = (byte)0;
            myAnalog2.function = (byte)0;
            myAnalog2.internal_units = (byte)0;
            myAnalog2.display_units = (byte)0;
            myAnalog2.filter = (byte)0;
            
            // List order decides which entry is AN_Inputs[0] and which is AN_Inputs[1].
            AN_Inputs.Add(myAnalog1);
            AN_Inputs.Add(myAnalog2);

            ////////// DIGITAL INPUTS
            DIGITAL_Input myDigital1 = new DIGITAL_Input();
            // Digital inputs share pins 11 and 10 with the analog inputs and start disabled with
            // no function.
            myDigital1.enabled = (byte)0;
            myDigital1.pin = 11;
            // Numbered 1 and added first, so it becomes DI_Inputs[0], like the analog pair.
            myDigital1.input_number = (byte)1;
            myDigital1.pull_up_available = (byte)1;
            myDigital1.pull_up_enabled = (byte)0;
            myDigital1.function = (byte)0;
            myDigital1.internal_units = (byte)0;
            myDigital1.display_units = (byte)0;            
            // Differs from myDigital1 only in its pin and input_number.
            DIGITAL_Input myDigital2 = new DIGITAL_Input();
            myDigital2.enabled = (byte)0;
            myDigital2.pin = 10;
            myDigital2.input_number = (byte)2;
            myDigital2.pull_up_available = (byte)1;
            myDigital2.pull_up_enabled = (byte)0;
            myDigital2.function = (byte)0;
            myDigital2.internal_units = (byte)0;
            myDigital2.display_units = (byte)0;
            // Added in the same order as the analog inputs, so DI_Inputs[i] and AN_Inputs[i] name
            // the same pin: index 0 is pin 11 and index 1 is pin 10.
            DI_Inputs.Add(myDigital1);
            DI_Inputs.Add(myDigital2);


            //////////// AUX OUTPUTS
            AUX_Output myAux1 = new AUX_Output();
            // Output numbers count from 1. Output 1 drives pin 21 and output 2 drives pin 22.
            myAux1.output_number = (byte)1;
            myAux1.pin = 21;
            // is_high_side is false for both outputs.
            myAux1.is_high_side = false;

            AUX_Output myAux2 = new AUX_Output();
            myAux2.output_number = (byte)2;
            myAux2.pin = 22;          
            myAux2.is_high_side = false;


            // Output 1 becomes AUX_Outputs[0] and output 2 becomes AUX_Outputs[1].
            AUX_Outputs.Add(myAux1);
            AUX_Outputs.Add(myAux2);

            //////////// INTERNAL CHANNELS

            INT_Channels.Add(new INTERN_Channel("VBAT", "Device Supply Voltage", 0, 24, 0));
            // Each INTERN_Channel takes a short name, a description and three numbers, and the
            // first number is 0 for every channel here. GEAR, LAP and bLAP n take 0 for all three.
            INT_Channels.Add(new INTERN_Channel("GEAR", "Calculated Gear", 0, 0, 0));
            // TRIP 1 and TRIP 2 take identical arguments apart from their names.
            INT_Channels.Add(new INTERN_Channel("TRIP 1", "Tripmeter 1", 0, 19, 2));
            INT_Channels.Add(new INTERN_Channel("TRIP 2", "Tripmeter 2", 0, 19, 2));
            // ODO takes the same last number as the tripmeters but a different middle one.
            INT_Channels.Add(new INTERN_Channel("ODO", "Odometer", 0, 18, 2));
            INT_Channels.Add(new INTERN_Channel("Time", "Current time", 0, 128, 0));
            // ALARMS1 and ALARMS2 take identical numeric arguments.
            INT_Channels.Add(new INTERN_Channel("ALARMS1", "ALARMS1", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel("ALARMS2", "ALARMS2", 0, 48, 0));

            // The lap-timing channels follow. LAP t, bLAP t and dLAP t all take 29 as their middle
            // number but differ in the last one.
            INT_Channels.Add(new INTERN_Channel("LAP", "Current Lap", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("LAP t", "Current Lap Time", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel("LAP dist", "Current Lap Distance", 0, 19, 3));
            INT_Channels.Add(new INTERN_Channel("bLAP t", "Best Lap Time", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel("bLAP n", "Best Lap Number", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("dLAP t", "Lap Prediction", 0, 29, 4));



            ////////// INTERNAL FLAGS
            Add_SDM_and_uSDM_ALARMSFLAGS(ref INT_Flags);


            /////////////////////////DEVICE SETTINGS
            Settings.Add(new Valralio_Device_Setting("+ SHIFT LIGHT SETUP             ", 0));
            // Passing FUNC_rpm links this value to the rpm channel's role, so it is tied to that
            // channel.
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 1st Gear     ", FUNC_rpm));
            // The seven per-gear thresholds, 1st to 7th, and the LED step that follows all pass
            // FUNC_rpm.
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 2nd Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 3rd Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 4th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 5th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 6th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 7th Gear     ", FUNC_rpm));
            // Tied to the rpm channel like the per-gear thresholds.
            Settings.Add(new Valralio_Device_Setting(" Shift Light LED RPM Step     ", FUNC_rpm));
            // The comma list gives the choices, and the final 0 selects the first choice as the
            // default.
            Settings.Add(new Valralio_Device_Setting(" Shift Light Pattern          ", "Progressive,Sequential,Max Contrast", 0));
            
            // Entries whose labels begin with "+ " and pass 0 sit in the same list as the real
            // settings, so each one still takes a position there.
            Settings.Add(new Valralio_Device_Setting("+ GEAR DETECTION SETUP          ", 0));
            // The choice list "NO,YES" with default 0 starts the option at NO. Every enable entry
            // below uses the same pattern.
            Settings.Add(new Valralio_Device_Setting(" Gear Display Pop Up Enabled  ", "NO,YES",0));
            // Default 0 selects ECU, the first of three choices.
            Settings.Add(new Valralio_Device_Setting(" Gear Detection Source        ", "ECU,Rpm/Speed Ratio,Gear Voltage", 0));
            // Default 0 selects ECU/Calculated.
            Settings.Add(new Valralio_Device_Setting(" Gear Reverse Source          ", "ECU/Calculated,DIGITAL INPUT 1,DIGITAL INPUT 2,DIGITAL INPUT 3", 0));

            // Nine ratio entries follow: reverse, neutral, and 1st to 7th. Each passes 0, the
            // "---" channel-function code, so none is tied to a channel.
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
            // The label carries the unit. For example, a stored 15 means 15 × 100 ms = 1.5 s.
            Settings.Add(new Valralio_Device_Setting(" Pages Autoswitch Delay x100ms", 0));
            // Five page-role settings follow: Startup, Warmup, Normal, Race and Error. "Warmup"
            // and "Race" also appear as the short names of the first two selectable pages.
            Settings.Add(new Valralio_Device_Setting(" Page: Startup                ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Warmup                 ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Normal                 ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Race                   ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Error                  ", 0));
            // Default 0 selects Joystic. The CAN and Analog IN choices match the usage text of the
            // page-control channel function at index 45.
            Settings.Add(new Valralio_Device_Setting(" Page Control Source          ", "Joystic,Buttons,CAN,Analog IN 1,Analog IN 2", 0));
            // Four theme choices, with the default at Valralio.
            Settings.Add(new Valralio_Device_Setting(" Color Theme                  ", "Valralio,Color Blind,OEM Look,White", 0));
            Settings.Add(new Valralio_Device_Setting(" Splash screen display s", 0));




            // A pair of light thresholds. Both pass 0 and so are tied to no channel.
            Settings.Add(new Valralio_Device_Setting(" Light for max brightness     ", 0));
            Settings.Add(new Valralio_Device_Setting(" Light for min brightness     ", 0));

            // Inside the alarm section, each group opens with a " + Alarm ... Enable" NO,YES
            // entry, followed by its indented thresholds.
            Settings.Add(new Valralio_Device_Setting("+ ALARMS SETUP                  ", 0));
            // Default 0 selects NO.
            Settings.Add(new Valralio_Device_Setting(" Alarm Messages Autoreset     ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting(" Alarm Message Min Show Time s", 0));
            Settings.Add(new Valralio_Device_Setting(" Alarm Message Reappear Time m", 0));

            // Default NO. The single threshold that follows is tied to the Map channel through
            // FUNC_map.
            Settings.Add(new Valralio_Device_Setting(" + Alarm Boost Enable           ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Boost Max               ", FUNC_map));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Oil Pres Enable        ", "NO,YES", 0));
            // Ten breakpoints at 1000 rpm steps. Adding or removing one shifts the list position
            // of every later setting.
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
            // Fuel pressure has a single minimum threshold, not a per-rpm table.
            Settings.Add(new Valralio_Device_Setting(" + Alarm Fuel Pres Enable       ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Fuel Pres Min           ", FUNC_fuel_pres));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Lambda Enable          ", "NO,YES", 0));
            // The Lambda group mixes links. Min Map passes FUNC_map and Min TPS passes FUNC_tps,
            // so these two are tied to other channels, not to lambda.
            Settings.Add(new Valralio_Device_Setting("      Lambda Min Map          ", FUNC_map));
            Settings.Add(new Valralio_Device_Setting("      Lambda Min TPS          ", FUNC_tps));
            // Passes 0, the "---" code. The x100ms suffix gives its unit, as with the page
            // autoswitch delay.
            Settings.Add(new Valralio_Device_Setting("      Lambda Min Time x100ms  ", 0));
            // Nine maximums from 2000 to 10000 rpm. This table has no 1000 rpm entry, unlike the
            // oil-pressure table.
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
            // Two thresholds for one alarm group, each tied to its own channel function.
            Settings.Add(new Valralio_Device_Setting("      Knock Level Max         ", FUNC_knock_level));
            Settings.Add(new Valralio_Device_Setting("      Knock Count Max         ", FUNC_knock_count));
            Settings.Add(new Valralio_Device_Setting(" + Alarm EGT Enable             ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      EGT Max                 ", FUNC_egt));
            // A time value passing 0, so it is not tied to the EGT channel.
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
            // This enable entry carries FUNC_sensor_fault1 instead of 0, linking it to the first
            // sensor-fault channel.
            Settings.Add(new Valralio_Device_Setting(" Alarm Ecu Sensor Enable      ", "NO,YES", FUNC_sensor_fault1));
            // Fuel level, like battery volts, uses a minimum, where most alarm groups use a
            // maximum.
            Settings.Add(new Valralio_Device_Setting(" + Alarm Fuel Level Enable      ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Fuel Level Min          ", FUNC_fuel_level));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Ecu Temp Enable        ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Ecu Temp Max            ", FUNC_ecu_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Gearbox Temp Enable    ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Gearbox Temp Max        ", FUNC_gear_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Diff Temp Enable       ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Diff Temp Max           ", FUNC_diff_temp));
            // The wheel-slip group is the only one that opens with a choice list rather than a
            // threshold.
            Settings.Add(new Valralio_Device_Setting(" + Alarm Wheel Slip Enable      ", "NO,YES", 0));
            // These five speed-source choices repeat those of the odometer Speed source setting.
            // The default is GSPEED.
            Settings.Add(new Valralio_Device_Setting("      Reference Speed Source  ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", 0));
            // Lock and Spin both pass 0, so unlike the other thresholds they are tied to no
            // channel.
            Settings.Add(new Valralio_Device_Setting("      Threshold Lock %        ", 0));
            Settings.Add(new Valralio_Device_Setting("      Threshold Spin %        ", 0));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Tyre Pressure Enable   ", "NO,YES", 0));
            // One threshold covers all four tyres. It is linked to the front-left channel
            // function.
            Settings.Add(new Valralio_Device_Setting("      Low Pressure Threshold  ", FUNC_FL_tyre_pres));
            // Default NO. Its one threshold is tied only to the front-left temperature function.
            Settings.Add(new Valralio_Device_Setting(" + Alarm Tyre Temperature Enable", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      High Temp Threshold     ", FUNC_FL_tyre_temp));

            Settings.Add(new Valralio_Device_Setting("+ ODOMETER AND TRIPMETER SETUP  ", 0));
            // Same five choices as the wheel-slip Reference Speed Source, with GSPEED as the
            // default.
            Settings.Add(new Valralio_Device_Setting(" Speed source                 ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", 0));
            // NOW is the third choice, index 2. Default 0 selects NEVER.
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 1 reset on         ", "NEVER,POWERUP,NOW", 0));
            // Same three choices and default as Tripmeter 1.
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 2 reset on         ", "NEVER,POWERUP,NOW", 0));
            

            Settings.Add(new Valralio_Device_Setting("+ LAP TIMING SETUP              ", 0));
            Settings.Add(new Valralio_Device_Setting(" New Lap Display Time s       ", 0));
            // Default 0 selects NONE.
            Settings.Add(new Valralio_Device_Setting(" New Lap Display Mode         ", "NONE,POP-UP,LAP TIMING PAGE", 0));
            // Built with 0 and no choice list, like the plain value entries.
            Settings.Add(new Valralio_Device_Setting(" Set Start Line here          ", 0));
            Settings.Add(new Valralio_Device_Setting(" Set Finish Line here         ", 0));
            Settings.Add(new Valralio_Device_Setting(" Set track width m            ", 0));
            // Default 0 selects NO.
            Settings.Add(new Valralio_Device_Setting(" Count Initial lap            ", "NO,YES", 0));
            // Default 0 selects "negative = faster".
            Settings.Add(new Valralio_Device_Setting(" Delta Polarity               ", "negative = faster,negative = slower", 0));
            // Same NEVER, POWERUP, NOW choices as the tripmeter resets.
            Settings.Add(new Valralio_Device_Setting(" Reset laps on                ", "NEVER,POWERUP,NOW", 0));
            // Default 0 selects GPS. CAN is index 4, the case named in the usage text of the lap
            // count and previous lap time channel functions.
            Settings.Add(new Valralio_Device_Setting(" Beacon source                ", "GPS,DIGITAL INPUT 1,DIGITAL INPUT 2,DIGITAL INPUT 3,CAN", 0));
            Settings.Add(new Valralio_Device_Setting(" Beacon ignore time s         ", 0));
           
       


            /////////////////////////SDM PAGES
            Pages_Selection.Add(new Display_Page_300_500("Warmup", false, 0, true, "Warmup"));
            ((Display_Page_300_500)(Pages_Selection[0])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Tachometer Range", "6000,8000,9000,10000,12000,14000,16000"));
            ((Display_Page_300_500)(Pages_Selection[0])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Ecu Calibration Display", "DISABLED,ENABLED"));
            ((Display_Page_300_500)(Pages_Selection[0])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left", 1));
            ((Display_Page_300_500)(Pages_Selection[0])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left", 0));
            ((Display_Page_300_500)(Pages_Selection[0])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric with chart mid right", 0));
            ((Display_Page_300_500)(Pages_Selection[0])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Chart 1 refresh rate", "20Hz,10Hz,5Hz,2Hz,1Hz"));
            ((Display_Page_300_500)(Pages_Selection[0])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric with chart bottom right", 0));
            ((Display_Page_300_500)(Pages_Selection[0])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Chart 2 refresh rate", "20Hz,10Hz,5Hz,2Hz,1Hz"));
            // Index 1, id 1.
            Pages_Selection.Add(new Display_Page_300_500("Road Race", false, 1, true, "Race"));
            ((Display_Page_300_500)(Pages_Selection[1])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge", 0));
            ((Display_Page_300_500)(Pages_Selection[1])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph bottom left", 0));
            ((Display_Page_300_500)(Pages_Selection[1])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric top right", 0));
            ((Display_Page_300_500)(Pages_Selection[1])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric mid right", 0));
            ((Display_Page_300_500)(Pages_Selection[1])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom right", 0));
            // Index 2, id 2.
            Pages_Selection.Add(new Display_Page_300_500("Road Race 2", false, 2, true, "Race 2"));
            ((Display_Page_300_500)(Pages_Selection[2])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge", 0));
            ((Display_Page_300_500)(Pages_Selection[2])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph bottom left", 0));
            ((Display_Page_300_500)(Pages_Selection[2])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag top right", 1));
            ((Display_Page_300_500)(Pages_Selection[2])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag 2 top right", 1));
            ((Display_Page_300_500)(Pages_Selection[2])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric mid right", 0));
            ((Display_Page_300_500)(Pages_Selection[2])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom right", 0));
            // Index 3, id 3.
            Pages_Selection.Add(new Display_Page_300_500("Rallye Race", false, 3, true, "Race 3"));
            ((Display_Page_300_500)(Pages_Selection[3])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Tachometer Range", "6000,8000,9000,10000,12000,14000,16000"));
            ((Display_Page_300_500)(Pages_Selection[3])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Ecu Calibration Display", "DISABLED,ENABLED"));
            ((Display_Page_300_500)(Pages_Selection[3])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left", 1));
            ((Display_Page_300_500)(Pages_Selection[3])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left", 0));
            ((Display_Page_300_500)(Pages_Selection[3])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 1 right", 0));
            ((Display_Page_300_500)(Pages_Selection[3])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 2 right", 0));
            ((Display_Page_300_500)(Pages_Selection[3])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 3 right", 0));
            ((Display_Page_300_500)(Pages_Selection[3])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 4 right", 0));
            // Index 4, id 4.
            Pages_Selection.Add(new Display_Page_300_500("Rallye Race 2", false, 4, true, "Race 4"));
            ((Display_Page_300_500)(Pages_Selection[4])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Tachometer Range", "6000,8000,9000,10000,12000,14000,16000"));
            ((Display_Page_300_500)(Pages_Selection[4])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Ecu Calibration Display", "DISABLED,ENABLED"));
            ((Display_Page_300_500)(Pages_Selection[4])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left", 1));
            ((Display_Page_300_500)(Pages_Selection[4])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left", 0));
            ((Display_Page_300_500)(Pages_Selection[4])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric mid right", 0));
            ((Display_Page_300_500)(Pages_Selection[4])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom right", 0));

            // Index 5, id 5.
            Pages_Selection.Add(new Display_Page_300_500("Drag Race", false, 5, true, "Drag"));
            ((Display_Page_300_500)(Pages_Selection[5])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left", 1));
            ((Display_Page_300_500)(Pages_Selection[5])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left", 0));            
            
            // The second number is a page id, not the list position. This page sits at index 6 of
            // Pages_Selection even though its id is 15. The casts below use the list position.
            Pages_Selection.Add(new Display_Page_300_500("Max-Min", false, 15, true, "Max-Min"));
            ((Display_Page_300_500)(Pages_Selection[6])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 1 left", 0));
            ((Display_Page_300_500)(Pages_Selection[6])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 2 left", 0));
            ((Display_Page_300_500)(Pages_Selection[6])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 3 left", 0));
            ((Display_Page_300_500)(Pages_Selection[6])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 1 middle", 0));
            ((Display_Page_300_500)(Pages_Selection[6])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 2 middle", 0));
            ((Display_Page_300_500)(Pages_Selection[6])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 3 middle", 0));
            ((Display_Page_300_500)(Pages_Selection[6])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 1 right", 0));
            ((Display_Page_300_500)(Pages_Selection[6])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 2 right", 0));
            ((Display_Page_300_500)(Pages_Selection[6])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 3 right", 0));

            // Index 7, id 12. Every slot on this page takes 1 as its second argument, the same
            // value used by the other "Flag" slots.
            Pages_Selection.Add(new Display_Page_300_500("Flags", false, 12, true, "Flags"));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 1 left", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2 left", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3 left", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 4 left", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 5 left", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 6 left", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 1 middle", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2 middle", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3 middle", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 4 middle", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 5 middle", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 6 middle", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 1 right", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2 right", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3 right", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 4 right", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 5 right", 1));
            ((Display_Page_300_500)(Pages_Selection[7])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 6 right", 1));

            // Index 8, id 9.
            Pages_Selection.Add(new Display_Page_300_500("Power Distribution Module", false, 9, true, "PDM"));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 1 status", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 1 error", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 1", 0));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 2 status", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 2 error", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 2", 0));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 3 status", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 3 error", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 3", 0));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 4 status", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 4 error", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 4", 0));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 5 status", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 5 error", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 5", 0));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 6 status", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 6 error", 1));
            ((Display_Page_300_500)(Pages_Selection[8])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 6", 0));

               
            // ******* special pages

            Pages_Selection.Add(new Display_Page_300_500("Tire Pressure and Temperature",  true, 60, true, "Tires"));
            // Pages from here on are added without their own settings. Their positions are 9
            // (Tires), 10, 11, 12, 13, 14, 15 and 16 (Lap timing).
            Pages_Selection.Add(new Display_Page_300_500("Engine Log", true, 16, false, "Engine Log"));           
            
            // Id 201 is out of step with its neighbours: Engine Log before it has id 16 and
            // Functions Setup after it has 22. Page ids therefore follow neither list order nor
            // sorted order.
            Pages_Selection.Add(new Display_Page_300_500("Data Overview", true, 201, false, "Overview"));            
            // Functions Setup and OBD Setup have the consecutive ids 22 and 23, at positions 12
            // and 13.
            Pages_Selection.Add(new Display_Page_300_500("Functions Setup", true, 22, false, "Setup"));
            Pages_Selection.Add(new Display_Page_300_500("OBD Setup", true, 23, false, "OBD Setup"));
            // Id 50, at position 14.
            Pages_Selection.Add(new Display_Page_300_500("Ecu Control", true, 50, false, "Ecu control"));
            // Id 200, at position 15. That is one below the id of Data Overview, which sits
            // earlier in the list.
            Pages_Selection.Add(new Display_Page_300_500("Diagnosis", true, 200, false, "Diagnosis"));
            // Id 40, at position 16. This is the last special page without settings. The two
            // pop-up setup pages after it take an extra sixth constructor argument.
            Pages_Selection.Add(new Display_Page_300_500("Lap Timing", true, 40, false, "Lap timing"));
            // This page lands at index 17. Counting the nine pages above plus eight special pages
            // gives 9 + 8 = 17, which is why the casts below use Pages_Selection[17].
            Pages_Selection.Add(new Display_Page_300_500("Virtual Flag Pop-Up Setup", true, 210, false, "Pop-up Flag", true));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up show time:", "0.5 s,1.0 s,1.5 s,2.0 s,2.5 s,3.0 s,4.0 s"));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 1:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 2:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 3:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 4:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 5:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 6:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 7:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 8:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 9:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 10:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 11:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 12:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 13:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 14:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 15:", 1));
            ((Display_Page_300_500)(Pages_Selection[17])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 16:", 1));
            // This page lands at index 18. The 2 in each label setting comes with a default text
            // for that slot.
            Pages_Selection.Add(new Display_Page_300_500("Virtual ECU CAL Pop-Up Setup", true, 211, false, "Pop-up CALIBRATION", true));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up show time:", "0.5 s,1.0 s,1.5 s,2.0 s,2.5 s,3.0 s,4.0 s"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 1 Label:", 2, "CALIBRATION 1"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 2 Label:", 2, "CALIBRATION 2"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 3 Label:", 2, "CALIBRATION 3"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 4 Label:", 2, "CALIBRATION 4"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 5 Label:", 2, "CALIBRATION 5"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 6 Label:", 2, "CALIBRATION 6"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 7 Label:", 2, "CALIBRATION 7"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 8 Label:", 2, "CALIBRATION 8"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 9 Label:", 2, "CALIBRATION 9"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 10 Label:", 2, "CALIBRATION 10"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 11 Label:", 2, "CALIBRATION 11"));
            ((Display_Page_300_500)(Pages_Selection[18])).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 12 Label:", 2, "CALIBRATION 12"));
            


            // Must run before the default page is copied, so the copy's slots point at the log
            // and flag buffers.
            Compile_Display_Pages();
            // The initial active page list holds a copy of the first selectable page (Warmup),
            // built with the copy constructor. It does not hold a shared reference to that page.
            this.Display_Pages.Add(new Display_Page_300_500((Display_Page_300_500)Pages_Selection[0]));

            // *** DEVICE ADDRESSES
            ADDR_SETTINGS                = 0;
            // The settings block runs from 0 to 1600, which equals 200 × 8 bytes for
            // DEVICE_settings_number = 200.
            ADDR_LIMITS                  = 1600;
            // Limits run from 1600 to 2112. That is 512 bytes, or 128 × 4 for
            // DEVICE_display_parameters_limits = 128.
            ADDR_CHART_LABELS            = 2112;
            // THESE START ADDRESSES ARE DEVICE SPECIFIC

          ADDR_PAGE_LIST               = 3136;
            // 24 pages × 18 bytes = 432 bytes, which ends at 3600. That is below ADDR_PAGES_TOTAL
            // at 3920.
            ADDR_PAGES_CONFIG            = 3168;
            // Sixteen bytes, from 3920 to 3936, lie between this and ADDR_DATASETS.
            ADDR_PAGES_TOTAL             = 3920;
            // Datasets span 3936 to 4192, which is 256 bytes, for DEVICE_review_datasets_number =
            // 20.
            ADDR_DATASETS                = 3936;

            // 256 bytes, up to ADDR_OBD_DETECTED at 4448.
            ADDR_OBD_SETTINGS            = 4192;
            // Two equal 80-byte blocks follow, 4448 to 4528 and 4528 to 4608.
            ADDR_OBD_DETECTED            = 4448;
            ADDR_OBD_DETECTED2           = 4528;
            // 512 bytes, from 4608 up to 5120.
            ADDR_LOG_GRAPH_FACTORS       = 4608;
            // 32 bytes, from 5120 to 5152.
            ADDR_ECU_PROTOCOL_SETTTINGS  = 5120;
            // 288 bytes, from 5152 to 5440.
            ADDR_ANALOGS                 = 5152;
            // 48 bytes, from 5440 to 5488.
            ADDR_DIGITALS                = 5440;
            // 32 bytes, from 5488 to 5520.
            ADDR_FREQUENCY               = 5488;
            // 96 bytes, from 5520 to 5616.
            ADDR_AUX                     = 5520;
            // 320 bytes, from 5616 to 5936, ending where the CAN receive items begin.
            ADDR_PAGE_NAMES              = 5616;
            // 256 CAN receive items fill 5936 to 14128, which is 8192 bytes or 32 bytes per item.
            ADDR_CAN_RX                  = 5936;
            // 64 bytes, from 14128 to 14192.
            ADDR_CAN_SETUP               = 14128;
            // 16 CAN transmit messages fill 14192 to 14960, which is 768 bytes or 48 bytes per
            // message.
            ADDR_CAN_TX                  = 14192;
            // 656 bytes, from 14960 to 15616.
            ADDR_INTERNS                 = 14960;
            // 128 RS232 receive items fill 15616 to 19712, which is 4096 bytes or 32 bytes per
            // item.
            ADDR_CUSTOM_RS232            = 15616;
            // 752 bytes, from 19712 to 20464.
            ADDR_RS232_SETUP             = 19712;
            // This block starts 16 bytes below ADDR_SETTINGS_RANGE_END (0x5000 = 20480).
            ADDR_COM_DATA_SOURCE         = 20464;
            // 32768 is 0x8000, above the 0x5000 settings range end set below. ADDR_CUSTOM_ALARMS
            // on the next line is given the same value.
            ADDR_MATH                    = 32768;
            ADDR_CUSTOM_ALARMS           = 32768;
            
            // The three accelerometer offsets are single bytes at consecutive addresses, just
            // below 32768.
            ADDR_ACCEL_OFFSET_LONG       = 32688;
            // The first offset, at 32688, is 80 bytes below 32768. Lat and vert follow it one byte
            // apart.
            ADDR_ACCEL_OFFSET_LAT        = 32689;
            ADDR_ACCEL_OFFSET_VERT       = 32690;           
            


            //SDM defaults
            DEVICE_settings_number = 200;
            // These counts size the blocks in the address map above. Changing a count without
            // moving the next block's start address would make the blocks overlap.
            DEVICE_logbuffer_size = 126;
            // Like the other sizes in this group, this is assigned after Compile_Display_Pages has
            // already run in this constructor.
            DEVICE_flagbuffer_size = 128;
            DEVICE_display_parameters_limits = 128;
            // 128 labels fill the 1024 bytes from 2112 to ADDR_PAGE_LIST at 3136, which is 8 bytes
            // each.
            DEVICE_display_parameter_chart_labels = 128;
            // Zero here, while the address map still leaves 512 bytes at ADDR_LOG_GRAPH_FACTORS.
            DEVICE_log_graph_factors = 0;
            // 24 × 18 bytes gives the 432-byte page configuration block. Pages_Selection, as built
            // above, holds 19 entries at positions 0 to 18.
            DEVICE_max_pages_number = 24;
            DEVICE_bytes_per_page_configuration = 18;
            
            // Matches the 256-byte span from ADDR_DATASETS (3936) to ADDR_OBD_SETTINGS (4192).
            DEVICE_review_datasets_number = 20;
            // At 32 bytes per item, 257 items would end at 14160, which is 32 bytes into
            // ADDR_CAN_SETUP.
            DEVICE_max_can_rx_items = 256;
            // At 48 bytes per message, 17 messages would end at 15008, which is 48 bytes into
            // ADDR_INTERNS at 14960.
            DEVICE_max_can_tx_messages = 16;
            // At 32 bytes per item, 129 items would end at 19744, which is 32 bytes into
            // ADDR_RS232_SETUP at 19712.
            DEVICE_max_rs232_rx_items = 128;

            //range start and end
            ADDR_SETTINGS_RANGE_START = 0;
            // 0x5000 is 20480. The 16 bytes at ADDR_COM_DATA_SOURCE end exactly here, while
            // ADDR_MATH, ADDR_CUSTOM_ALARMS and the accelerometer offsets all lie above it.
            ADDR_SETTINGS_RANGE_END = 0x5000;
            }

        /// <summary>
        /// Applies the receive template that matches the rx_mode chosen for the first CAN bus. Only
        /// codes 17, 23 and 0xFF have a case here, so any other code leaves the bus's receive list
        /// and flags as they are. Compile_Configuration still runs in that case.
        /// </summary>
        public void initialise_can1_template()
            {

            // Guards the CAN_Buses[0] cast below. The constructor always adds one bus, but the
            // list can be emptied afterwards.
            if (CAN_Buses.Count > 0)
                {
                // These codes are the second argument of the CAN_RX_Protocol_Template entries
                // built in the constructor. Renumbering a template there without updating these
                // cases would dispatch to the wrong initialiser.
                switch (((CAN_Protocol)CAN_Buses[0]).rx_mode)
                    {
                    // 17 is the code of the MEGASQUIRT template in the constructor's list.
                    case 17:
                        initialise_can1_MEGASQUIRT();
                        break;

                    // 23 is the code given to the template at list position 24 in the
                    // constructor's list.
                    case 23:
                        // The argument 0 is the bus index, matching the CAN_Buses[0] this switch
                        // reads.
                        initialise_can_syvecs_S6plus_997(0);
                        break;

                    // 0xFF is the CUSTOM template (255). The receive list is emptied and the bus
                    // is marked editable and visible, so the user builds the item list from
                    // scratch.
                    case 0xFF:
                        // The bus is cast once into a local, and the four assignments below go
                        // through it.
                        CAN_Protocol myCAN = ((CAN_Protocol)CAN_Buses[0]);
                        myCAN.rx_list.Clear();
                        myCAN.hardware.CAN_Editable = 0x01;
                        myCAN.hardware.CAN_Details_Visible = 0x01;
                        // The same text as the name of the template registered with code 255.
                        myCAN.hardware.name = "CUSTOM";
                        break;

                    }
                // Recompiles after any change to the bus, so the compiled image matches the new
                // receive list.
                Compile_Configuration();
                }



            }

        public void initialise_can2_template()
            { 
            }

        public void initialise_rs232_template()
            { 
            }

        }
    #endregion
    }
