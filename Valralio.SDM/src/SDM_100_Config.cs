/*
 * Describes the SDM100 device to the rest of the program by filling members inherited from
 * Valralio_Config in one constructor. It sets up channel functions, one CAN bus and one RS232 bus
 * with their receive protocol templates, four each of analog, digital and frequency inputs, one
 * auxiliary output, internal channels, device settings and display page templates, then memory
 * addresses and list sizes. The FUNC_ byte constants at the end tag threshold settings with a
 * channel function; each equals the index of its Channel_Functions entry. Page settings are
 * reached by their Pages_Selection position. Compile_Display_Pages runs only after every template
 * is added and before Display_Pages gets its first page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valralio.DataTypes;

/* ==========================================================
                        SDM 100
   ========================================================== */
namespace Valralio.SDM
{
    /// <summary>
    /// Device description for the SDM100. Everything it defines is set from its parameterless
    /// constructor into inherited members, plus private FUNC_ constants that the constructor passes
    /// into threshold settings.
    /// </summary>
    public class SDM_100_Config: Valralio_Config 
    {
        /// <summary>
        /// Runs the base constructor first, then works through the inherited collections.
        /// Channel_Functions is cleared before use. CAN_Buses, RS232_Buses, the input lists,
        /// Settings and Pages_Selection are only appended to, so after construction each holds
        /// whatever it held on entry plus what is added here.
        /// </summary>
        public SDM_100_Config() : base()
        {

            //Parameters
            device_type = DEVICE_TYPE_SDM100;
            device_type_str = "SDM100";

            //--Channels--
            Data_Item.Channel_Functions.Clear();
            // Each entry is one string written as a name, a comma, then a description; the '---,'
            // placeholder has nothing after its comma. Positions are significant: '---' at index 0
            // pairs with FUNC_none (0x00), and every following entry sits at the index given by
            // its FUNC_ constant.
            Data_Item.Channel_Functions.Add("---,");
            
            // Rpm is at index 1, matching FUNC_rpm = 0x01, the value the seven shift light
            // settings pass. Inserting or removing a line anywhere in this list shifts every later
            // index away from its FUNC_ value.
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
            // The four sensor fault entries take indices 17 to 20, matching FUNC_sensor_fault1
            // (0x11) through FUNC_sensor_fault4 (0x14).
            Data_Item.Channel_Functions.Add("Sensor fault1,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault2,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault3,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault4,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Fuel level,used for alarm");
            Data_Item.Channel_Functions.Add("Ecu temp,used for alarm");
            Data_Item.Channel_Functions.Add("Gear temp,used for alarm");
            Data_Item.Channel_Functions.Add("Diff temp,used for alarm");
            // Ground speed is index 25, matching FUNC_ground_speed (0x19). Drive speed and the
            // four wheel speeds follow at 26 to 30 in FL, FR, RL, RR order.
            Data_Item.Channel_Functions.Add("Ground speed,used for odometer, tripmeter and alarms");
            Data_Item.Channel_Functions.Add("Drive speed,used for alarm");
            Data_Item.Channel_Functions.Add("FL wheel speed,used for alarm");
            Data_Item.Channel_Functions.Add("FR wheel speed,used for alarm");
            Data_Item.Channel_Functions.Add("RL wheel speed,used for alarm");
            Data_Item.Channel_Functions.Add("RR wheel speed,used for alarm");
            // Tyre pressures occupy indices 31 to 34 and tyre temperatures 35 to 38, both in FL,
            // FR, RL, RR order. These match FUNC_FL_tyre_pres (0x1F) through FUNC_RR_tyre_temp
            // (0x26).
            Data_Item.Channel_Functions.Add("FL tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("FR tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RL tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RR tyre pres,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("FL tyre temp,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("FR tyre temp,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RL tyre temp,used for alarm and dedicated page");
            Data_Item.Channel_Functions.Add("RR tyre temp,used for alarm and dedicated page");
            // Gear (index 39) and Gear volts (index 40) are the channels whose names match the ECU
            // and Gear Voltage choices of the Gear Detection Source setting further down.
            Data_Item.Channel_Functions.Add("Gear,used for gear display when not calculated");
            Data_Item.Channel_Functions.Add("Gear volts,used for gear calculation");
            Data_Item.Channel_Functions.Add("Calibration,used for display");
            Data_Item.Channel_Functions.Add("Accel long,used for logging start, torque and power calculations");
            // Lap count and Prev lap time sit at indices 43 and 44. Their descriptions refer to
            // the CAN choice offered by the Beacon source setting in the lap timing group.
            Data_Item.Channel_Functions.Add("Lap count,used for lap display when the lap beacon source is CAN");
            Data_Item.Channel_Functions.Add("Prev lap time,used for lap display when the lap beacon source is CAN");
            // Page control is the last entry, at index 45. That is 0x2D, the value of
            // FUNC_page_control, so the list ends up holding 46 strings.
            Data_Item.Channel_Functions.Add("Page control, used for controlling display page change from analog or CAN input");


            //--CAN--
            //--CAN config---
            CAN_Protocol can1 = new CAN_Protocol();
            // A single CAN bus on hardware port 1 is created and appended to CAN_Buses. The
            // templates are then reached as CAN_Buses[0] with a cast to CAN_Protocol, so they land
            // on can1 only if it is the first element. Each template pairs a name with a code:
            // DISABLED is 0x0000, CUSTOM is 0x00FF, and the rest run 0x0001 to 0x001D in list
            // order. From CUSTOM on, list position and code differ; for example, AEM Infinity is
            // at position 2 with code 0x0001. The RS232 bus below repeats the same pattern with
            // codes 0x0001 to 0x0005.
            can1.hardware.CAN_Port = 1;

            //--CAN--
            CAN_Buses.Add(can1);

            //--CAN protocol templates---
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("DISABLED", 0x0000));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("CUSTOM", 0x00FF));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM Infinity", 0x0001));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM Series 2", 0x0002));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("BMW-MINI DME4 DDE4", 0x0003));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("DTA S", 0x0004));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("ECUMASTER", 0x0005));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("EFI EURO1/96", 0x0006));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("EFI EURO4", 0x0007));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("EMTRON", 0x0008));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("EOBD ISO-15765", 0x0009));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech V1", 0x000A));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech V2", 0x000B));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Link/Vipec", 0x000C));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("MBE 9A4", 0x000D));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Mectronik MKE1", 0x000E));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Mectronik MKE4", 0x000F));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Mectronik MKE6", 0x0010));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("MEGASQUIRT", 0x0011));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec M800", 0x0012));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec M84", 0x0013));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec M1", 0x0014));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("SC Tornado", 0x0015));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("SYBELE", 0x0016));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Syvecs 350Z", 0x0017));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Syvecs 997T", 0x0018));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Syvecs GTR", 0x0019));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Syvecs Valralio", 0x001A));

            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Valralio Knock Monitor", 0x001B));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM 4CH Wideband", 0x001C));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec LTC", 0x001D));


            //--RS232--
            //--RS232 config---
            RS232_Protocol rs1 = new RS232_Protocol();

            //--RS232--
            RS232_Buses.Add(rs1);


            //--RS232 protocol templates---
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("DISABLED", 0x0000));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("CUSTOM", 0x00FF));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("DTA E48/P8PRO", 0x0001));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("AEM Series 2", 0x0002));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Vipec/Link", 0x0003));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Motec M800", 0x0004));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("NMEA GPS", 0x0005));



            //--Analog--
            ANALOG_Input an0 = new ANALOG_Input(); an0.pin = 1; an0.input_number = 1; an0.pull_up_available = 1;
            // The four analog inputs use pins 1 to 4, with input_number equal to the pin.
            // pull_up_available is 1 on inputs 1 and 2 and 0 on inputs 3 and 4. Variable names
            // count from 0 while input_number counts from 1, so an1 is input 2.
            ANALOG_Input an1 = new ANALOG_Input(); an1.pin = 2; an1.input_number = 2; an1.pull_up_available = 1;
            ANALOG_Input an2 = new ANALOG_Input(); an2.pin = 3; an2.input_number = 3; an2.pull_up_available = 0;
            ANALOG_Input an3 = new ANALOG_Input(); an3.pin = 4; an3.input_number = 4; an3.pull_up_available = 0;

            // Inputs are appended in input order 1 to 4.
            AN_Inputs.Add(an0);
            AN_Inputs.Add(an1);
            AN_Inputs.Add(an2);
            AN_Inputs.Add(an3);

            //--Digital--
            DIGITAL_Input di0 = new DIGITAL_Input(); di0.pin = 1; di0.input_number = 1; di0.pull_up_available = 1;
            // Digital inputs copy the analog layout: pins and input numbers 1 to 4, with pull-ups
            // available on inputs 1 and 2 only. The Beacon source and Gear Reverse Source settings
            // later refer to these inputs by number as DIGITAL INPUT n.
            DIGITAL_Input di1 = new DIGITAL_Input(); di1.pin = 2; di1.input_number = 2; di1.pull_up_available = 1;
            DIGITAL_Input di2 = new DIGITAL_Input(); di2.pin = 3; di2.input_number = 3; di2.pull_up_available = 0;
            DIGITAL_Input di3 = new DIGITAL_Input(); di3.pin = 4; di3.input_number = 4; di3.pull_up_available = 0;

            DI_Inputs.Add(di0);
            DI_Inputs.Add(di1);
            DI_Inputs.Add(di2);
            DI_Inputs.Add(di3);

            //--Frequency--
            FREQUENCY_Input fr0 = new FREQUENCY_Input(); fr0.pin = 1; fr0.input_number = 1; fr0.pull_up_available = 1; FREQ_Inputs.Add(fr0);
            // Unlike the analog and digital inputs, all four frequency inputs have
            // pull_up_available = 1. Each one is appended on the same line that builds it.
            FREQUENCY_Input fr1 = new FREQUENCY_Input(); fr1.pin = 2; fr1.input_number = 2; fr1.pull_up_available = 1; FREQ_Inputs.Add(fr1);
            FREQUENCY_Input fr2 = new FREQUENCY_Input(); fr2.pin = 3; fr2.input_number = 3; fr2.pull_up_available = 1; FREQ_Inputs.Add(fr2);
            FREQUENCY_Input fr3 = new FREQUENCY_Input(); fr3.pin = 4; fr3.input_number = 4; fr3.pull_up_available = 1; FREQ_Inputs.Add(fr3);

            //--AUXILIARY OUTPUTS--
            AUX_Output ao1 = new AUX_Output();
            // The only auxiliary output is output number 1 on pin 5, flagged high side.
            ao1.output_number = 1;
            ao1.pin = 5;
            ao1.is_high_side = true;
            AUX_Outputs.Add(ao1);

            //--INTERN CHANNELS--

            INT_Channels.Add(new INTERN_Channel("VBAT", "Device Supply Voltage", 0, 24, 0));
            // Each internal channel takes a short name, a long name and three numbers. The first
            // number is 0 for every channel here. Channels of the same kind repeat the same
            // values; for example, TRIP 1 and TRIP 2 are both (0, 19, 2).
            INT_Channels.Add(new INTERN_Channel("GEAR", "Calculated Gear", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("TRIP 1", "Tripmeter 1", 0, 19, 2));
            INT_Channels.Add(new INTERN_Channel("TRIP 2", "Tripmeter 2", 0, 19, 2));
            INT_Channels.Add(new INTERN_Channel("ODO", "Odometer", 0, 18, 2));
            INT_Channels.Add(new INTERN_Channel("Time", "Current time", 0, 128, 0));
            INT_Channels.Add(new INTERN_Channel("ALARMS1", "ALARMS1", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel("ALARMS2", "ALARMS2", 0, 48, 0));

            // The lap channels follow. LAP and bLAP n, like GEAR, pass 0 for both trailing
            // numbers. The three time channels LAP t, bLAP t and dLAP t share 29 as the fourth
            // argument but pass 1, 1 and 4 as the fifth.
            INT_Channels.Add(new INTERN_Channel("LAP", "Current Lap", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("LAP t", "Current Lap Time", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel("LAP dist", "Current Lap Distance", 0, 19, 3));
            INT_Channels.Add(new INTERN_Channel("bLAP t", "Best Lap Time", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel("bLAP n", "Best Lap Number", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("dLAP t", "Lap Prediction", 0, 29, 4));
            

            //--Device Settings--
            Settings.Add(new Valralio_Device_Setting("+ SHIFT LIGHT SETUP             ", 0x0000));
            // Settings form one flat list. Group headers and their members are told apart only by
            // label text and by where they sit in the list. The seven shift light RPM entries are
            // tied to FUNC_rpm, the Rpm channel function at index 1.
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 1st Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 2nd Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 3rd Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 4th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 5th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 6th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 7th Gear     ", FUNC_rpm));
            // Option settings take their choices as one comma-separated string, followed by a
            // number that is 0 for every option setting in this constructor.
            Settings.Add(new Valralio_Device_Setting(" Shift Light Pattern          ", "Solid,Flashing", 0));

            // A header passing 0x0000 and a Gear Ratio entry passing 0 are built with identical
            // argument types, a string and the int literal 0. Only the leading '+' in the label
            // sets a header apart.
            Settings.Add(new Valralio_Device_Setting("+ GEAR DETECTION SETUP          ", 0x0000));
            Settings.Add(new Valralio_Device_Setting(" Gear Display Pop Up Enabled  ", "NO,YES", 0));
            // Gear Detection Source offers three choices: ECU, Rpm/Speed Ratio and Gear Voltage.
            // The gear ratio entries below cover reverse, neutral and gears 1 to 7, the same seven
            // forward gears as the shift light RPM entries.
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

            Settings.Add(new Valralio_Device_Setting("+ PAGES SETUP                   ", 0x0000));
            // The page entries are plain numbers. Unit hints such as x100ms on the autoswitch
            // delay and s on the splash time exist only in the labels. Labels are padded with
            // trailing spaces to differing lengths and are passed through unchanged.
            Settings.Add(new Valralio_Device_Setting(" Pages Autoswitch Delay x100ms", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Startup                ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Warmup                 ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Normal                 ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Race                   ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Error                  ", 0));
            Settings.Add(new Valralio_Device_Setting(" Splash screen display s", 0));
            Settings.Add(new Valralio_Device_Setting(" Night dim %                  ", 0));


            // The alarm group opens with three general entries. Then comes one block per alarm: an
            // enable switch labelled ' + Alarm ... Enable' with a NO,YES option list, followed by
            // indented threshold entries that pass either a FUNC_ constant or 0.
            Settings.Add(new Valralio_Device_Setting("+ ALARMS SETUP                  ", 0x0000));
            Settings.Add(new Valralio_Device_Setting(" Alarm Messages Autoreset     ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting(" Alarm Message Min Show Time s", 0));
            Settings.Add(new Valralio_Device_Setting(" Alarm Message Reappear Time m", 0));

            // Boost Max is tied to FUNC_map (0x03), the same function that Lambda Min Map passes
            // below, so both thresholds name the Map channel function.
            Settings.Add(new Valralio_Device_Setting(" + Alarm Boost Enable           ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Boost Max               ", FUNC_map));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Oil Pres Enable        ", "NO,YES", 0));
            // Oil pressure minimums form a ten-point table at 1000 rpm steps, from 1000 to 10000,
            // each tagged FUNC_oil_pres (0x04). The rpm points exist only in the labels; no
            // argument carries them.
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

            // The lambda block reuses the Map and Tps functions for its two minimum conditions.
            // Lambda Min Time x100ms is a plain number.
            Settings.Add(new Valralio_Device_Setting(" + Alarm Lambda Enable          ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Lambda Min Map          ", FUNC_map));
            Settings.Add(new Valralio_Device_Setting("      Lambda Min TPS          ", FUNC_tps));
            Settings.Add(new Valralio_Device_Setting("      Lambda Min Time x100ms  ", 0));

            // The lambda maximum table has nine points, from 2000 to 10000 rpm. That is one fewer
            // than the oil pressure table, which starts at 1000.
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 2000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 3000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 4000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 5000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 6000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 7000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 8000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 9000rpm      ", FUNC_lambda));
            Settings.Add(new Valralio_Device_Setting("      Lambda Max 10000rpm     ", FUNC_lambda));
            
            // The knock block has two thresholds with different functions: FUNC_knock_level (0x07)
            // and FUNC_knock_count (0x08).
            Settings.Add(new Valralio_Device_Setting(" + Alarm Knock Enable           ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Knock Level Max         ", FUNC_knock_level));
            Settings.Add(new Valralio_Device_Setting("      Knock Count Max         ", FUNC_knock_count));

            Settings.Add(new Valralio_Device_Setting(" + Alarm EGT Enable             ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      EGT Max                 ", FUNC_egt));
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
            
            // This enable switch has no leading '+' and no indented threshold after it, so it
            // stands as a single switch inside the alarm group.
            Settings.Add(new Valralio_Device_Setting(" Alarm Ecu Sensor Enable      ", "NO,YES", 0));
            
            Settings.Add(new Valralio_Device_Setting(" + Alarm Fuel Level Enable      ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Fuel Level Min          ", FUNC_fuel_level));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Ecu Temp Enable        ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Ecu Temp Max            ", FUNC_ecu_temp));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Gearbox Temp Enable    ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Gearbox Temp Max        ", FUNC_gear_temp));
            
            Settings.Add(new Valralio_Device_Setting(" + Alarm Diff Temp Enable       ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Diff Temp Max           ", FUNC_diff_temp));
            
            // Wheel slip takes a speed source choice and two percentage thresholds given as plain
            // numbers rather than FUNC_ constants. Its option string is identical to the odometer
            // Speed source list below.
            Settings.Add(new Valralio_Device_Setting(" + Alarm Wheel Slip Enable      ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Reference Speed Source  ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", 0));
            Settings.Add(new Valralio_Device_Setting("      Threshold Lock %        ", 0));
            Settings.Add(new Valralio_Device_Setting("      Threshold Spin %        ", 0));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Tyre Pressure Enable   ", "NO,YES", 0));
            // FUNC_FL_tyre_pres is the first of the four tyre pressure channels.
            Settings.Add(new Valralio_Device_Setting("      Low Pressure Threshold  ", FUNC_FL_tyre_pres));

            Settings.Add(new Valralio_Device_Setting(" + Alarm Tyre Temperature Enable", "NO,YES", 0));
            // FUNC_FL_tyre_temp is the first of the four tyre temperature channels.
            Settings.Add(new Valralio_Device_Setting("      High Temp Threshold     ", FUNC_FL_tyre_temp));

            Settings.Add(new Valralio_Device_Setting("+ ODOMETER AND TRIPMETER SETUP  ", 0x0000));
            // Speed source offers five choices: GSPEED, DSPEED, 4W AVERAGE, FRONT AVERAGE and REAR
            // AVERAGE.
            Settings.Add(new Valralio_Device_Setting(" Speed source                 ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", 0));
            // Each tripmeter has its own reset choice among NEVER, POWERUP and NOW. Reset laps on
            // uses the same three choices.
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 1 reset on         ", "NEVER,POWERUP,NOW", 0));
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 2 reset on         ", "NEVER,POWERUP,NOW", 0));

            Settings.Add(new Valralio_Device_Setting("+ LAP TIMING SETUP              ", 0x0000));
            Settings.Add(new Valralio_Device_Setting(" New Lap Display Time s       ", 0));
            Settings.Add(new Valralio_Device_Setting(" Count Initial lap            ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting(" Delta Polarity               ", "negative = faster,negative = slower", 0));
            Settings.Add(new Valralio_Device_Setting(" Reset laps on                ", "NEVER,POWERUP,NOW", 0));
            // Beacon source offers DIGITAL INPUT 1 to 4 and CAN, which covers all four digital
            // inputs configured above. This is the last of the 111 entries the constructor adds to
            // Settings.
            Settings.Add(new Valralio_Device_Setting(" Beacon source                ", "DIGITAL INPUT 1,DIGITAL INPUT 2,DIGITAL INPUT 3,DIGITAL INPUT 4,CAN", 0));
            Settings.Add(new Valralio_Device_Setting(" Beacon ignore time s         ", 0));

            //--Pages--
            Pages_Selection.Add(new Display_Page_300_500("Data list x8", false, 0, true, "Data8"));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value top", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 2", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 3", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 4", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 5", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 6", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 7", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            // Pages_Selection gets one template per page type. Each template's settings are added
            // through Pages_Selection[n] with n written out by hand, so n must equal the position
            // at which that template was appended. Adding or removing a template means renumbering
            // every later index. This template gets four value slots: top, 2, 3 and bottom.
            Pages_Selection.Add(new Display_Page_300_500("Data list x4", false, 1, true, "Data4"));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value top", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 2", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value 3", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            Pages_Selection.Add(new Display_Page_300_500("Data list x2", false, 2, true, "Data2"));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value top", 0));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            Pages_Selection.Add(new Display_Page_300_500("Data item full screen", false, 3, true, "Data1"));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value ", 0));


            // Dual Gauge sits at position 4 in Pages_Selection even though its third constructor
            // argument is 43. The settings below are reached through the list position, 4, not
            // through that argument.
            Pages_Selection.Add(new Display_Page_300_500("Dual Gauge", false, 43, true, "Gauge2"));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge display top", 0));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge display bottom", 0));


            // The Gear + RPM page passes true and false in the two boolean slots, where every
            // other template passes false and true. It receives no page settings but still takes
            // position 5, which pushes the tachometer page to 6.
            Pages_Selection.Add(new Display_Page_300_500("Gear + RPM display (vertical)", true, 6, false, "Gear"));

            Pages_Selection.Add(new Display_Page_300_500("Tachometer + Data item", false, 7, true, "Tacho"));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric value bottom", 0));

            // Flags list x8, at position 7, receives eight flag slots named from top left to
            // bottom right, two per row across four rows.
            Pages_Selection.Add(new Display_Page_300_500("Flags list x8", false, 8, true, "Flags8"));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag top left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag top right", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2, left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2, right", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3, left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3, right", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag bottom left", 0));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag bottomright", 0));


           
            //--PAGES--

            // The page templates are compiled before the first page is copied from them.
            Compile_Display_Pages();
            // Display_Pages starts with a single page. It is built by passing the Data list x8
            // template (position 0) to the Display_Page_300_500 constructor that takes another
            // page.
            Display_Pages.Add(new Display_Page_300_500((Display_Page_300_500)Pages_Selection[0]));

            //---D A T A    T Y P E     S E T T I N G S---
            ADDR_SETTINGS = 0x000;
            // Up to ADDR_COM_DATA_SOURCE, the address values rise in the order written. For
            // example, the gap from ADDR_SETTINGS (0x000) to ADDR_LIMITS (0x640) is 1600 bytes,
            // and from ADDR_LIMITS to ADDR_CHART_LABELS (0x840) is 0x200, or 512.
            ADDR_LIMITS = 0x640;
            ADDR_CHART_LABELS = 0x840;
            ADDR_PAGE_LIST = 0xC40;

            ADDR_PAGES_CONFIG = 0xC60;

            ADDR_PAGES_TOTAL = 0xF50;
            ADDR_DATASETS = 0xF60;

            // ADDR_OBD_SETTINGS to ADDR_OBD_DETECTED is 0x100 (256 bytes). ADDR_OBD_DETECTED to
            // ADDR_OBD_DETECTED2 is 0x50 (80), and ADDR_OBD_DETECTED2 to ADDR_LOG_GRAPH_FACTORS is
            // 0x50 again.
            ADDR_OBD_SETTINGS = 0x1060;
            ADDR_OBD_DETECTED = 0x1160;
            ADDR_OBD_DETECTED2 = 0x11B0;

            
            ADDR_LOG_GRAPH_FACTORS = 0x1200;
            
            //---S E R I A L   P R O T O C O L   S E T T I N G S---
            ADDR_ECU_PROTOCOL_SETTTINGS = 0x1400;

            //---D A T A    A C Q U I S I T I O N---
            ADDR_ANALOGS = 0x1420;
            // Gaps in this part of the map: analogs to digitals is 0x120 (288 bytes), digitals to
            // frequency 0x30 (48), frequency to aux 0x20 (32), and aux to page names 0x60 (96).
            // The ECU protocol block before them spans 0x20.
            ADDR_DIGITALS = 0x1540;
            ADDR_FREQUENCY = 0x1570;
            ADDR_AUX = 0x1590;


            //---G R A P H I C     P A G E    S E T T I N G S---
            ADDR_PAGE_NAMES = 0x15F0;

            //---C O M M U N I C A T I O N S---
            ADDR_CAN_RX = 0x1730;
            // ADDR_CAN_RX to ADDR_CAN_SETUP is the largest gap in the map, 0x2000 (8192 bytes).
            // ADDR_CAN_SETUP to ADDR_CAN_TX is 0x40, and ADDR_CAN_TX to ADDR_INTERNS is 0x300
            // (768).
            ADDR_CAN_SETUP = 0x3730;
            ADDR_CAN_TX = 0x3770;

            ADDR_INTERNS = 0x3A70;

            ADDR_CUSTOM_RS232 = 0x3D00;

            // The RS232 setup block starts 0x800 after the custom RS232 block at 0x3D00.
            // ADDR_COM_DATA_SOURCE at 0x4FF0 is the highest address below ADDR_SETTINGS_RANGE_END
            // (0x5000), 16 bytes before it.
            ADDR_RS232_SETUP = 0x4500;
            ADDR_COM_DATA_SOURCE = 0x4FF0;



            ADDR_MATH = 0x8000;
            ADDR_CUSTOM_ALARMS = 0x8000;
            // The three accelerometer offsets take consecutive addresses, 0x7FB0, 0x7FB1 and
            // 0x7FB2, one apart, in the long, lat, vert order of their field names.
            ADDR_ACCEL_OFFSET_LONG = 0x7FB0;
            ADDR_ACCEL_OFFSET_LAT = 0x7FB1;
            ADDR_ACCEL_OFFSET_VERT = 0x7FB2;
            
            
            //---List Size---
            DEVICE_settings_number = 150;
            // DEVICE_settings_number is set to 150, while this constructor adds 111 entries to
            // Settings. The log buffer size is 62 and the flag buffer size is 64.
            DEVICE_logbuffer_size = 62;
            DEVICE_flagbuffer_size = 64;
            DEVICE_display_parameters_limits = 0;
            DEVICE_display_parameter_chart_labels = 128;
            DEVICE_log_graph_factors = 0;

            DEVICE_max_pages_number = 16;
            DEVICE_bytes_per_page_configuration = 18;
            DEVICE_review_datasets_number = 0;
            

            DEVICE_max_can_rx_items = 128;
            DEVICE_max_can_tx_messages = 16;


            //---DATA ADDRESS RANGE---
            ADDR_SETTINGS_RANGE_START = 0x0000;
            // The range closes at 0x5000, just past ADDR_COM_DATA_SOURCE at 0x4FF0. Of the
            // addresses set above, only ADDR_MATH, ADDR_CUSTOM_ALARMS and the three accelerometer
            // offsets fall outside it.
            ADDR_SETTINGS_RANGE_END = 0x5000;
            
        }


        //===============
        //General Constants
        private static byte FUNC_none = 0x00;
        /// <summary>
        /// This first group of function codes are static byte fields, not constants. Their
        /// initializers run before the constructor can read them, so the Settings entries above
        /// receive these values. FUNC_rpm through FUNC_sensor_fault1 hold 0x01 to 0x11, each equal
        /// to the index of the matching Channel_Functions entry.
        /// </summary>
        private static byte FUNC_rpm = 0x01;
        private static byte FUNC_tps = 0x02;
        private static byte FUNC_map = 0x03;
        private static byte FUNC_oil_pres = 0x04;
        private static byte FUNC_fuel_pres = 0x05;
        private static byte FUNC_lambda = 0x06;
        private static byte FUNC_knock_level = 0x07;
        private static byte FUNC_knock_count = 0x08;
        private static byte FUNC_egt = 0x09;
        private static byte FUNC_water_temp = 0x0A;
        private static byte FUNC_oil_temp = 0x0B;
        private static byte FUNC_crankcase_pres = 0x0C;
        private static byte FUNC_air_temp = 0x0D;
        private static byte FUNC_fuel_temp = 0x0E;
        private static byte FUNC_battery_V = 0x0F;
        private static byte FUNC_injector_duty = 0x10;
        private static byte FUNC_sensor_fault1 = 0x11;
        /// <summary>
        /// From here on the values continue the same numbering.
        /// </summary>
        private const byte FUNC_sensor_fault2 = 0x12;
        private const byte FUNC_sensor_fault3 = 0x13;
        private const byte FUNC_sensor_fault4 = 0x14;
        private const byte FUNC_fuel_level = 0x15;
        private const byte FUNC_ecu_temp = 0x16;
        private const byte FUNC_gear_temp = 0x17;
        private const byte FUNC_diff_temp = 0x18;
        private const byte FUNC_ground_speed = 0x19;
        private const byte FUNC_drive_speed = 0x1A;
        private const byte FUNC_FL_wheel_speed = 0x1B;
        private const byte FUNC_FR_wheel_speed = 0x1C;
        private const byte FUNC_RL_wheel_speed = 0x1D;
        private const byte FUNC_RR_wheel_speed = 0x1E;
        /// <summary>
        /// 0x1F is 31, the index of 'FL tyre pres' in Channel_Functions. The four tyre pressure
        /// codes run 0x1F to 0x22 and the four tyre temperature codes 0x23 to 0x26.
        /// </summary>
        private const byte FUNC_FL_tyre_pres = 0x1F;
        private const byte FUNC_FR_tyre_pres = 0x20;
        private const byte FUNC_RL_tyre_pres = 0x21;
        private const byte FUNC_RR_tyre_pres = 0x22;
        private const byte FUNC_FL_tyre_temp = 0x23;
        private const byte FUNC_FR_tyre_temp = 0x24;
        private const byte FUNC_RL_tyre_temp = 0x25;
        private const byte FUNC_RR_tyre_temp = 0x26;
        private const byte FUNC_gear = 0x27;
        private const byte FUNC_gear_volts = 0x28;
        private const byte FUNC_calibration = 0x29;
        private const byte FUNC_accel_long = 0x2A;
        private const byte FUNC_lap_count = 0x2B;
        private const byte FUNC_prev_lap_time = 0x2C;
        /// <summary>
        /// 0x2D is 45, the highest code and the index of the last Channel_Functions entry. A
        /// channel function appended after Page control would sit at index 46, which is 0x2E.
        /// </summary>
        private const byte FUNC_page_control = 0x2D;
    }
}
