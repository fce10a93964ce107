/*
 * Builds the configuration model for the SDM300 device type in one constructor: the
 * channel-function names, one CAN bus and one RS232 bus with their receive templates, fourteen
 * internal channels, the alarm flags, 119 device settings, the display page templates, and the
 * byte addresses of each block in the device's configuration memory. The FUNC_ byte codes link
 * these parts: each code equals the position of a Data_Item.Channel_Functions entry, and threshold
 * settings pass one of them. Pages_Selection is filled in a fixed order because page settings are
 * attached by casting fixed indices. Compile_Display_Pages runs before the first page is copied
 * into Display_Pages. After a CAN receive mode has been chosen on CAN_Buses[0],
 * initialise_can1_template rebuilds that bus for the modes it handles and then calls
 * Compile_Configuration.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Valralio.DataTypes;

namespace Valralio.SDM
{
    /// <summary>
    /// Derives from Valralio_Config and declares no fields beyond the FUNC_ codes. All device data
    /// lives in inherited collections and fields that the constructor fills.
    /// </summary>
    public class SDM_300_Config : Valralio_Config
    {
        /// <summary>
        /// Function codes for channel settings. Each value is the position of the matching entry
        /// added to Data_Item.Channel_Functions in the constructor: 0 is the "---" entry, 1 is
        /// "Rpm", and so on up to 45 for "Page control". Adding, removing or reordering an entry
        /// there without renumbering these codes, or the reverse, links a setting to the wrong
        /// function. Codes 0 to 17 are declared static byte and the rest const byte, but the values
        /// follow one unbroken sequence.
        /// </summary>
        static byte FUNC_none               = 0;
        static byte FUNC_rpm                = 1;
        static byte FUNC_tps                = 2;
        /// <summary>
        /// Two settings pass this code: the boost maximum and the lambda minimum MAP threshold. The
        /// FUNC_ list has no separate boost code.
        /// </summary>
        static byte FUNC_map                = 3;
        static byte FUNC_oil_pres           = 4;
        static byte FUNC_fuel_pres          = 5;
        /// <summary>
        /// All nine lambda maximum settings, from 2000 to 10000 rpm, carry this code.
        /// </summary>
        static byte FUNC_lambda             = 6;
        static byte FUNC_knock_level        = 7;
        static byte FUNC_knock_count        = 8;
        static byte FUNC_egt                = 9;
        static byte FUNC_water_temp         = 10;
        static byte FUNC_oil_temp           = 11;
        static byte FUNC_crankcase_pres     = 12;
        static byte FUNC_air_temp           = 13;
        static byte FUNC_fuel_temp          = 14;
        static byte FUNC_battery_V          = 15;
        static byte FUNC_injector_duty      = 16;
        /// <summary>
        /// The Ecu Sensor alarm setting passes this code as its third argument, not its second.
        /// </summary>
        static byte FUNC_sensor_fault1      = 17;
        const byte FUNC_sensor_fault2       = 18;
        const byte FUNC_sensor_fault3       = 19;
        const byte FUNC_sensor_fault4       = 20;
        const byte FUNC_fuel_level          = 21;
        const byte FUNC_ecu_temp            = 22;
        const byte FUNC_gear_temp           = 23;
        const byte FUNC_diff_temp           = 24;
        const byte FUNC_ground_speed        = 25;
        const byte FUNC_drive_speed         = 26;
        const byte FUNC_FL_wheel_speed      = 27;
        const byte FUNC_FR_wheel_speed      = 28;
        const byte FUNC_RL_wheel_speed      = 29;
        const byte FUNC_RR_wheel_speed      = 30;
        /// <summary>
        /// The single "Low Pressure Threshold" setting is linked to this front-left code. It is the
        /// only threshold row in the tyre-pressure alarm group.
        /// </summary>
        const byte FUNC_FL_tyre_pres        = 31;
        const byte FUNC_FR_tyre_pres        = 32;
        const byte FUNC_RL_tyre_pres        = 33;
        const byte FUNC_RR_tyre_pres        = 34;
        /// <summary>
        /// The single "High Temp Threshold" setting is linked to this front-left code. It is the
        /// only row in the tyre-temperature alarm group.
        /// </summary>
        const byte FUNC_FL_tyre_temp        = 35;
        const byte FUNC_FR_tyre_temp        = 36;
        const byte FUNC_RL_tyre_temp        = 37;
        const byte FUNC_RR_tyre_temp        = 38;
        const byte FUNC_gear                = 39;
        const byte FUNC_gear_volts          = 40;
        const byte FUNC_calibration         = 41;
        const byte FUNC_accel_long          = 42;
        const byte FUNC_lap_count           = 43;
        const byte FUNC_prev_lap_time       = 44;
        /// <summary>
        /// Highest code, 45. It matches the last of the 46 Channel_Functions entries.
        /// </summary>
        const byte FUNC_page_control        = 45;

        /// <summary>
        /// Builds everything in one pass, and the order matters. The buses are added before their
        /// templates are reached through index 0. The pages are added before their settings are
        /// attached by index. Compile_Display_Pages runs before the first page is copied. The
        /// memory addresses and device limits are assigned last.
        /// </summary>
        public SDM_300_Config()
        {
            device_type = DEVICE_TYPE_SDM300;
            device_type_str = "SDM300";


            // The list is emptied before it is refilled, so constructing this class again still
            // yields the same 46 entries instead of a second set appended after the first.
            Data_Item.Channel_Functions.Clear();
            // Each entry holds a short name, a comma, and a description of where the value is
            // used. Entry 0 is "---" with nothing after the comma, and it lines up with FUNC_none.
            Data_Item.Channel_Functions.Add("---,");
            // Position 1, FUNC_rpm. The seven shift points and the LED step setting all carry this
            // code.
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
            // Positions 17 to 20 are the four sensor-fault functions. The Ecu Sensor alarm setting
            // is linked to the first of them.
            Data_Item.Channel_Functions.Add("Sensor fault1,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault2,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault3,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Sensor fault4,used for auto page switch and ecu sensor alarm");
            Data_Item.Channel_Functions.Add("Fuel level,used for alarm");
            Data_Item.Channel_Functions.Add("Ecu temp,used for alarm");
            Data_Item.Channel_Functions.Add("Gear temp,used for alarm");
            Data_Item.Channel_Functions.Add("Diff temp,used for alarm");
            // Position 25. It is the only function whose description mentions the odometer and the
            // tripmeter.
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
            // Positions 39 and 40 pair with the Gear Detection Source setting, which offers ECU,
            // an Rpm/Speed ratio or Gear Voltage. Their descriptions say gear is calculated from
            // the volts channel and shown from the Gear channel when it is not calculated.
            Data_Item.Channel_Functions.Add("Gear,used for gear display when not calculated");
            Data_Item.Channel_Functions.Add("Gear volts,used for gear calculation");
            Data_Item.Channel_Functions.Add("Calibration,used for display");
            Data_Item.Channel_Functions.Add("Accel long,used for logging start, torque and power calculations");
            // Positions 43 and 44 are described as used only when the Beacon source setting is
            // CAN, the last option of that setting.
            Data_Item.Channel_Functions.Add("Lap count,used for lap display when the lap beacon source is CAN");
            Data_Item.Channel_Functions.Add("Prev lap time,used for lap display when the lap beacon source is CAN");
            // Last entry, position 45, equal to FUNC_page_control. The Page Control Source setting
            // lists CAN and two analog inputs among its options.
            Data_Item.Channel_Functions.Add("Page control, used for controlling display page change from analog or CAN input");


            // Creates one CAN bus on port 1. The template lines that follow reach it as
            // CAN_Buses[0], which is this bus only if the list was empty before this Add. Each
            // template pairs a label with a byte code: DISABLED is 0, CUSTOM is 255, and the named
            // templates run from 1 to 26. Because CUSTOM is second, list position and code differ
            // from the third entry on; for example, position 2 holds code 1.
            // initialise_can1_template compares rx_mode with 17, 23 and 255, which are all among
            // these codes.
            CAN_Protocol CAN_bus1 = new CAN_Protocol();
            CAN_bus1.hardware.CAN_Port = 1;
            CAN_Buses.Add(CAN_bus1);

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

            // Creates one RS232 bus on port 1, reached below as RS232_Buses[0]. Its templates
            // follow the same scheme: 0 for DISABLED, 255 for CUSTOM, and 1 to 5 for the named
            // ones. So the label at list position 2 has code 1, and the last label, at position 6,
            // has code 5.
            RS232_Protocol rs232_protocol1 = new RS232_Protocol();
            rs232_protocol1.hardware.RS232_Port = 1;
            RS232_Buses.Add(rs232_protocol1);

            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("DISABLED", 0));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("CUSTOM", 255));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("DTA E48/P8PRO", 1));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("AEM Series 2", 2));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Vipec/Link", 3));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Motec M800", 4));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("NMEA GPS", 5));

            // Adds fourteen internal channels. Each has a short label, a longer description, and
            // three numbers that this class passes through without reading. They are appended in
            // this order, so inserting one shifts the INT_Channels position of every channel after
            // it.
            INT_Channels.Add(new INTERN_Channel("VBAT", "Device Supply Voltage", 0, 24, 0));
            INT_Channels.Add(new INTERN_Channel("GEAR", "Calculated Gear", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("TRIP 1", "Tripmeter 1", 0, 19, 2));
            INT_Channels.Add(new INTERN_Channel("TRIP 2", "Tripmeter 2", 0, 19, 2));
            INT_Channels.Add(new INTERN_Channel("ODO", "Odometer", 0, 18, 2));
            INT_Channels.Add(new INTERN_Channel("Time", "Current time", 0, 128, 0));
            // ALARMS1 and ALARMS2 take identical numeric arguments and differ only in their label
            // and description.
            INT_Channels.Add(new INTERN_Channel("ALARMS1", "ALARMS1", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel("ALARMS2", "ALARMS2", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel("LAP", "Current Lap", 0, 0, 0));
            // The three lap-time channels, current, best and prediction, share 29 as their fourth
            // argument and differ only in the last one.
            INT_Channels.Add(new INTERN_Channel("LAP t", "Current Lap Time", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel("LAP dist", "Current Lap Distance", 0, 19, 3));
            INT_Channels.Add(new INTERN_Channel("bLAP t", "Best Lap Time", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel("bLAP n", "Best Lap Number", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("dLAP t", "Lap Prediction", 0, 29, 4));

            // INT_Flags is passed by ref, so the helper may replace the INT_Flags reference
            // itself, not only change what it holds. The call runs after the internal channels are
            // added and before any setting.
            Add_SDM_and_uSDM_ALARMSFLAGS(ref INT_Flags);

            // Settings come in sections. A label starting with "+" heads a section or an alarm
            // group and carries 0. Threshold settings take a FUNC_ code as their second argument,
            // linking them to a channel function. Choice settings take an option list separated by
            // commas plus a third argument. Counting every Add from here to the Beacon source row
            // gives 119 settings.
            Settings.Add(new Valralio_Device_Setting("+ SHIFT LIGHT SETUP             ", 0));
            // The seven per-gear shift points carry FUNC_rpm (1), tying each one to the Rpm
            // function rather than leaving it as a bare number.
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 1st Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 2nd Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 3rd Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 4th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 5th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 6th Gear     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light RPM 7th Gear     ", FUNC_rpm));
            // The LED step is linked to FUNC_rpm as well, so it is handled like the shift points
            // above it.
            Settings.Add(new Valralio_Device_Setting(" Shift Light LED RPM Step     ", FUNC_rpm));
            Settings.Add(new Valralio_Device_Setting(" Shift Light Pattern          ", "Progressive,Sequential,Max Contrast", 0));

            Settings.Add(new Valralio_Device_Setting("+ GEAR DETECTION SETUP          ", 0));
            Settings.Add(new Valralio_Device_Setting(" Gear Display Pop Up Enabled  ", "NO,YES", 0));
            // The Gear Voltage and ECU options line up with the Gear volts (40) and Gear (39)
            // channel functions.
            Settings.Add(new Valralio_Device_Setting(" Gear Detection Source        ", "ECU,Rpm/Speed Ratio,Gear Voltage", 0));
            // The options after the first name digital inputs 1 to 3. Beacon source offers the
            // same three inputs.
            Settings.Add(new Valralio_Device_Setting(" Gear Reverse Source          ", "ECU/Calculated,DIGITAL INPUT 1,DIGITAL INPUT 2,DIGITAL INPUT 3", 0));
            // Nine ratios follow: reverse, neutral, then 1st to 7th. All carry 0, so none is
            // linked to a channel function. The shift points above also stop at 7th.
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
            // The label gives the unit as 100 ms steps, so a value of 15 means 1.5 s. Lambda Min
            // Time and EGT Min Time use the same unit.
            Settings.Add(new Valralio_Device_Setting(" Pages Autoswitch Delay x100ms", 0));
            // Five page-role settings follow: Startup, Warmup, Normal, Race and Error. None of
            // them carries a FUNC_ code.
            Settings.Add(new Valralio_Device_Setting(" Page: Startup                ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Warmup                 ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Normal                 ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Race                   ", 0));
            Settings.Add(new Valralio_Device_Setting(" Page: Error                  ", 0));
            // The CAN and analog options correspond to the Page control function at position 45,
            // whose description names analog and CAN input.
            Settings.Add(new Valralio_Device_Setting(" Page Control Source          ", "Joystic,Buttons,CAN,Analog IN 1,Analog IN 2", 0));
            Settings.Add(new Valralio_Device_Setting(" Color Theme                  ", "Valralio,Color Blind,OEM Look,White", 0));
            Settings.Add(new Valralio_Device_Setting(" Splash screen display s", 0));
            Settings.Add(new Valralio_Device_Setting(" Light for max brightness     ", 0));
            Settings.Add(new Valralio_Device_Setting(" Light for min brightness     ", 0));

            // Alarm groups share one shape. A " + Alarm ... Enable" choice of NO,YES with 0 comes
            // first, then indented threshold rows linked to the channel function the alarm uses.
            // The Ecu Sensor alarm has no threshold rows and carries its code on the enable row
            // instead.
            Settings.Add(new Valralio_Device_Setting("+ ALARMS SETUP                  ", 0));
            Settings.Add(new Valralio_Device_Setting(" Alarm Messages Autoreset     ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting(" Alarm Message Min Show Time s", 0));
            Settings.Add(new Valralio_Device_Setting(" Alarm Message Reappear Time m", 0));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Boost Enable           ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Boost Max               ", FUNC_map));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Oil Pres Enable        ", "NO,YES", 0));
            // Ten oil pressure minima in 1000 rpm steps, from 1000 to 10000, all linked to
            // FUNC_oil_pres (4).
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
            // The lambda group starts with MAP and TPS minimums linked to FUNC_map and FUNC_tps,
            // plus a time in 100 ms steps. Nine lambda maxima from 2000 to 10000 rpm follow.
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
            // Two limits, level and count, each linked to its own knock function, codes 7 and 8.
            Settings.Add(new Valralio_Device_Setting("      Knock Level Max         ", FUNC_knock_level));
            Settings.Add(new Valralio_Device_Setting("      Knock Count Max         ", FUNC_knock_count));
            Settings.Add(new Valralio_Device_Setting(" + Alarm EGT Enable             ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      EGT Max                 ", FUNC_egt));
            // After its maximum, the EGT group adds a minimum time row in 100 ms steps.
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
            // One of three lower-limit rows, with Fuel Pres Min and Fuel Level Min. The other
            // single threshold rows in the alarm section are maxima.
            Settings.Add(new Valralio_Device_Setting("      Battery Volts Min       ", FUNC_battery_V));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Injector Duty Enable   ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Injector Duty Max       ", FUNC_injector_duty));
            // This is the only choice setting whose third argument is not 0. It carries
            // FUNC_sensor_fault1 (17) and has no threshold rows under it.
            Settings.Add(new Valralio_Device_Setting(" Alarm Ecu Sensor Enable      ", "NO,YES", FUNC_sensor_fault1));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Fuel Level Enable      ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Fuel Level Min          ", FUNC_fuel_level));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Ecu Temp Enable        ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Ecu Temp Max            ", FUNC_ecu_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Gearbox Temp Enable    ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Gearbox Temp Max        ", FUNC_gear_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Diff Temp Enable       ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      Diff Temp Max           ", FUNC_diff_temp));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Wheel Slip Enable      ", "NO,YES", 0));
            // Same five options as Speed source in the odometer section.
            Settings.Add(new Valralio_Device_Setting("      Reference Speed Source  ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", 0));
            // Two percentage thresholds, one for lock and one for spin, with no channel function
            // linked.
            Settings.Add(new Valralio_Device_Setting("      Threshold Lock %        ", 0));
            Settings.Add(new Valralio_Device_Setting("      Threshold Spin %        ", 0));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Tyre Pressure Enable   ", "NO,YES", 0));
            // One row linked to the front-left code, 31, stands for the whole tyre-pressure group.
            // The high-temperature row below does the same with code 35.
            Settings.Add(new Valralio_Device_Setting("      Low Pressure Threshold  ", FUNC_FL_tyre_pres));
            Settings.Add(new Valralio_Device_Setting(" + Alarm Tyre Temperature Enable", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting("      High Temp Threshold     ", FUNC_FL_tyre_temp));

            Settings.Add(new Valralio_Device_Setting("+ ODOMETER AND TRIPMETER SETUP  ", 0));
            Settings.Add(new Valralio_Device_Setting(" Speed source                 ", "GSPEED,DSPEED,4W AVERAGE,FRONT AVERAGE,REAR AVERAGE", 0));
            // Both tripmeters offer NEVER, POWERUP and NOW, the same three choices as Reset laps
            // on.
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 1 reset on         ", "NEVER,POWERUP,NOW", 0));
            Settings.Add(new Valralio_Device_Setting(" Tripmeter 2 reset on         ", "NEVER,POWERUP,NOW", 0));

            Settings.Add(new Valralio_Device_Setting("+ LAP TIMING SETUP              ", 0));
            Settings.Add(new Valralio_Device_Setting(" New Lap Display Time s       ", 0));
            Settings.Add(new Valralio_Device_Setting(" New Lap Display Mode         ", "NONE,POP-UP,LAP TIMING PAGE", 0));
            Settings.Add(new Valralio_Device_Setting(" Set Start Line here          ", 0));
            Settings.Add(new Valralio_Device_Setting(" Set Finish Line here         ", 0));
            Settings.Add(new Valralio_Device_Setting(" Set track width m            ", 0));
            Settings.Add(new Valralio_Device_Setting(" Count Initial lap            ", "NO,YES", 0));
            Settings.Add(new Valralio_Device_Setting(" Delta Polarity               ", "negative = faster,negative = slower", 0));
            Settings.Add(new Valralio_Device_Setting(" Reset laps on                ", "NEVER,POWERUP,NOW", 0));
            // The CAN option, last in this list, is the case in which the Lap count and Prev lap
            // time functions are described as used.
            Settings.Add(new Valralio_Device_Setting(" Beacon source                ", "GPS,DIGITAL INPUT 1,DIGITAL INPUT 2,DIGITAL INPUT 3,CAN", 0));
            Settings.Add(new Valralio_Device_Setting(" Beacon ignore time s         ", 0));

            // SDM Specific pages
            Pages_Selection.Add(new Display_Page_300_500("Warmup", false, 0, true, "Warmup"));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Tachometer Range", "6000,8000,9000,10000,12000,14000,16000"));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Ecu Calibration Display", "DISABLED,ENABLED"));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left", 1));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric with chart mid right", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Chart 1 refresh rate", "20Hz,10Hz,5Hz,2Hz,1Hz"));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric with chart bottom right", 0));
            ((Display_Page_300_500)Pages_Selection[0]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Chart 2 refresh rate", "20Hz,10Hz,5Hz,2Hz,1Hz"));

            // SDM specific pages
            Pages_Selection.Add(new Display_Page_300_500("Road Race", false, 1, true, "Race"));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph bottom left", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric top right", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric mid right", 0));
            ((Display_Page_300_500)Pages_Selection[1]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom right", 0));

            // SDM specific pages
            Pages_Selection.Add(new Display_Page_300_500("Road Race 2", false, 2, true, "Race 2"));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Gauge", 0));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph bottom left", 0));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag top right", 1));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag 2 top right", 1));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric mid right", 0));
            ((Display_Page_300_500)Pages_Selection[2]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom right", 0));

            // SDM specific pages
            Pages_Selection.Add(new Display_Page_300_500("Rallye Race", false, 3, true, "Race 3"));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Tachometer Range", "6000,8000,9000,10000,12000,14000,16000"));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Ecu Calibration Display", "DISABLED,ENABLED"));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left", 1));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left", 0));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 1 right", 0));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 2 right", 0));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 3 right", 0));
            ((Display_Page_300_500)Pages_Selection[3]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Bargraph 4 right", 0));

            // SDM specific pages
            Pages_Selection.Add(new Display_Page_300_500("Rallye Race 2", false, 4, true, "Race 4"));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Tachometer Range", "6000,8000,9000,10000,12000,14000,16000"));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Ecu Calibration Display", "DISABLED,ENABLED"));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left", 1));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left", 0));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric mid right", 0));
            ((Display_Page_300_500)Pages_Selection[4]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom right", 0));

            // SDM specific pages
            Pages_Selection.Add(new Display_Page_300_500("Drag Race", false, 5, true, "Drag"));
            ((Display_Page_300_500)Pages_Selection[5]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag mid left", 1));
            ((Display_Page_300_500)Pages_Selection[5]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Numeric bottom left", 0));

            // SDM and sDDU specific pages
            Pages_Selection.Add(new Display_Page_300_500("Max-Min", false, 15, true, "Max-Min"));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 1 left", 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 2 left", 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 3 left", 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 1 middle", 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 2 middle", 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 3 middle", 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 1 right", 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 2 right", 0));
            ((Display_Page_300_500)Pages_Selection[6]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Max-Min row 3 right", 0));

            // SDM and sDDU specific pages
            Pages_Selection.Add(new Display_Page_300_500("Flags", false, 12, true, "Flags"));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 1 left", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2 left", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3 left", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 4 left", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 5 left", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 6 left", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 1 middle", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2 middle", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3 middle", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 4 middle", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 5 middle", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 6 middle", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 1 right", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 2 right", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 3 right", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 4 right", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 5 right", 1));
            ((Display_Page_300_500)Pages_Selection[7]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Flag row 6 right", 1));

            // SDM and sDDU specific pages
            Pages_Selection.Add(new Display_Page_300_500("Power Distribution Module", false, 9, true, "PDM"));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 1 status", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 1 error", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 1", 0));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 2 status", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 2 error", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 2", 0));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 3 status", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 3 error", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 3", 0));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 4 status", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 4 error", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 4", 0));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 5 status", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 5 error", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 5", 0));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 6 status", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 6 error", 1));
            ((Display_Page_300_500)Pages_Selection[8]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Output 6", 0));

            // sDDU specific Pages
            Pages_Selection.Add(new Display_Page_300_500("Tire Pressure and Temperature", true, 60, true, "Tires"));

            // Common fixed pages
            Pages_Selection.Add(new Display_Page_300_500("Engine Log", true, 16, false, "Engine Log"));
            // The pages added above hold positions 0 to 9 of Pages_Selection, Warmup through
            // Tires, and Engine Log is 10, so this page is 11. The settings lines above attach to
            // Pages_Selection[0] to [8] by casting those positions. Adding or moving a page ahead
            // of them would attach the settings to the wrong page. The third constructor argument
            // is not the position: Max-Min sits at 6 but passes 15, and Flags sits at 7 but passes
            // 12.
            Pages_Selection.Add(new Display_Page_300_500("Data Overview", true, 201, false, "Overview"));
            // Positions 12 to 15 hold Functions Setup, OBD Setup, Ecu Control and Diagnosis. None
            // of these pages gets settings.
            Pages_Selection.Add(new Display_Page_300_500("Functions Setup", true, 22, false, "Setup"));
            Pages_Selection.Add(new Display_Page_300_500("OBD Setup", true, 23, false, "OBD Setup"));
            Pages_Selection.Add(new Display_Page_300_500("Ecu Control", true, 50, false, "Ecu control"));
            Pages_Selection.Add(new Display_Page_300_500("Diagnosis", true, 200, false, "Diagnosis"));
            Pages_Selection.Add(new Display_Page_300_500("Lap Timing", true, 40, false, "Lap timing"));         // SDM, sDDU only, for DDU must be set to "Virtual Flag Pop-Up Setup"
            // Position 17 is the index the next lines cast to attach a show-time choice and
            // sixteen source slots, and the ECU CAL page after it is 18. These two pages are the
            // only ones that pass the optional sixth argument, true. Flag and source slots take 1,
            // numeric, gauge and bargraph slots take 0, and the twelve CAL label rows take 2 plus
            // a default text.
            Pages_Selection.Add(new Display_Page_300_500("Virtual Flag Pop-Up Setup", true, 210, false, "Pop-up Flag", true));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up show time:", "0.5 s,1.0 s,1.5 s,2.0 s,2.5 s,3.0 s,4.0 s"));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 1:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 2:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 3:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 4:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 5:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 6:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 7:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 8:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 9:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 10:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 11:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 12:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 13:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 14:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 15:", 1));
            ((Display_Page_300_500)Pages_Selection[17]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up source 16:", 1));
			
			// Common fixed pages
            Pages_Selection.Add(new Display_Page_300_500("Virtual ECU CAL Pop-Up Setup", true, 211, false, "Pop-up CALIBRATION", true));             
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("Pop-up show time:", "0.5 s,1.0 s,1.5 s,2.0 s,2.5 s,3.0 s,4.0 s"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 1 Label:", 2, "CALIBRATION 1"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 2 Label:", 2, "CALIBRATION 2"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 3 Label:", 2, "CALIBRATION 3"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 4 Label:", 2, "CALIBRATION 4"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 5 Label:", 2, "CALIBRATION 5"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 6 Label:", 2, "CALIBRATION 6"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 7 Label:", 2, "CALIBRATION 7"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 8 Label:", 2, "CALIBRATION 8"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 9 Label:", 2, "CALIBRATION 9"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 10 Label:", 2, "CALIBRATION 10"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 11 Label:", 2, "CALIBRATION 11"));
            ((Display_Page_300_500)Pages_Selection[18]).Settings.Add(new Valralio_Display_Page_Setting_300_500("CAL 12 Label:", 2, "CALIBRATION 12"));



            // Runs before the first page is copied, so the copy's slots point at the log and
            // flag buffers.
            Compile_Display_Pages();
            // Display_Pages starts with one page, built from the Warmup template at
            // Pages_Selection position 0 through the constructor that takes another
            // Display_Page_300_500.
            Display_Pages.Add(new Display_Page_300_500((Display_Page_300_500)Pages_Selection[0]));   // 1


            //
            // Configuration block memory addressing
            //
            ADDR_SETTINGS = 0;
            // Addresses ascend, each a multiple of 16, and a block runs up to the start of the
            // next one. Settings fill 0 to 0x0640, which is 1600 bytes, and limits fill 0x0640 to
            // 0x0840, which is 512 bytes. Moving one address changes the size of the block before
            // it.
            ADDR_LIMITS = 0x0640; // 100 * 16
            // Chart labels span 0x0840 to 0x0C40, 1024 bytes.
            ADDR_CHART_LABELS = 0x0840; // 132 * 16
            // A 32-byte block, two rows of 16, up to 0x0C60.
            ADDR_PAGE_LIST = 0x0C40; // 196 * 16
            // Page configuration spans 752 bytes up to 0x0F50. At 24 pages of 18 bytes each, from
            // the device limits below, 432 of those bytes are needed.
            ADDR_PAGES_CONFIG = 0x0C60; // 198 * 16
            // A single 16-byte block.
            ADDR_PAGES_TOTAL = 0x0F50; // 245 * 16
            // 256 bytes up to the OBD settings, which also span 256 bytes.
            ADDR_DATASETS = 0x0F60; // 246 * 16
            ADDR_OBD_SETTINGS = 0x1060; // 262 * 16
            // OBD_DETECTED and OBD_DETECTED2 each span 80 bytes, five 16-byte rows.
            ADDR_OBD_DETECTED = 0x1160; // 278 * 16
            ADDR_OBD_DETECTED2 = 0x11B0; // 283 * 16
            // 512 bytes up to 0x1400, followed by a 32-byte protocol settings block.
            ADDR_LOG_GRAPH_FACTORS = 0x1200; // 288 * 16
            ADDR_ECU_PROTOCOL_SETTTINGS = 0x1400; // 320 * 16
            // The analog block spans 288 bytes, up to 0x1540.
            ADDR_ANALOGS = 0x1420; //322 * 16 Start of formatted memory. Direct access to config block memory locations
            // Digitals take 48 bytes, frequency takes 32, and aux takes 96, ending at 0x15F0.
            ADDR_DIGITALS = 0x1540; // 340 * 16
            ADDR_FREQUENCY = 0x1570; // 343 * 16
            ADDR_AUX = 0x1590; // 345 * 16
            // Page names span 320 bytes up to the CAN receive block.
            ADDR_PAGE_NAMES = 0x15F0; // 351 * 16

            // The largest block, 8192 bytes, up to 0x3730. With DEVICE_max_can_rx_items = 256,
            // that is 32 bytes per item if the block is split evenly.
            ADDR_CAN_RX = 0x1730; // 371 * 16
            // CAN setup takes 64 bytes.
            ADDR_CAN_SETUP = 0x3730; // 883 * 16
            // CAN transmit spans 768 bytes up to 0x3A70. Split evenly over the 16 messages of
            // DEVICE_max_can_tx_messages, that is 48 bytes each.
            ADDR_CAN_TX = 0x3770; // 887 * 16

            // 656 bytes, 41 rows, up to the custom RS232 block.
            ADDR_INTERNS = 0x3A70; // 935 * 16
            // 4096 bytes up to 0x4D00. Over the 128 RS232 receive items that is 32 bytes each, if
            // the block is split evenly.
            ADDR_CUSTOM_RS232 = 0x3D00; // 976 * 16
            // 752 bytes up to 0x4FF0.
            ADDR_RS232_SETUP = 0x4D00; // 1232 * 16
            // The last block below the settings range end: 0x4FF0 plus 16 bytes is 0x5000, which
            // is 20480.
            ADDR_COM_DATA_SOURCE = 0x4FF0; // 1279 * 16

            // ADDR_MATH and the next address lie at 0x8000, above the 0 to 20480 range set at the
            // end of the constructor.
            ADDR_MATH = 0x8000; // 2048 * 16
            ADDR_CUSTOM_ALARMS = 0x8000; // 2048 * 16

            // Three consecutive single-byte addresses, 0x7FB0 to 0x7FB2, just below ADDR_MATH and
            // outside the settings range.
            ADDR_ACCEL_OFFSET_LONG = 0x7FB0;
            ADDR_ACCEL_OFFSET_LAT = 0x7FB1;
            ADDR_ACCEL_OFFSET_VERT = 0x7FB2;

            // =================================
            // Device capabilities
            // =================================
            DEVICE_settings_number = 200;
            // The settings figure set just above is 200, and the constructor adds 119 settings.
            DEVICE_logbuffer_size = 126;
            DEVICE_flagbuffer_size = 128;
            DEVICE_display_parameters_limits = 128;
            DEVICE_display_parameter_chart_labels = 128;
            DEVICE_log_graph_factors = 0;
            // Pages_Selection holds 19 pages, within this figure of 24.
            DEVICE_max_pages_number = 24;
            // 24 pages at 18 bytes each make 432 bytes, inside the 752-byte span from
            // ADDR_PAGES_CONFIG to ADDR_PAGES_TOTAL.
            DEVICE_bytes_per_page_configuration = 18;
            DEVICE_review_datasets_number = 20;
            DEVICE_max_can_rx_items = 256;
            DEVICE_max_can_tx_messages = 16;
            DEVICE_max_rs232_rx_items = 128;
            // The range runs from 0 to 20480 (0x5000) and ends right after the 16-byte
            // ADDR_COM_DATA_SOURCE block. The accel offsets, ADDR_MATH and ADDR_CUSTOM_ALARMS lie
            // outside it.
            ADDR_SETTINGS_RANGE_START = 0;
            ADDR_SETTINGS_RANGE_END = 20480;
        }

        /// <summary>
        /// Rebuilds the first CAN bus for its chosen receive mode. Three mode codes either call a
        /// setup routine or reset the bus for custom use. Every call made while at least one bus
        /// exists ends in Compile_Configuration, including calls for modes that have no case here.
        /// </summary>
        public void initialise_can1_template()
        {
            // With no bus in the list, nothing runs, not even Compile_Configuration.
            if (CAN_Buses.Count > 0)
            {
                // rx_mode is compared with codes that appear in the constructor's templates: 17
                // belongs to the MEGASQUIRT template and 255 to CUSTOM.
                switch (((CAN_Protocol)CAN_Buses[0]).rx_mode)
                {
                    case 17:
                        initialise_can1_MEGASQUIRT();
                        break;
                    // Code 23 calls the Syvecs routine with 0x00 as its argument.
                    case 23:
                        initialise_can_syvecs_S6plus_997(0x00);
                        break;
                    // Custom mode leaves the bus with an empty receive list, both hardware flags
                    // set to 1, and the name CUSTOM, the same text as the template label for code
                    // 255.
                    case 255: // CUSTOM
                        CAN_Protocol bus = (CAN_Protocol)CAN_Buses[0];
                        bus.rx_list.Clear();
                        bus.hardware.CAN_Editable = 1;
                        bus.hardware.CAN_Details_Visible = 1;
                        bus.hardware.name = "CUSTOM";
                        break;
                }
                // Runs after any case, and also when rx_mode matches none. For example, 0
                // (DISABLED) leaves rx_list as it was and only recompiles.
                Compile_Configuration();
            }
        }
        /// <summary>
        /// Empty body, so calling it changes nothing. The constructor creates only one CAN bus.
        /// </summary>
        public void initialise_can2_template() { }
        /// <summary>
        /// Empty body, so calling it changes nothing, whatever mode RS232_Buses[0] has.
        /// </summary>
        public void initialise_rs232_template() { }
    }
}
