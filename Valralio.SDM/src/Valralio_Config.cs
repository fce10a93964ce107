/*
 * Keeps one device's configuration in memory and moves it between three forms: typed objects in
 * the bus, input, page and setting lists; a flat 64 KiB byte image; and a hex text file.
 * Convert_Settings_To_Array writes the image section by section at the ADDR_ offsets, using the
 * DEVICE_ counts. Convert_Array_To_Settings reads fram_buffer_config_read back with the same
 * layout. Compile_Configuration rebuilds LogBuffer and FlagBuffer from the enabled sources,
 * numbers their slots and remaps the parameter numbers held by pages, AUX outputs and CAN transmit
 * messages. Export, import and each Show_ editor run it. Every ADDR_ and DEVICE_ field starts at
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;                        // for binding list generic
using Valralio.DataTypes;
using System.Windows.Forms;
using System.IO;

namespace Valralio.SDM
{
    /// <summary>
    /// Most collections are declared as lists of object and cast at each use. Each list must hold
    /// only the type its loops cast to: AN_Inputs holds ANALOG_Input, CAN_Buses holds CAN_Protocol,
    /// Display_Pages holds Display_Page_300_500, and so on. A foreach over a list holding any other
    /// type throws InvalidCastException partway through a conversion.
    /// </summary>
    public class Valralio_Config
    {
        /// <summary>
        /// These codes are what Load_Configuration_From_File returns after matching the first line
        /// of a file against the same names. An unrecognised name returns 0, which is also the
        /// starting value of device_type.
        /// </summary>
        public const int DEVICE_TYPE_SDM100 = 100;
        public const int DEVICE_TYPE_SDM102 = 102;
        public const int DEVICE_TYPE_SDM300 = 300;
        public const int DEVICE_TYPE_SDM301 = 301;
        public const int DEVICE_TYPE_SDM500 = 500;
        public const int DEVICE_TYPE_SDM500GPS = 501;
        public const int DEVICE_TYPE_SDM500PRO = 502;
        public const int DEVICE_TYPE_SDM700 = 700;
        public const int DEVICE_TYPE_VMU900 = 900;

        /// <summary>
        /// Starts at 0, the same value Load_Configuration_From_File returns for an unknown or
        /// unreadable file.
        /// </summary>
        public int device_type = 0;                 // identifies the device! so as to capture the right number of input
        /// <summary>
        /// Written verbatim as the first line of a saved .pdc file. Load_Configuration_From_File
        /// accepts a file only when that line exactly equals one of the names in its switch, so any
        /// other text here produces files that cannot be loaded back.
        /// </summary>
        public string device_type_str = "UNDEFINED";
        /// <summary>
        /// Next id that Assign_Unique_IDs_to_New_LogBuffer_Items hands out.
        /// Convert_Array_To_Settings resets it and last_f_id to 0, but Compile_Configuration does
        /// not, so between imports the counter keeps rising with each compile that finds new items.
        /// </summary>
        public int last_u_id = 0;                  // last unique id 
        public int last_f_id = 0;                  // last unique is for flags
        public int settings_used;
        /// <summary>
        /// Saved as four hex digits on the second line of the .pdc file; for example, 1 becomes
        /// "0001".
        /// </summary>
        public ushort version = 1;                  // make sure to write 16 bits.
        public ushort device_firmware = 0;          // firmware of device
        public byte[] device_serial = new byte[12];                 // allow for 12 bytes

        /// <summary>
        /// Convert_Array_To_Settings reads only from this buffer, and Load_Configuration_From_File
        /// can fill it through its ref parameter. It is 65536 bytes, so any ushort ADDR_ offset
        /// indexes inside it.
        /// </summary>
        public byte[] fram_buffer_config_read = new byte[65536];
        /// <summary>
        /// Convert_Settings_To_Array fills this buffer before Save_Configuration_To_File and
        /// Export_Calibration_FRAM_Array write it out as hex text.
        /// </summary>
        public byte[] fram_buffer_config_write = new byte[65536];

        // in memory representation of settings
        public List<object> CAN_Buses = new List<object>(); // list of CAN_Protocol
        public List<object> RS232_Buses = new List<object>(); // list of RS232_Protocol
        public List<object> LIN_Buses = new List<object>();
        public List<object> AN_Inputs = new List<object>();
        public List<object> DI_Inputs = new List<object>();
        public List<object> FREQ_Inputs = new List<object>();
        public List<object> AUX_Outputs = new List<object>();
        public List<object> INT_Channels = new List<object>();
        public List<object> INT_Flags = new List<object>();
        public List<object> MATH_Channels = new List<object>();
        /// <summary>
        /// Pages_Selection is the catalogue of page templates. Import and
        /// Copy_Settings_From_Old_Config never place these templates in Display_Pages directly;
        /// they add new Display_Page_300_500 objects built from them.
        /// </summary>
        public List<object> Pages_Selection = new List<object>();
        /// <summary>
        /// The pages actually configured, in display order. Position i here is page i in the page
        /// list, page configuration and page name sections of the image.
        /// </summary>
        public BindingList<object> Display_Pages = new BindingList<object>(); 
        /// <summary>
        /// Holds Valralio_Device_Setting objects. Entry i is paired with row i of the settings
        /// array during both export and import; entries past row 199 are never written or read.
        /// </summary>
        public List<object> Settings = new List<object>();

        /// <summary>
        /// Both buffers are rebuilt from scratch by Compile_Configuration. A LogBuffer item's
        /// position sets its row in ecu_limits, ecu_chart_labels and log_graph_fact, and sets its
        /// reference_idx.
        /// </summary>
        public List<object> LogBuffer = new List<object>();
        public List<object> FlagBuffer = new List<object>();

        /// <summary>
        /// Columns are value, min, max and step, in the order Convert_Settings_To_Array fills them
        /// from Get_num_Value, Get_num_Min, Get_num_Max and Get_num_Step.
        /// </summary>
        public short[,] settings = new short[200, 4];        // actual values read refernece min max step
        public string[] settings_labels = new string[200];
        /// <summary>
        /// Row i holds limit_low and limit_high of LogBuffer item i, copied in by
        /// Prepare_Settings_For_Export and copied back out by Process_Settings_After_Import.
        /// </summary>
        public short[,] ecu_limits = new short[128, 2];             // 128 parameters - min - max
        /// <summary>
        /// Columns 0 to 2 receive gauge_low, gauge_mid and gauge_high from LogBuffer items. Column
        /// 3 is never filled from an item, so on export it keeps whatever import or earlier code
        /// put there.
        /// </summary>
        public short[,] ecu_chart_labels = new short[128, 4];         // 128 parameters - min - medium - max - spare
        public byte[] pages_list = new byte[24];         // page indexes list with layouts
        public byte[,] pages_config = new byte[24, 18];     // X pages, Y selections per page
        /// <summary>
        /// Set on import from the page-count byte, and clamped to DEVICE_max_pages_number.
        /// </summary>
        public byte pages_total = 0;

        public string[] page_names = new string[24];

        /// <summary>
        /// Each row is written and read as six unsigned 16-bit values, taking 12 bytes in the
        /// image.
        /// </summary>
        public ushort[,] datasets = new ushort[20, 6];       // x datasets, 2 for chart, 4 for display, we shall use timestamps for data transfer
        public string[] obd_labels = new string[80];
        public string[] obd_settings_labels = new string[32];
        public short[,] obd_settings = new short[32, 4];       // actual values read refernece min max step
        /// <summary>
        /// Column 0 carries review_min and column 1 carries review_max for the LogBuffer item at
        /// the same row.
        /// </summary>
        public short[,] log_graph_fact = new short[128, 2];         // LIN_min, LIN_high  for a 12 bit value
        /// <summary>
        /// Moved as a raw 20-byte block at ADDR_ECU_PROTOCOL_SETTTINGS, one byte per entry, in both
        /// directions.
        /// </summary>
        public byte[] ecu_offset = new byte[20];           // legacy
        /// <summary>
        /// Each ADDR_ value is the byte offset in the image where one section starts.
        /// Export_Calibration_FRAM_Array also compares them with 16-byte row starts so it can print
        /// section headings.
        /// </summary>
        public ushort ADDR_SETTINGS = 0;
        public ushort ADDR_LIMITS = 0;
        public ushort ADDR_CHART_LABELS = 0;
        public ushort ADDR_PAGE_LIST = 0;
        public ushort ADDR_PAGES_CONFIG = 0;
        public ushort ADDR_PAGES_TOTAL = 0;
        public ushort ADDR_DATASETS = 0;
        public ushort ADDR_OBD_SETTINGS = 0;
        public ushort ADDR_OBD_DETECTED = 0;
        public ushort ADDR_OBD_DETECTED2 = 0;       // extension for settings
        public ushort ADDR_LOG_GRAPH_FACTORS = 0;
        public ushort ADDR_ECU_PROTOCOL_SETTTINGS = 0;
        public ushort ADDR_ANALOGS = 0;
        public ushort ADDR_DIGITALS = 0;
        public ushort ADDR_FREQUENCY = 0;
        public ushort ADDR_AUX = 0;
        public ushort ADDR_PAGE_NAMES = 0;
        public ushort ADDR_CAN_RX = 0;
        public ushort ADDR_CAN_SETUP = 0;
        public ushort ADDR_CAN_TX = 0;              // to be used for storage fo both can1 and can2
        public ushort ADDR_INTERNS = 0;
        public ushort ADDR_CUSTOM_RS232 = 0;
        public ushort ADDR_RS232_SETUP = 0;
        public ushort ADDR_COM_DATA_SOURCE = 0;
        public ushort ADDR_MATH = 0;
        public ushort ADDR_CUSTOM_ALARMS = 0;
        public ushort ADDR_ACCEL_OFFSET_LONG = 0;
        public ushort ADDR_ACCEL_OFFSET_LAT = 0;
        public ushort ADDR_ACCEL_OFFSET_VERT = 0;
        // these are to be designed by the inputs
        public ushort DEVICE_settings_number = 0;
        public ushort DEVICE_logbuffer_size = 0;
        public ushort DEVICE_flagbuffer_size = 0;
        public ushort DEVICE_display_parameters_limits = 0;
        public ushort DEVICE_display_parameter_chart_labels = 0;
        public ushort DEVICE_log_graph_factors = 0;
        public ushort DEVICE_max_pages_number = 0;
        public ushort DEVICE_bytes_per_page_configuration = 0;
        public ushort DEVICE_review_datasets_number = 0;
        public ushort DEVICE_max_can_rx_items = 0;
        public ushort DEVICE_max_can_tx_messages = 0;
        public ushort DEVICE_max_rs232_rx_items = 0;

        /// <summary>
        /// Save_Configuration_To_File writes (ADDR_SETTINGS_RANGE_END + 1) / 16 rows. For example,
        /// an end of 0x1FFF gives 0x2000 / 16 = 512 rows, which is 8192 bytes of the image.
        /// </summary>
        public ushort ADDR_SETTINGS_RANGE_START = 0;
        public ushort ADDR_SETTINGS_RANGE_END = 0;

        public Valralio_Config(){}

        //=================================================================================================================================================
        // configuriation import / export
        public void Convert_Settings_To_Array(ref byte[] target)
        {
            // Runs Compile_Configuration and then copies each LogBuffer item's limits, gauge and
            // review values into their arrays. The array sections written below therefore match
            // the buffer as it stands now, not as it stood at the last import.
            Prepare_Settings_For_Export();

            int idx = 0;
            int i, j;
            // Zeroing the whole buffer first means any byte no section writes, and any slot past
            // the end of a shorter list, goes out as 0 instead of as data from an earlier export.
            for (j = 0; j < target.Length; j++) target[j] = 0;                                                            // clear target array by default

            // Copies each Settings object into its row of the settings array. Entries beyond the
            // array's 200 rows are skipped, not written.
            for(int idx2 = 0; idx2 < Settings.Count; idx2++)
            {
                if(idx2 < settings.GetLength(0))
                {
                    settings[idx2, 0] = ((Valralio_Device_Setting)Settings[idx2]).Get_num_Value();
                    settings[idx2, 1] = ((Valralio_Device_Setting)Settings[idx2]).Get_num_Min();
                    settings[idx2, 2] = ((Valralio_Device_Setting)Settings[idx2]).Get_num_Max();
                    settings[idx2, 3] = ((Valralio_Device_Setting)Settings[idx2]).Get_num_Step();
                }
            }

            // Each setting takes 8 bytes: value, min, max and step, two bytes each through
            // Data_Item.TwoBytesFromShort. For example, setting 3 starts at ADDR_SETTINGS + 24.
            for (i = 0; i < DEVICE_settings_number; i++)
            {
                idx = ADDR_SETTINGS + i * 8;                                  // handle variable int settings_number
                Data_Item.TwoBytesFromShort(settings[i, 0], out target[idx + 0], out target[idx + 1]);
                Data_Item.TwoBytesFromShort(settings[i, 1], out target[idx + 2], out target[idx + 3]);
                Data_Item.TwoBytesFromShort(settings[i, 2], out target[idx + 4], out target[idx + 5]);
                Data_Item.TwoBytesFromShort(settings[i, 3], out target[idx + 6], out target[idx + 7]);
            }

            // Each limit pair takes 4 bytes, low then high, so entry 5 starts at ADDR_LIMITS + 20.
            for (i = 0; i < DEVICE_display_parameters_limits; i++)
            {
                idx = ADDR_LIMITS + i * 4;                                  // handle variable int settings_number
                Data_Item.TwoBytesFromShort(ecu_limits[i,0], out target[idx + 0], out target[idx + 1]);
                Data_Item.TwoBytesFromShort(ecu_limits[i, 1], out target[idx + 2], out target[idx + 3]);
            }

            // Each row takes 8 bytes, all four columns included, so the unused fourth column is
            // still written.
            for (i = 0; i < DEVICE_display_parameter_chart_labels; i++)
            {
                idx = ADDR_CHART_LABELS + i * 8;                                  // handle variable int settings_number
                Data_Item.TwoBytesFromShort(ecu_chart_labels[i, 0], out target[idx + 0], out target[idx + 1]);
                Data_Item.TwoBytesFromShort(ecu_chart_labels[i, 1], out target[idx + 2], out target[idx + 3]);
                Data_Item.TwoBytesFromShort(ecu_chart_labels[i, 2], out target[idx + 4], out target[idx + 5]);
                Data_Item.TwoBytesFromShort(ecu_chart_labels[i, 3], out target[idx + 6], out target[idx + 7]);
            }

            // The page count is a single byte, and the page list holds one REF_IDX byte per page.
            // Page configs are DEVICE_bytes_per_page_configuration bytes each, indexed by page
            // position. Only the first DEVICE_max_pages_number pages fit their regions.
            int pages = Math.Min(Display_Pages.Count, DEVICE_max_pages_number);
            // Written as a single byte, so the clamp just above also keeps the count from wrapping
            // when DEVICE_max_pages_number is below 256.
            target[ADDR_PAGES_TOTAL] = (byte)pages;
            for (i = 0; i < pages; i++)
            {
                idx = ADDR_PAGE_LIST + i;                                  // handle variable int settings_number
                target[idx] = (byte)((Display_Page_300_500)Display_Pages[i]).REF_IDX;
            }

            // Each page gets DEVICE_bytes_per_page_configuration bytes, one per Get_Setting(j),
            // and each value is truncated to a byte. For example, with 18 bytes per page, byte 5
            // of page 2 lands at ADDR_PAGES_CONFIG + 2 * 18 + 5 = ADDR_PAGES_CONFIG + 41.
            for (i = 0; i < pages; i++)
            {
                for (j = 0; j < DEVICE_bytes_per_page_configuration; j++)
                {
                    idx = ADDR_PAGES_CONFIG + i * DEVICE_bytes_per_page_configuration + j;                                  // handle variable int settings_number
                    target[idx] = (byte)((Display_Page_300_500)Display_Pages[i]).Get_Setting(j);                       // as byte
                }
            }

            // Every page slot up to DEVICE_max_pages_number gets a name field, even slots with no
            // page; those are filled with spaces. Slots sit 13 bytes apart, but only the first 12
            // bytes of each slot are written here.
            for (i = 0; i < DEVICE_max_pages_number; i++)
            {
                idx = ADDR_PAGE_NAMES + i * 13;              // 12 character label + comma
                try
                {
                    if (i < Display_Pages.Count)
                    { 
                        page_names[i] = ((Display_Page_300_500)Display_Pages[i]).label;
                        // The label is ASCII-encoded, cut to 12 bytes and padded with spaces
                        // (0x20). For example, "BOOST" becomes its 5 bytes followed by 7 spaces.
                        // This call also refreshes page_names[i] from the page's current label.
                        byte[] encoded = System.Text.Encoding.ASCII.GetBytes(page_names[i]);

                        //format of each name is 12 bytes followed by 13th byte = to comma = separator
                        for (j = 0; j < 12; j++)
                        {
                            if (j < encoded.Length) target[idx] = encoded[j];
                            else target[idx] = 0x20;
                            idx++;
                        }
                    }
                    else
                    {
                        for (j = 0; j < 12; j++)
                        {
                            target[idx] = 0x20;
                            idx++;
                        }
                    }
                }
                catch(Exception)
                {
                    // On an exception, twelve spaces are written starting at the current idx, and
                    // the exception is rethrown, so the caller still sees the failure.
                    target[idx + 0] = 0x20;
                    target[idx + 1] = 0x20;
                    target[idx + 2] = 0x20;
                    target[idx + 3] = 0x20;
                    target[idx + 4] = 0x20;
                    target[idx + 5] = 0x20;
                    target[idx + 6] = 0x20;
                    target[idx + 7] = 0x20;
                    target[idx + 8] = 0x20;
                    target[idx + 9] = 0x20;
                    target[idx + 10] = 0x20;
                    target[idx + 11] = 0x20;
                    throw;
                }
            }

            // Datasets are unsigned, so TwoBytesFromUShort is used here instead of the signed
            // variant used for the other arrays.
            for (i = 0; i < DEVICE_review_datasets_number; i++)
            {
                idx = ADDR_DATASETS + i * 12;                                  // handle variable int settings_number
                Data_Item.TwoBytesFromUShort(datasets[i, 0], out target[idx + 0], out target[idx + 1]);
                Data_Item.TwoBytesFromUShort(datasets[i, 1], out target[idx + 2], out target[idx + 3]);
                Data_Item.TwoBytesFromUShort(datasets[i, 2], out target[idx + 4], out target[idx + 5]);
                Data_Item.TwoBytesFromUShort(datasets[i, 3], out target[idx + 6], out target[idx + 7]);
                Data_Item.TwoBytesFromUShort(datasets[i, 4], out target[idx + 8], out target[idx + 9]);
                Data_Item.TwoBytesFromUShort(datasets[i, 5], out target[idx + 10], out target[idx + 11]);
            }

            for (i = 0; i < DEVICE_log_graph_factors; i++)
            {
                idx = ADDR_LOG_GRAPH_FACTORS + i * 4;                                  // handle variable int settings_number
                Data_Item.TwoBytesFromShort(log_graph_fact[i, 0], out target[idx + 0], out target[idx + 1]);
                Data_Item.TwoBytesFromShort(log_graph_fact[i, 1], out target[idx + 2], out target[idx + 3]);
            }

            for (i = 0; i < 20; i++)
            {
                idx = ADDR_ECU_PROTOCOL_SETTTINGS + i;
                target[idx] = ecu_offset[i];
            }

            // Analog inputs are packed back to back, 144 bytes each, in list order. Import reads
            // the same record size in the same order into the existing AN_Inputs, so the list
            // length and order must match on both sides or records land on the wrong input. The
            // digital, frequency, AUX, intern and math blocks below follow the same rule with
            // their own sizes.
            idx = ADDR_ANALOGS;
            foreach (ANALOG_Input item in AN_Inputs)
            {
                byte[] mydata = new byte[144];
                item.Get_Item_In_Raw_Format(ref mydata);
                Array.Copy(mydata, 0, target, idx, 144);
                idx += 144;
            }

            idx = ADDR_DIGITALS;
            foreach (DIGITAL_Input item in DI_Inputs)
            {
                byte[] mydata = new byte[16];
                item.Get_Item_In_Raw_Format(ref mydata);
                Array.Copy(mydata, 0, target, idx, 16);
                idx += 16;
            }

            idx = ADDR_FREQUENCY;
            foreach (FREQUENCY_Input item in FREQ_Inputs)
            {
                byte[] mydata = new byte[32];
                item.Get_Item_In_Raw_Format(ref mydata);
                Array.Copy(mydata, 0, target, idx, 32);
                idx += 32;
            }

            idx = ADDR_AUX;
            foreach (AUX_Output item in AUX_Outputs)
            {
                byte[] mydata = new byte[48];
                item.Get_Item_In_Raw_Format(ref mydata);
                Array.Copy(mydata, 0, target, idx, 48);
                idx += 48;
            }

            // CAN Bus RX List
            idx = ADDR_CAN_RX;
            // The receive items of all CAN buses form one run starting at ADDR_CAN_RX, with each
            // bus's items following the previous bus's items. The per-bus count is stored into
            // hardware.CAN_RX_Items, truncated to a byte. This has to happen before the setup
            // records are written further down, because import splits the run back into buses
            // using exactly these counts.
            foreach (CAN_Protocol item in CAN_Buses)
            {
                foreach (CAN_Data_Item data_item in item.rx_list)
                {
                    byte[] mydata = new byte[32];
                    data_item.Get_Item_In_Raw_Format(ref mydata);
                    Array.Copy(mydata, 0, target, idx, 32);
                    idx += 32;
                }
                item.hardware.CAN_RX_Items = (byte)item.rx_list.Count;
            }

            // CAN Bus TX List
            idx = ADDR_CAN_TX;
            // Each message is stamped with its bus's CAN_Port before it is serialised, and
            // CAN_TX_Messages is updated to the list length so that the setup record written next
            // carries the count that import uses.
            foreach (CAN_Protocol item in CAN_Buses)
            {
                foreach (CAN_TX_Message tx_msg in item.tx_list)
                {
                    byte[] mydata = new byte[48];
                    tx_msg.port = item.hardware.CAN_Port;
                    tx_msg.Get_Item_In_Raw_Format(ref mydata);
                    Array.Copy(mydata, 0, target, idx, 48);
                    idx += 48;
                }
                item.hardware.CAN_TX_Messages = (byte)item.tx_list.Count;
            }

            // CAN Bus RX Setup
            idx = ADDR_CAN_SETUP;
            // The setup records are written after both lists so that they include the CAN_RX_Items
            // and CAN_TX_Messages counts set above; one 32-byte record per bus.
            foreach (CAN_Protocol item in CAN_Buses)
            {
                byte[] mydata = new byte[32];
                item.hardware.Get_Item_In_Raw_Format(ref mydata);
                Array.Copy(mydata, 0, target, idx, 32);
                idx += 32;
            }

            // RS232 Bus RX List
            idx = ADDR_CUSTOM_RS232;
            // Same scheme as the CAN receive run: records for all RS232 buses are contiguous, and
            // each bus's count goes into RS232_RX_Items before its setup record below is written.
            foreach (RS232_Protocol item in RS232_Buses)
            {
                foreach (RS232_Data_Item data_item in item.rx_list)
                {
                    byte[] mydata = new byte[32];
                    data_item.Get_Item_In_Raw_Format(ref mydata);
                    Array.Copy(mydata, 0, target, idx, 32);
                    idx += 32;
                }
                item.hardware.RS232_RX_Items = (byte)item.rx_list.Count;
            }

            // RS232 Bus RX Setup
            idx = ADDR_RS232_SETUP;
            foreach (RS232_Protocol item in RS232_Buses)
            {
                byte[] mydata = new byte[32];
                item.hardware.Get_Item_In_Raw_Format(ref mydata);
                Array.Copy(mydata, 0, target, idx, 32);
                idx += 32;
            }

            idx = ADDR_INTERNS;
            foreach (INTERN_Channel item in INT_Channels)
            {
                byte[] mydata = new byte[16];
                item.Get_Item_In_Raw_Format(ref mydata);
                Array.Copy(mydata, 0, target, idx, 16);
                idx += 16;
            }

            // Five mode bytes: rx_mode of CAN buses 0 to 3, then rx_mode of RS232 bus 0. A bus
            // that does not exist writes 0, and each mode is truncated to a byte.
            idx = ADDR_COM_DATA_SOURCE;
            if (CAN_Buses.Count > 0)
            {
                target[idx + 0] = (byte)((CAN_Protocol)CAN_Buses[0]).rx_mode;
            }
            else target[idx + 0] = 0;
            if (CAN_Buses.Count > 1)
            {
                target[idx + 1] = (byte)((CAN_Protocol)CAN_Buses[1]).rx_mode;
            }
            else target[idx + 1] = 0;
            if (CAN_Buses.Count > 2)
            {
                target[idx + 2] = (byte)((CAN_Protocol)CAN_Buses[2]).rx_mode;
            }
            else target[idx + 2] = 0;
            if (CAN_Buses.Count > 3)
            {
                target[idx + 3] = (byte)((CAN_Protocol)CAN_Buses[3]).rx_mode;
            }
            else target[idx + 3] = 0;
            if (RS232_Buses.Count > 0)
            {
                target[idx + 4] = (byte)((RS232_Protocol)RS232_Buses[0]).rx_mode;
            }
            else target[idx + 4] = 0;

            idx = ADDR_MATH;
            foreach (MATH_Channel item in MATH_Channels)
            {
                byte[] mydata = new byte[32];
                item.Get_Item_In_Raw_Format(ref mydata);
                Array.Copy(mydata, 0, target, idx, 32);
                idx += 32;
            }
        }

        /// <summary>
        /// Runs Compile_Configuration so that LogBuffer holds the current items, then fills row i
        /// of ecu_limits, ecu_chart_labels and log_graph_fact from LogBuffer item i. Rows past the
        /// end of the buffer keep their old contents.
        /// </summary>
        private void Prepare_Settings_For_Export()
        {
            Compile_Configuration();

            int idx = 0;
            foreach (Data_Item item in LogBuffer)
            {
                ecu_limits[idx, 0] = item.limit_low;
                ecu_limits[idx, 1] = item.limit_high;
                ecu_chart_labels[idx, 0] = item.gauge_low;
                ecu_chart_labels[idx, 1] = item.gauge_mid;
                ecu_chart_labels[idx, 2] = item.gauge_high;
                log_graph_fact[idx, 0] = item.review_min;
                log_graph_fact[idx, 1] = item.review_max;
                idx++;
            }
        }

        /// <summary>
        /// Rebuilds the objects from fram_buffer_config_read using the same offsets and record
        /// sizes as Convert_Settings_To_Array. The analog, digital, frequency, AUX, intern and math
        /// lists must already hold their items, because those records are decoded into the existing
        /// objects. Display pages and the CAN and RS232 receive and transmit lists are instead
        /// cleared and rebuilt from the image. It ends with Process_Settings_After_Import, which
        /// compiles the buffers and pushes the limit arrays into the new items.
        /// </summary>
        public void Convert_Array_To_Settings()
        {
            int idx = 0;
            // Both id counters restart at 0, so unique ids handed out after an import start over.
            last_u_id = 0;
            last_f_id = 0;

            // read settings
            int i = 0;
            while(i < DEVICE_settings_number)
            {
                idx = ADDR_SETTINGS + i * 8;        // handle variable int settings_number
                settings[i, 0] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 0], fram_buffer_config_read[idx + 1]);
                settings[i, 1] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 2], fram_buffer_config_read[idx + 3]);
                settings[i, 2] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 4], fram_buffer_config_read[idx + 5]);
                settings[i, 3] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 6], fram_buffer_config_read[idx + 7]);
                i++;
            }
            // load settings into config too 
            for (int idx2 = 0; idx2 < Settings.Count; idx2++)
            {
                // After the raw rows are loaded, each Settings object receives its row and then
                // runs Verify_Setting on the values it was given.
                if (idx2 < settings.GetLength(0))
                {
                    ((Valralio_Device_Setting)Settings[idx2]).Set_Values(settings[idx2, 0], settings[idx2, 1], settings[idx2, 2], settings[idx2, 3]);
                    ((Valralio_Device_Setting)Settings[idx2]).Verify_Setting();
                }
            }
         
            // read display limits
            i = 0;
            while(i < DEVICE_display_parameters_limits)
            {
                idx = ADDR_LIMITS + i * 4;                                  // handle variable int settings_number
                ecu_limits[i, 0] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 0], fram_buffer_config_read[idx + 1]);
                ecu_limits[i, 1] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 2], fram_buffer_config_read[idx + 3]);
                i++;
            }

            // read display chart labels
            i = 0;
            while (i < DEVICE_display_parameter_chart_labels)
            {
                idx = ADDR_CHART_LABELS + i * 8;
                ecu_chart_labels[i, 0] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 0], fram_buffer_config_read[idx + 1]);
                ecu_chart_labels[i, 1] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 2], fram_buffer_config_read[idx + 3]);
                ecu_chart_labels[i, 2] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 4], fram_buffer_config_read[idx + 5]);
                ecu_chart_labels[i, 3] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 6], fram_buffer_config_read[idx + 7]);
                i++;
            }

            // read display pages configuration
            Display_Pages.Clear();
            // The stored count is clamped to DEVICE_max_pages_number. For example, a byte of 30
            // with a maximum of 24 reads only 24 page codes.
            pages_total = fram_buffer_config_read[ADDR_PAGES_TOTAL];
            if (pages_total > DEVICE_max_pages_number) pages_total = (byte)DEVICE_max_pages_number;
            for (i = 0; i < pages_total; i++)
            {
                idx = ADDR_PAGE_LIST + i;                                  // handle variable int settings_number
                int mycode = fram_buffer_config_read[idx];

                // compare to each display page list so as to get widgets count...
                for (int i2 = 0; i2 < Pages_Selection.Count; i2++)
                {
                    if (mycode == ((Display_Page_300_500)Pages_Selection[i2]).REF_IDX)        // found the display page
                    {
                        Display_Page_300_500 mypage = new Display_Page_300_500((Display_Page_300_500)Pages_Selection[i2]);
                        Display_Pages.Add(mypage);
                    }
                }
            }
            // set page settings
            for (int i2 = 0; i2 < DEVICE_max_pages_number; i2++)
            {
                // Configuration bytes are read by page position and applied only up to the number
                // of settings the rebuilt page has; the remaining bytes of the slot are ignored.
                for (int i3 = 0; i3 < DEVICE_bytes_per_page_configuration; i3++)
                {
                    idx = ADDR_PAGES_CONFIG + i2 * DEVICE_bytes_per_page_configuration + i3;
                    if (i2 < Display_Pages.Count)
                    {
                        if (i3 < ((Display_Page_300_500)Display_Pages[i2]).Settings.Count)
                        {
                            ((Display_Page_300_500)Display_Pages[i2]).Set_Setting(i3, fram_buffer_config_read[idx]);
                        }
                    }
                }
            }

            // Each of the 12 bytes becomes one char, with no trimming, so space padding written on
            // export stays in the label. Names are read for every slot, but only slots with a page
            // pass the name to Set_Label.
            for (i = 0; i < DEVICE_max_pages_number; i++)
            {
                idx = ADDR_PAGE_NAMES + i * 13;              // 12 character label + comma
                //format of each name is 12 bytes followed by 13th byte = to comma = separator
                char[] label = new char[12];

                label[0] = (char)fram_buffer_config_read[idx + 0];
                label[1] = (char)fram_buffer_config_read[idx + 1];
                label[2] = (char)fram_buffer_config_read[idx + 2];
                label[3] = (char)fram_buffer_config_read[idx + 3];
                label[4] = (char)fram_buffer_config_read[idx + 4];
                label[5] = (char)fram_buffer_config_read[idx + 5];
                label[6] = (char)fram_buffer_config_read[idx + 6];
                label[7] = (char)fram_buffer_config_read[idx + 7];
                label[8] = (char)fram_buffer_config_read[idx + 8];
                label[9] = (char)fram_buffer_config_read[idx + 9];
                label[10] = (char)fram_buffer_config_read[idx + 10]; 
                label[11] = (char)fram_buffer_config_read[idx + 11];

                page_names[i] = new string(label);
                if (i < Display_Pages.Count)
                {
                    ((Display_Page_300_500)Display_Pages[i]).Set_Label(page_names[i]);
                }
            }

            i = 0;
            // read datasets
            while(i < DEVICE_review_datasets_number)
            {
                idx = ADDR_DATASETS + i * 12;                                  // handle variable int settings_number
                datasets[i, 0] = Data_Item.TwoBytesToUShort(fram_buffer_config_read[idx + 0], fram_buffer_config_read[idx + 1]);
                datasets[i, 1] = Data_Item.TwoBytesToUShort(fram_buffer_config_read[idx + 2], fram_buffer_config_read[idx + 3]);
                datasets[i, 2] = Data_Item.TwoBytesToUShort(fram_buffer_config_read[idx + 4], fram_buffer_config_read[idx + 5]);
                datasets[i, 3] = Data_Item.TwoBytesToUShort(fram_buffer_config_read[idx + 6], fram_buffer_config_read[idx + 7]);
                datasets[i, 4] = Data_Item.TwoBytesToUShort(fram_buffer_config_read[idx + 8], fram_buffer_config_read[idx + 9]);
                datasets[i, 5] = Data_Item.TwoBytesToUShort(fram_buffer_config_read[idx + 10], fram_buffer_config_read[idx + 11]);
                i++;
            }

            // read graph review factors
            i = 0;
            while(i < DEVICE_log_graph_factors)
            {
                idx = ADDR_LOG_GRAPH_FACTORS + i * 4;
                log_graph_fact[i, 0] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 0], fram_buffer_config_read[idx + 1]);
                log_graph_fact[i, 1] = Data_Item.TwoBytesToShort(fram_buffer_config_read[idx + 2], fram_buffer_config_read[idx + 3]);
                i++;
            }

            // ecu protocol settings
            for (i = 0; i < 20; i++)
            {
                idx = ADDR_ECU_PROTOCOL_SETTTINGS + i;
                ecu_offset[i] = fram_buffer_config_read[idx];
            }

            // import analog inputs
            idx = ADDR_ANALOGS;
            // Records are decoded into the inputs already in the list, one fixed-size block per
            // item in list order, mirroring the export loop.
            foreach (ANALOG_Input item in AN_Inputs)
            {
                byte[] mydata = new byte[144];
                Array.Copy(fram_buffer_config_read, idx, mydata, 0, 144);
                item.Build_Item_From_Raw_Data(mydata);
                idx += 144;
            }

            // import digital inputs
            idx = ADDR_DIGITALS;
            foreach (DIGITAL_Input item in DI_Inputs)
            {
                byte[] mydata = new byte[16];
                Array.Copy(fram_buffer_config_read, idx, mydata, 0, 16);
                item.Build_Item_From_Raw_Data(mydata);
                idx += 16;
            }

            // import frequency inputs
            idx = ADDR_FREQUENCY;
            foreach (FREQUENCY_Input item in FREQ_Inputs)
            {
                byte[] mydata = new byte[32];
                Array.Copy(fram_buffer_config_read, idx, mydata, 0, 32);
                item.Build_Item_From_Raw_Data(mydata);
                idx += 32;
            }

            // import aux outputs
            idx = ADDR_AUX;
            foreach (AUX_Output item in AUX_Outputs)
            {
                byte[] mydata = new byte[48];
                Array.Copy(fram_buffer_config_read, idx, mydata, 0, 48);
                item.Build_Item_From_Raw_Data(mydata);
                idx += 48;
            }


            // import CAN Buses
            idx = ADDR_CAN_SETUP;
            // The CAN setup records are read before the receive and transmit lists because
            // CAN_RX_Items and CAN_TX_Messages, which come out of these records, decide how many
            // list records belong to each bus.
            foreach (CAN_Protocol item in CAN_Buses)
            {
                byte[] mydata = new byte[32];
                Array.Copy(fram_buffer_config_read, idx, mydata, 0, 32);
                item.hardware.Build_Item_From_Raw_Data(mydata);
                idx += 32;
            }

            // CAN Bus RX List
            try
            {
                // Each bus's receive list is cleared and refilled with CAN_RX_Items consecutive
                // 32-byte records. An item on CAN_Port 1 gets type 3 and one on port 2 gets type
                // 4; any other port leaves the type as decoded. An exception stops this rebuild,
                // keeps the items added so far, and lets the import continue.
                idx = ADDR_CAN_RX;
                foreach (CAN_Protocol item in CAN_Buses)
                {
                    item.rx_list.Clear();
                    for (int i2 = 0; i2 < item.hardware.CAN_RX_Items; i2++)
                    {
                        CAN_Data_Item data_item = new CAN_Data_Item();
                        byte[] mydata = new byte[32];

                        Array.Copy(fram_buffer_config_read, idx, mydata, 0, 32);
                        data_item.Build_Item_From_Raw_Data(mydata);
                        if (item.hardware.CAN_Port == 1) data_item.type = 3;        // add type to it following the can port
                        else if (item.hardware.CAN_Port == 2) data_item.type = 4;        // add type to it following the can port
                        item.rx_list.Add(data_item);
                        idx += 32;
                    }

                }
            }
            catch (Exception) { ;}

            // import CAN Bus TX List
            try
            {
                // Transmit messages are rebuilt the same way, CAN_TX_Messages records of 48 bytes
                // per bus. Each new message is constructed with a reference to this config's
                // LogBuffer.
                idx = ADDR_CAN_TX;
                foreach (CAN_Protocol item in CAN_Buses)
                {
                    item.tx_list.Clear();
                    for (int i2 = 0; i2 < item.hardware.CAN_TX_Messages; i2++)
                    {
                        CAN_TX_Message tx_msg = new CAN_TX_Message(ref LogBuffer);
                        byte[] mydata = new byte[48];

                        Array.Copy(fram_buffer_config_read, idx, mydata, 0, 48);
                        tx_msg.Build_Item_From_Raw_Data(mydata);
                        item.tx_list.Add(tx_msg);
                        idx += 48;
                    }

                }
            }
            catch (Exception) { ;}

            // RS232 Bus RX Setup
            idx = ADDR_RS232_SETUP;
            // The RS232 setup is read before its receive list for the same reason as on CAN:
            // RS232_RX_Items, taken from the setup record, sizes the list that follows.
            foreach (RS232_Protocol item in RS232_Buses)
            {
                byte[] mydata = new byte[32];
                Array.Copy(fram_buffer_config_read, idx, mydata, 0, 32);
                item.hardware.Build_Item_From_Raw_Data(mydata);
                idx += 32;
            }

            // RS232 Bus RX List
            try
            {
                idx = ADDR_CUSTOM_RS232;
                foreach (RS232_Protocol item in RS232_Buses)
                {
                    item.rx_list.Clear();
                    for (int i2 = 0; i2 < item.hardware.RS232_RX_Items; i2++)
                    {
                        RS232_Data_Item data_item = new RS232_Data_Item();
                        byte[] mydata = new byte[32];

                        Array.Copy(fram_buffer_config_read, idx, mydata, 0, 32);
                        data_item.Build_Item_From_Raw_Data(mydata);
                        // Every imported RS232 receive item is given type 5, whatever type its
                        // record decoded to.
                        data_item.type = 5;
                        item.rx_list.Add(data_item);
                        idx += 32;
                    }

                }
            }
            catch (Exception) { ;}

            idx = ADDR_INTERNS;
            foreach (INTERN_Channel item in INT_Channels)
            {
                byte[] mydata = new byte[16];
                Array.Copy(fram_buffer_config_read, idx, mydata, 0, 16);
                item.Build_Item_From_Raw_Data(mydata);
                idx += 16;
            }

            // Mode bytes are applied only to buses that exist. There is no else branch, so a
            // missing bus leaves nothing to reset.
            idx = ADDR_COM_DATA_SOURCE;
            if (CAN_Buses.Count > 0)
            {
                ((CAN_Protocol)CAN_Buses[0]).rx_mode = fram_buffer_config_read[idx + 0];
            }
            if (CAN_Buses.Count > 1)
            {
                ((CAN_Protocol)CAN_Buses[1]).rx_mode = fram_buffer_config_read[idx + 1];
            }
            if (CAN_Buses.Count > 2)
            {
                ((CAN_Protocol)CAN_Buses[2]).rx_mode = fram_buffer_config_read[idx + 2];
            }
            if (CAN_Buses.Count > 3)
            {
                ((CAN_Protocol)CAN_Buses[3]).rx_mode = fram_buffer_config_read[idx + 3];
            }
            if (RS232_Buses.Count > 0)
            {
                ((RS232_Protocol)RS232_Buses[0]).rx_mode = fram_buffer_config_read[idx + 4];
            }

            idx = ADDR_MATH;
            foreach (MATH_Channel item in MATH_Channels)
            {
                byte[] mydata = new byte[32];
                Array.Copy(fram_buffer_config_read, idx, mydata, 0, 32);
                item.Build_Item_From_Raw_Data(mydata);
                idx += 32;
            }

            // Must run last, because it compiles LogBuffer from the just-imported sources and then
            // copies the limit, chart and review arrays into the items by buffer position.
            Process_Settings_After_Import();
        }


        // import new can item, 3 steps
        // 1. assign unique id to a new item, based on the max id found in the log buffer
        // 2. verify if any newly assigned values are color changing or not
        // 3. verify if any display units have changed from default, and if so assign them

        private void Assign_Unique_IDs_to_New_LogBuffer_Items()
        {
            // Any LogBuffer item whose previous_idx is 9999 gets the next value of last_u_id. For
            // example, with last_u_id at 0 and marked items at positions 2 and 5, they get 0 and 1
            // and last_u_id ends at 2.
            for (int i = 0; i < LogBuffer.Count; i ++)
            {
                if (((Data_Item)LogBuffer[i]).previous_idx == 9999)
                {
                    ((Data_Item)LogBuffer[i]).previous_idx = last_u_id;
                    last_u_id++;
                }
            }
        }

        /// <summary>
        /// Same marking rule for flags, drawing ids from last_f_id instead.
        /// </summary>
        private void Assign_Unique_IDs_to_New_FlagBuffer_Items()
        {
            for (int i = 0; i < FlagBuffer.Count; i++)
            {
                if (((Data_Item)FlagBuffer[i]).previous_idx == 9999)
                {
                    ((Data_Item)FlagBuffer[i]).previous_idx = last_f_id;
                    last_f_id++;
                }
            }
        }

        /// <summary>
        /// Passes this configuration to every displayed page so that Rematch_Settings can update
        /// its stored selections against the freshly compiled buffers. The local variable exists
        /// because `this` cannot be passed by ref.
        /// </summary>
        private void Rematch_Page_Settings_With_Buffer_Items()
        {
            for (int i = 0; i < Display_Pages.Count; i++)
            {
                Valralio_Config config = this;
                ((Display_Page_300_500)Display_Pages[i]).Rematch_Settings(ref config);
            }
        }

        /// <summary>
        /// Each AUX output has four parameter slots. A value below DEVICE_logbuffer_size is treated
        /// as an old log id: it is looked up against previous_idx in LogBuffer and replaced by that
        /// item's current reference_idx. Any other value is treated as a flag: 128 is subtracted,
        /// the result is matched against FlagBuffer previous_idx, and it is replaced by the match's
        /// position plus 128. For example, 130 matching a flag at FlagBuffer position 4 becomes
        /// 132. A value with no match is cleared to 0 and its condition is disabled.
        /// </summary>
        private void Rematch_AUX_Settings()
        {
            for (int i = 0; i < AUX_Outputs.Count; i++)
            {
                AUX_Output item = (AUX_Output)AUX_Outputs[i];

                for (int i2 = 0; i2 < 4; i2++)
                {
                    // 999 is used only as this loop's no-match marker.
                    ushort mymatch = 999;

                    // item is a logbuffer
                    if (item.parameter[i2] < DEVICE_logbuffer_size)
                    {
                        for (int j = 0; j < LogBuffer.Count; j++)
                        {
                            if(item.parameter[i2] == ((Data_Item)LogBuffer[j]).previous_idx)
                            {
                                mymatch = ((Data_Item)LogBuffer[j]).reference_idx;
                                break;
                            }
                        }
                        if(mymatch != 999) item.parameter[i2] = mymatch;
                        // else item is not there anymore, so disable parameter
                        else
                        {
                            item.parameter[i2] = 0;
                            item.condition_en[i2] = 0;
                        }
                    }
                    // its a flag instead
                    else
                    {
                        for (int j = 0; j < FlagBuffer.Count; j++)
                        {
                            if (item.parameter[i2] - 128 == ((Data_Item)FlagBuffer[j]).previous_idx)
                            {
                                mymatch = (ushort)(j + 128);
                                break;
                            }
                        }
                        if (mymatch != 999) item.parameter[i2] = mymatch;
                        // else item is not there anymore, so disable parameter
                        else 
                        {
                            item.parameter[i2] = 0;
                            item.condition_en[i2] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each transmit message has eight parameter bytes. Only values below DEVICE_logbuffer_size
        /// are remapped, from old previous_idx to current reference_idx, truncated to a byte.
        /// Higher values are left untouched. A log value with no match is cleared and switched to a
        /// fixed value of 0.
        /// </summary>
        private void Rematch_CAN_Transmit_Settings()
        {          
            for (int k = 0; k < CAN_Buses.Count; k++)
            {           
                // check each tx item
                CAN_Protocol canprot = (CAN_Protocol)CAN_Buses[k];

                for (int i = 0; i < canprot.tx_list.Count; i++)
                {
                    CAN_TX_Message item = canprot.tx_list[i];

                    for (int i2 = 0; i2 < 8; i2++)
                    {
                        ushort mymatch = 999;

                        // item is a logbuffer
                        if (item.parameter[i2] < DEVICE_logbuffer_size)
                        {
                            for (int j = 0; j < LogBuffer.Count; j++)
                            {
                                if (item.parameter[i2] == ((Data_Item)LogBuffer[j]).previous_idx)
                                {
                                    mymatch = ((Data_Item)LogBuffer[j]).reference_idx;
                                    break;
                                }
                            }
                            if (mymatch != 999) item.parameter[i2] = (byte)mymatch;
                            // else item is not there anymore, so disable parameter
                            else
                            {
                                item.parameter[i2] = 0;
                                item.is_fixed[i2] = 1;
                                item.fixed_value[i2] = 0;
                            }
                        }
                    }
                }
            }
        }

        private void Rematch_Math_Settings()
        {
        }

        /// <summary>
        /// Once every holder has been remapped, each LogBuffer item's previous_idx becomes its
        /// reference_idx and each flag's previous_idx becomes its buffer position. These are
        /// exactly the numbers the rematch methods just stored, so the next compile can map them
        /// again even after items move.
        /// </summary>
        private void Reset_Unique_IDs()
        {
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                ((Data_Item)LogBuffer[i]).previous_idx = ((Data_Item)LogBuffer[i]).reference_idx;
            }
            for (int i = 0; i < FlagBuffer.Count; i++)
            {
                ((Data_Item)FlagBuffer[i]).previous_idx = i;
            }
        }

        private void Check_If_Function_Already_Assigned()
        {
        }

        /// <summary>
        /// Compiles first so that LogBuffer reflects the imported sources. Item i then receives row
        /// i of ecu_limits, ecu_chart_labels and log_graph_fact; each array is checked against its
        /// own row count, so items past 128 keep their own values.
        /// </summary>
        private void Process_Settings_After_Import()
        {
            // now calculate log buffer, so as to populate ecu graphing limits
            Compile_Configuration();

            // need to set ecu limits
            int index = 0;
            foreach (Data_Item item in LogBuffer)
            {
                if(index < ecu_limits.GetLength(0))
                {
                    item.limit_low = ecu_limits[index, 0];
                    item.limit_high = ecu_limits[index, 1];
                }
                if(index < ecu_chart_labels.GetLength(0))
                {
                    item.gauge_low = ecu_chart_labels[index, 0];
                    item.gauge_mid = ecu_chart_labels[index, 1];
                    item.gauge_high = ecu_chart_labels[index, 2];
                }
                if(index < log_graph_fact.GetLength(0))
                {
                    item.review_min = log_graph_fact[index, 0];
                    item.review_max = log_graph_fact[index, 1];
                }
                index++;
            }
        }


        //======================================================= LOAD / SAVE CONFIGURATION =======================================================
        public void Export_Calibration_FRAM_Array()
        {
            // Serialises the configuration and dumps the first 32768 bytes of the write buffer,
            // 2048 rows of 16, as readable hex. A heading is printed before a row only when a
            // section's ADDR_ value equals that row's start address. Only the first matching
            // heading in the chain is printed, so sections that share a start get one heading, and
            // a section that starts mid-row gets none.
            string myfilestring = "test";
            string mytext = "";

            Convert_Settings_To_Array(ref fram_buffer_config_write);  // unload cal into byte array

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.DefaultExt = "txt";
            saveFile.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFile.RestoreDirectory = true;
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                myfilestring = saveFile.FileName;
                // The false argument overwrites an existing file instead of appending to it.
                StreamWriter writer = new StreamWriter(myfilestring, false);


                for (int i = 0; i < 2048; i++)
                {
                    int value = i * 16;

                    if (value == ADDR_ANALOGS) writer.WriteLine("ANALOG INPUTS");
                    else if (value == ADDR_AUX) writer.WriteLine("AUX OUTPUTS");
                    else if (value == ADDR_CAN_RX) writer.WriteLine("CAN RX ITEMS");
                    else if (value == ADDR_CAN_SETUP) writer.WriteLine("CAN SETUP");
                    else if (value == ADDR_CAN_TX) writer.WriteLine("CAN TX MESSAGES");
                    else if (value == ADDR_CHART_LABELS) writer.WriteLine("CHART LABELS");
                    else if (value == ADDR_CUSTOM_ALARMS) writer.WriteLine("CUSTOM ALARMS");
                    else if (value == ADDR_DATASETS) writer.WriteLine("REVIEW DATASETS");
                    else if (value == ADDR_DIGITALS) writer.WriteLine("DIGITAL INPUTS");
                    else if (value == ADDR_FREQUENCY) writer.WriteLine("FREQUENCY INPUTS");
                    else if (value == ADDR_INTERNS) writer.WriteLine("INTERNAL ITEMS");
                    else if (value == ADDR_LIMITS) writer.WriteLine("PARAMETER LIMITS");
                    else if (value == ADDR_ECU_PROTOCOL_SETTTINGS) writer.WriteLine("ECU PROTOCOL SEETINGS");
                    else if (value == ADDR_LOG_GRAPH_FACTORS) writer.WriteLine("REVIEW GRAPH FACTORS");
                    else if (value == ADDR_MATH) writer.WriteLine("MATH CHANNELS");
                    else if (value == ADDR_OBD_DETECTED) writer.WriteLine("OBD DETECTED PIDS");
                    else if (value == ADDR_OBD_DETECTED2) writer.WriteLine("OBD DETECTED PIDS 2ND ECU");
                    else if (value == ADDR_OBD_SETTINGS) writer.WriteLine("OBD SETTINGS");
                    else if (value == ADDR_PAGES_CONFIG) writer.WriteLine("PAGES CONFIGURATION");
                    else if (value == ADDR_PAGES_TOTAL) writer.WriteLine("PAGES TOTAL");
                    else if (value == ADDR_PAGE_LIST) writer.WriteLine("PAGES LIST");
                    else if (value == ADDR_PAGE_NAMES) writer.WriteLine("PAGES NAMES");
                    else if (value == ADDR_SETTINGS) writer.WriteLine("SETTINGS");
                    else if (value == ADDR_COM_DATA_SOURCE) writer.WriteLine("CAN BUS MODES, RS232 MODES");
                    else if (value == ADDR_CUSTOM_RS232) writer.WriteLine("RS232 PROTOCOL");
                    else if (value == ADDR_RS232_SETUP) writer.WriteLine("RS232 SETUP");

                    // Each row is the address as four hex digits, four spaces, then each byte as
                    // two hex digits followed by two spaces. For example, a row at 0x0010 starting
                    // with byte 0x0A begins "0010    0A  ".
                    mytext = "";
                    mytext += (i * 16).ToString("X4");
                    mytext += "    ";
                    for (int j = 0; j < 16; j++)
                    {
                        mytext += fram_buffer_config_write[i * 16 + j].ToString("X2");
                        mytext += "  ";
                    }
                    writer.WriteLine(mytext);
                }
                writer.Close();
            }
        }

        //=========================================================================================
        // DATA BUFFERS CONFIGURATION

        protected int Compile_Configuration()
        {
            // Both buffers are emptied and refilled on every call. Their order sets every
            // reference_idx, and through that every stored parameter number, so the source order
            // below must stay fixed.
            LogBuffer.Clear();
            FlagBuffer.Clear();

            // search through can rx buses
            if(CAN_Buses.Count > 0 && ((CAN_Protocol)CAN_Buses[0]).rx_mode > 0)
            {
                CAN_Protocol canprot = (CAN_Protocol)CAN_Buses[0];
                // sort the list first
                canprot.rx_list = canprot.rx_list.OrderBy(x => x.compound_idx).ToList();
                canprot.rx_list = canprot.rx_list.OrderBy(x => x.maskhex).ToList();
                canprot.rx_list = canprot.rx_list.OrderBy(x => x.internal_units).ToList();
                canprot.rx_list = canprot.rx_list.OrderBy(x => x.start_byte).ToList();
                canprot.rx_list = canprot.rx_list.OrderBy(x => x.id).ToList();

                // order the CAN list so to export  alarm flags

                foreach(CAN_Data_Item item in canprot.rx_list)
                {
                    // Items with internal_units below 49 go to LogBuffer and items equal to 49 go
                    // to FlagBuffer, each only while that buffer is below its DEVICE_ cap. Any
                    // other units value, or an item arriving after its buffer is full, is left out
                    // without notice.
                    if (item.internal_units < 49 && LogBuffer.Count < DEVICE_logbuffer_size)
                    {                   
                        LogBuffer.Add(item);
                    }
                    else if(item.internal_units == 49 && FlagBuffer.Count < DEVICE_flagbuffer_size)
                    {
                        FlagBuffer.Add(item);
                    }
                }
            }
            // Bus 1 follows the same rules as bus 0, and its items come after bus 0's items in
            // both buffers.
            if (CAN_Buses.Count > 1 && ((CAN_Protocol)CAN_Buses[1]).rx_mode > 0)
            {
                CAN_Protocol canprot = (CAN_Protocol)CAN_Buses[1];
                canprot.rx_list = canprot.rx_list.OrderBy(x => x.compound_idx).ToList();
                canprot.rx_list = canprot.rx_list.OrderBy(x => x.maskhex).ToList();
                canprot.rx_list = canprot.rx_list.OrderBy(x => x.internal_units).ToList();
                canprot.rx_list = canprot.rx_list.OrderBy(x => x.start_byte).ToList();
                canprot.rx_list = canprot.rx_list.OrderBy(x => x.id).ToList();

                foreach (CAN_Data_Item item in canprot.rx_list)
                {
                    if (item.internal_units < 49 && LogBuffer.Count < DEVICE_logbuffer_size)
                    {
                        LogBuffer.Add(item);
                    }
                    else if (item.internal_units == 49 && FlagBuffer.Count < DEVICE_flagbuffer_size)
                    {
                        FlagBuffer.Add(item);
                    }
                }
            }

            // RS232 bus 0 contributes only when rx_mode is exactly 255, unlike the CAN buses,
            // which accept any mode above 0. Its list is ordered by start_byte first, then
            // internal_units, then maskhex.
            if (RS232_Buses.Count > 0 && ((RS232_Protocol)RS232_Buses[0]).rx_mode == 255)
            {
                RS232_Protocol rs232prot = (RS232_Protocol)RS232_Buses[0];
                // sort the list first
                rs232prot.rx_list = rs232prot.rx_list.OrderBy(x => x.maskhex).ToList();
                rs232prot.rx_list = rs232prot.rx_list.OrderBy(x => x.internal_units).ToList();
                rs232prot.rx_list = rs232prot.rx_list.OrderBy(x => x.start_byte).ToList();

                foreach (RS232_Data_Item item in rs232prot.rx_list)
                {
                    if (item.internal_units < 49 && LogBuffer.Count < DEVICE_logbuffer_size)
                    {
                        LogBuffer.Add(item);
                    }
                    else if (item.internal_units == 49 && FlagBuffer.Count < DEVICE_flagbuffer_size)
                    {
                        FlagBuffer.Add(item);
                    }
                }
            }

            // After the bus items, enabled analog, digital, frequency, AUX, intern and math
            // channels are appended in that order, each only while LogBuffer is below
            // DEVICE_logbuffer_size.
            foreach (ANALOG_Input item in AN_Inputs)
            {
                if(item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                {
                    LogBuffer.Add(item);
                }
            }
            foreach (DIGITAL_Input item in DI_Inputs)
            {
                if(item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                {
                    LogBuffer.Add(item);
                }
            }

            // Frequency Inputs
            foreach (FREQUENCY_Input item in FREQ_Inputs)
            {
                if(item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                {
                    LogBuffer.Add(item);
                }
            }

            foreach (AUX_Output item in AUX_Outputs)
            {
                if(item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                {
                    LogBuffer.Add(item);
                }
            }
            foreach (INTERN_Channel item in INT_Channels)
            {
                if(item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                {
                    LogBuffer.Add(item);
                }
            }
            foreach (MATH_Channel item in MATH_Channels)
            {
                if(item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                {
                    LogBuffer.Add(item);
                }
            }

            // update reference index so as to match widget settings
            int currenti = 0;

            // Items whose internal_units is at least 100 take two reference
            // slots; all others take one. For example, units 5, 120 and 7 get reference_idx 0, 1
            // and 3. reference_idx is a byte, so a slot count above 255 wraps.
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                if (((Data_Item)LogBuffer[i]).internal_units >= 100)
                {
                    ((Data_Item)LogBuffer[i]).reference_idx = (byte)currenti;
                    currenti++;
                    currenti++;
                }
                else
                {
                    ((Data_Item)LogBuffer[i]).reference_idx = (byte)currenti;
                    currenti++;
                }
            }


            //update flagfield so it matches settings in log buffer too
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                // An intern item labelled ALARMS1 with internal_units 48 brings INT_Flags 0 to 15,
                // or as many as exist, into FlagBuffer. Each of these flags is given that item's
                // reference_idx. The loop below does the same for ALARMS2 with INT_Flags 16 to 20.
                if (((Data_Item)LogBuffer[i]).SOURCE.Equals("INTERN") && ((Data_Item)LogBuffer[i]).label.Equals("ALARMS1") && ((Data_Item)LogBuffer[i]).internal_units == 48)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        if (j < INT_Flags.Count)
                        {
                            FLAG_Item myflag = (FLAG_Item)INT_Flags[j];
                            myflag.reference_idx = ((Data_Item)LogBuffer[i]).reference_idx;
                            FlagBuffer.Add(myflag);                             // add a temporary flag, not recodable
                        }
                    }
                }
            }
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                if (((Data_Item)LogBuffer[i]).SOURCE.Equals("INTERN") && ((Data_Item)LogBuffer[i]).label.Equals("ALARMS2") && ((Data_Item)LogBuffer[i]).internal_units == 48)
                {
                    for (int j = 16; j < 21; j++)
                    {
                        if (j < INT_Flags.Count)
                        {
                            FLAG_Item myflag = (FLAG_Item)INT_Flags[j];
                            myflag.reference_idx = ((Data_Item)LogBuffer[i]).reference_idx;
                            FlagBuffer.Add(myflag);                             // add a temporary flag, not recodable
                        }
                    }
                }
            }


            int j1;

            // add flags from the rx_list to the flagbuffer too
            if(CAN_Buses.Count > 0)
            {
                CAN_Protocol canprot = (CAN_Protocol)CAN_Buses[0];
                for (int i1 = 0; i1 < canprot.rx_list.Count; i1++)
                {
                    if (((Data_Item)canprot.rx_list[i1]).internal_units >= 46 &&
                        ((Data_Item)canprot.rx_list[i1]).internal_units <= 48)
                    {                   // set all flags to the same index
                        j1 = i1;
                        while (j1 < canprot.rx_list.Count && (canprot.rx_list[j1].id == canprot.rx_list[i1].id
                            && canprot.rx_list[j1].offset == canprot.rx_list[i1].offset
                            && canprot.rx_list[j1].length == canprot.rx_list[i1].length))
                        {
                            if (((Data_Item)canprot.rx_list[j1]).internal_units == 49)
                            {
                                ((Data_Item)canprot.rx_list[j1]).reference_idx = ((Data_Item)canprot.rx_list[i1]).reference_idx;
                            }
                            j1++;
                        }
                    }
                }
            }
            // Same flag-index pass for bus 1's receive list.
            if (CAN_Buses.Count > 1)
            {
                CAN_Protocol canprot = (CAN_Protocol)CAN_Buses[1];
                for (int i1 = 0; i1 < canprot.rx_list.Count; i1++)
                {
                    if (((Data_Item)canprot.rx_list[i1]).internal_units >= 46 &&
                        ((Data_Item)canprot.rx_list[i1]).internal_units <= 48)
                    {                   // set all flags to the same index
                        j1 = i1;
                        while (j1 < canprot.rx_list.Count && (canprot.rx_list[j1].id == canprot.rx_list[i1].id
                            && canprot.rx_list[j1].offset == canprot.rx_list[i1].offset
                            && canprot.rx_list[j1].length == canprot.rx_list[i1].length))
                        {
                            if (((Data_Item)canprot.rx_list[j1]).internal_units == 49)
                            {
                                ((Data_Item)canprot.rx_list[j1]).reference_idx = ((Data_Item)canprot.rx_list[i1]).reference_idx;
                            }
                            j1++;
                        }
                    }
                }
            }

            // update list of settings, so that they match the sensors and display units
            foreach (Valralio_Device_Setting item in Settings)
            {
                for (int i = 0; i < LogBuffer.Count; i++)
                {
                    if (((Data_Item)LogBuffer[i]).function == item.FUNCTION && ((Data_Item)LogBuffer[i]).function != 0)         // only uf sensor actually has function
                    {
                        item.Set_Setting_Units(((Data_Item)LogBuffer[i]).internal_units, ((Data_Item)LogBuffer[i]).display_units);
                        break;
                    }
                }
            }

            // now generate buffers' list for combo boxes
            Data_Item.LogBuffer_Items.Clear();
            Data_Item.FlagBuffer_Items.Clear();

            for (int i = 0; i < LogBuffer.Count; i++)
            {
                if (((Data_Item)LogBuffer[i]).internal_units < 100)
                {
                    Data_Item.LogBuffer_Items.Add(((Data_Item)LogBuffer[i]).label);
                }
                else
                {
                    Data_Item.LogBuffer_Items.Add(((Data_Item)LogBuffer[i]).label);
                    Data_Item.LogBuffer_Items.Add("---");
                }
            }

            for (int i = 0; i < FlagBuffer.Count; i++)
            {
                Data_Item.FlagBuffer_Items.Add(((Data_Item)FlagBuffer[i]).label);
            }

            // The order matters. New items first get ids, then the pages, AUX outputs and transmit
            // messages translate their stored numbers using the previous_idx values still left
            // over from the last compile, and only then does Reset_Unique_IDs make the new layout
            // the baseline. Resetting earlier would remap against the wrong ids.
            Assign_Unique_IDs_to_New_LogBuffer_Items();
            Assign_Unique_IDs_to_New_FlagBuffer_Items();

            Rematch_Page_Settings_With_Buffer_Items();
            Rematch_AUX_Settings();
            Rematch_CAN_Transmit_Settings();
            Rematch_Math_Settings(); 

            Reset_Unique_IDs();

            // Returns the LogBuffer size; Show_Log_Buffer and Show_Flag_Buffer open their editors
            // only when this is above 0.
            return LogBuffer.Count;
        }

        /// <summary>
        /// Works on the templates in Pages_Selection, not on the pages in Display_Pages.
        /// </summary>
        public void Compile_Display_Pages()
        {
            // Each page setting is pointed at the log buffer when its type is 0, otherwise at the
            // flag buffer.
            foreach (Display_Page_300_500 item in Pages_Selection)
            {
                foreach (Valralio_Display_Page_Setting_300_500 sett in item.Settings)
                {
                    if (sett.type == 0) sett.Set_Reference_Buffer(ref LogBuffer);
                    else sett.Set_Reference_Buffer(ref FlagBuffer);
                }
            }
        }

        // GUI INTERACTION
        public void Show_Analog_Inputs()
        {
            // Each Show_ editor follows the same pattern: it opens a modal list editor on the
            // collection, passed by ref, then recompiles so that the buffers, reference indexes
            // and combo lists reflect whatever was edited.
            GENERIC_List_FORM editform = new GENERIC_List_FORM(ref AN_Inputs);
            editform.column_headers.Add("PIN");
            editform.column_headers.Add("ENABLED");
            editform.column_headers.Add("LABEL");
            editform.column_headers.Add("FUNCTION");
            editform.column_headers.Add("PULL_UP");
            editform.column_headers.Add("FILTER");
            editform.column_headers.Add("CALIBRATION");
            editform.column_headers.Add("INTERNAL_UNITS");
            editform.column_headers.Add("DISPLAY_UNITS");
            editform.font_size = 10;
            editform.ShowDialog();
            Compile_Configuration();
        }
        public void Show_Digital_Inputs()
        {
            GENERIC_List_FORM editform = new GENERIC_List_FORM(ref DI_Inputs);
            editform.column_headers.Add("PIN");
            editform.column_headers.Add("ENABLED");
            editform.column_headers.Add("LABEL");
            editform.column_headers.Add("FUNCTION");
            editform.column_headers.Add("PULL_UP");
            editform.column_headers.Add("PULL_UP");
            editform.font_size = 10;
            editform.ShowDialog();
            Compile_Configuration();
        }
        public void Show_Frequency_Inputs()
        {
            GENERIC_List_FORM editform = new GENERIC_List_FORM(ref FREQ_Inputs);
            editform.column_headers.Add("PIN");
            editform.column_headers.Add("ENABLED");
            editform.column_headers.Add("LABEL");
            editform.column_headers.Add("FUNCTION");
            editform.column_headers.Add("PULL_UP");
            editform.column_headers.Add("FACTORS");
            editform.column_headers.Add("INTERNAL_UNITS");
            editform.column_headers.Add("DISPLAY_UNITS");
            editform.font_size = 10;
            editform.ShowDialog();
            Compile_Configuration();
        }
        public void Show_Aux_Outputs()
        {
            GENERIC_List_FORM editform = new GENERIC_List_FORM(ref AUX_Outputs);
            editform.column_headers.Add("PIN");
            editform.column_headers.Add("ENABLED");
            editform.column_headers.Add("LABEL");
            editform.column_headers.Add("CONDITION_1");
            editform.column_headers.Add("CONDITION_2");
            editform.column_headers.Add("CONDITION_3");
            editform.column_headers.Add("CONDITION_4");
            editform.font_size = 10;
            editform.ShowDialog();
            Compile_Configuration();
        }
        public void Show_Intern_Channels()
        {
            GENERIC_List_FORM editform = new GENERIC_List_FORM(ref INT_Channels);
            editform.column_headers.Add("ENABLED");
            editform.column_headers.Add("LABEL");
            editform.column_headers.Add("DESCRIPTION");
            editform.column_headers.Add("FUNCTION");
            editform.column_headers.Add("DISPLAY_UNITS");
            editform.font_size = 10;
            editform.ShowDialog();
            Compile_Configuration();
        }
        public void Show_Math_Channels()
        {
            GENERIC_List_FORM editform = new GENERIC_List_FORM(ref MATH_Channels);
            editform.column_headers.Add("ENABLED");
            editform.column_headers.Add("LABEL");
            editform.column_headers.Add("FUNCTION");
            editform.column_headers.Add("DISPLAY_UNITS");
            editform.font_size = 10;
            editform.ShowDialog();
            Compile_Configuration();
        }
        public void Show_Custom_Alarms()
        {
            // Edits INT_Flags, the entries that Compile_Configuration attaches to the ALARMS1 and
            // ALARMS2 intern items.
            GENERIC_List_FORM editform = new GENERIC_List_FORM(ref INT_Flags);
            editform.column_headers.Add("SOURCE");
            editform.column_headers.Add("LABEL");
            editform.column_headers.Add("REF_BITFIELD");
            editform.bold_columns.Add(2);                               // index column2
            editform.alignement_middle = false;
            editform.single_click_editing = true;
            editform.row_header_indexes_visible = true;
            editform.font_size = 9;
            editform.wrap_column_header_text = true;
            editform.ShowDialog();
            Compile_Configuration();
        }

        // uses first CAN bus object to edit can rx configuration
        public void Show_CAN1RX()
        {
            // The edited protocol replaces the bus only when the form reports a result; the
            // configuration is recompiled either way.
            if (CAN_Buses.Count > 0) 
            {
                RX_Protocol_Setup_FORM editform = new RX_Protocol_Setup_FORM(((CAN_Protocol)CAN_Buses[0]));
                editform.ShowDialog();
                if (editform.result)
                {
                    CAN_Buses[0] = editform.mycanprotocol;
                }
                Compile_Configuration();
            }
        }
        // uses second CAN bus object to edit can rx configuration
        public void Show_CAN2RX()
        {
            if (CAN_Buses.Count > 1)
            {
                RX_Protocol_Setup_FORM editform = new RX_Protocol_Setup_FORM(((CAN_Protocol)CAN_Buses[1]));
                editform.ShowDialog();
                if (editform.result)
                {
                    CAN_Buses[1] = editform.mycanprotocol;
                }
                Compile_Configuration();
            }
        }
        // uses first CAN bus object to edit can tx configuration
        public void Show_CAN1TX()
        {
            if (CAN_Buses.Count > 0)
            {
                CAN_Protocol canprotocol = (CAN_Protocol)CAN_Buses[0];
                // The form receives a local copy of the reference by ref, so it edits the same
                // CAN_Protocol object; a reassignment made through the ref would change only
                // canprotocol, not the CAN_Buses entry.
                CAN_TX_Protocol_Setup_FORM editform = new CAN_TX_Protocol_Setup_FORM(ref canprotocol, ref LogBuffer);
                editform.ShowDialog();
                Compile_Configuration();
            }
        }
        // uses second CAN bus object to edit can tx configuration
        public void Show_CAN2TX()
        {
            if (CAN_Buses.Count > 1)
            {
                CAN_Protocol canprotocol = (CAN_Protocol)CAN_Buses[1];
                CAN_TX_Protocol_Setup_FORM editform = new CAN_TX_Protocol_Setup_FORM(ref canprotocol, ref LogBuffer);
                editform.ShowDialog();
                Compile_Configuration();
            }
        }
        public void Show_RS232_1_RX()
        {
            if (RS232_Buses.Count > 0)
            {
                RX_Protocol_Setup_FORM editform = new RX_Protocol_Setup_FORM(((RS232_Protocol)RS232_Buses[0]));
                editform.ShowDialog();
                if (editform.result)
                {
                    RS232_Buses[0] = editform.myrs232protocol;
                }
                Compile_Configuration();
            }
        }


        public void Show_Log_Buffer()
        {
            // Compiles first so that the editor shows current rows, opens only when at least one
            // log item exists, and recompiles after the dialog closes so that edits to limits and
            // labels take effect.
            if (Compile_Configuration() > 0)
            {
                GENERIC_List_FORM editform = new GENERIC_List_FORM(ref LogBuffer);
                editform.column_headers.Add("SOURCE");
                editform.column_headers.Add("LABEL");
                editform.bold_columns.Add(2);                               // index column2
                editform.column_headers.Add("FUNCTION");
                editform.column_headers.Add("DISPLAY_UNITS");
                editform.column_headers.Add("LOW");
                editform.column_headers.Add("HIGH");
                editform.column_headers.Add("CHART_LOW");
                editform.column_headers.Add("CHART_MID");
                editform.column_headers.Add("CHART_HIGH");
                editform.column_headers.Add("REVIEW_MIN");
                editform.column_headers.Add("REVIEW_MAX");
                editform.alignement_middle = false;
                editform.single_click_editing = true;
                editform.row_header_indexes_visible = true;
                editform.font_size = 9;
                editform.wrap_column_header_text = true;
                editform.ShowDialog();
                Compile_Configuration();
            }
        }
        public void Show_Flag_Buffer()
        {
            if (Compile_Configuration() > 0)
            {
                GENERIC_List_FORM editform = new GENERIC_List_FORM(ref FlagBuffer);
                editform.column_headers.Add("SOURCE");
                editform.column_headers.Add("LABEL");
                editform.column_headers.Add("REF_BITFIELD");
                editform.bold_columns.Add(2);                               // index column2
                editform.alignement_middle = false;
                editform.single_click_editing = true;
                editform.row_header_indexes_visible = true;
                editform.font_size = 9;
                editform.wrap_column_header_text = true;
                editform.ShowDialog();
            }
        }

		// combo boxes updates
        public void Populate_Combo_Box_With_Can_Options(ref ComboBox mybox, int canbus_no)
        {
            // Lists one entry per protocol template, labelled with the bus's CAN_Port and the
            // template name, then selects the entry matching the current rx_mode. A bus number
            // with no bus only disables the box, leaving its old items in place.
            if (CAN_Buses.Count > canbus_no)
            {
                mybox.Items.Clear();
                mybox.Enabled = true;

                for (int i = 0; i < ((CAN_Protocol)CAN_Buses[canbus_no]).protocol_templates.Count; i++)
                {
                    mybox.Items.Add("CAN" + ((CAN_Protocol)CAN_Buses[canbus_no]).hardware.CAN_Port.ToString() + ": " + ((CAN_Protocol)CAN_Buses[canbus_no]).protocol_templates[i].name);
                }
                Get_Can_Mode((uint)canbus_no, ref mybox);        // get current display level
            }
            else mybox.Enabled = false;
        }
        public void Populate_Combo_Box_With_RS232_Options(ref ComboBox mybox, int rs232bus_no)
        {
            if (RS232_Buses.Count > rs232bus_no)
            {
                mybox.Items.Clear();
                mybox.Enabled = true;

                for (int i = 0; i < ((RS232_Protocol)RS232_Buses[rs232bus_no]).protocol_templates.Count; i++)
                {
                    // Unlike the CAN labels, the RS232 label uses the list position plus one, so
                    // bus 0 shows as "RS232 1".
                    mybox.Items.Add("RS232 " + (rs232bus_no + 1).ToString() + ": " + ((RS232_Protocol)RS232_Buses[rs232bus_no]).protocol_templates[i].name);
                }
                Get_RS232_Mode((uint)rs232bus_no, ref mybox);        // get current display level
            }
            else mybox.Enabled = false;
        }
        /// <summary>
        /// Stores the value of the selected template as the bus's rx_mode. An index out of range,
        /// such as -1 when nothing is selected, stores 0, which Compile_Configuration reads as bus
        /// 0 or 1 contributing no items.
        /// </summary>
        public void Set_Can_Mode(uint can_bus_no, int index)
        {
            int mode = 0;
            if (CAN_Buses.Count > can_bus_no)
            {
                if ((index >= 0) && (index < ((CAN_Protocol)CAN_Buses[(int)can_bus_no]).protocol_templates.Count))
                {
                    mode = ((CAN_Protocol)CAN_Buses[(int)can_bus_no]).protocol_templates[index].value;
                }
                ((CAN_Protocol)CAN_Buses[(int)can_bus_no]).rx_mode = (UInt16)mode;
            }
        }
        /// <summary>
        /// Same mapping for RS232. Compile_Configuration reads the RS232 bus only when this stores
        /// 255, so any other template value leaves its items out of the buffers.
        /// </summary>
        public void Set_RS232_mode(uint rs232_no, int index)
        {
            int mode = 0;
            if (RS232_Buses.Count > rs232_no)
            {
                if ((index >= 0) && (index < ((RS232_Protocol)RS232_Buses[(int)rs232_no]).protocol_templates.Count))
                {
                    mode = ((RS232_Protocol)RS232_Buses[(int)rs232_no]).protocol_templates[index].value;
                }
                ((RS232_Protocol)RS232_Buses[(int)rs232_no]).rx_mode = (UInt16)mode;
            }
        }
        // returns currently setup display mode, -1 if none
        private void Get_Can_Mode(uint can_bus_no, ref ComboBox mybox)
        {
            int value = -1;
            if (CAN_Buses.Count > can_bus_no)
            {
                for (int i = 0; i < ((CAN_Protocol)CAN_Buses[(int)can_bus_no]).protocol_templates.Count; i++)
                {
                    if (((CAN_Protocol)CAN_Buses[(int)can_bus_no]).protocol_templates[i].value == ((CAN_Protocol)CAN_Buses[(int)can_bus_no]).rx_mode)
                    {
                        value = i;
                        break;
                    }
                }
            }
            if (value < mybox.Items.Count) mybox.SelectedIndex = value;
        }
        private void Get_RS232_Mode(uint rs232_bus_no, ref ComboBox mybox)
        {
            int value = -1;
            if (RS232_Buses.Count > rs232_bus_no)
            {
                for (int i = 0; i < ((RS232_Protocol)RS232_Buses[(int)rs232_bus_no]).protocol_templates.Count; i++)
                {
                    if (((RS232_Protocol)RS232_Buses[(int)rs232_bus_no]).protocol_templates[i].value == ((RS232_Protocol)RS232_Buses[(int)rs232_bus_no]).rx_mode)
                    {
                        value = i;
                        break;
                    }
                }
            }
            if (value < mybox.Items.Count) mybox.SelectedIndex = value;
        }


        // router file system
        public int Save_Configuration_To_File()                  // extract setting array from collection settings
        {
            // The file format is device_type_str, then version and the row count as four hex
            // digits each, then one line of 32 hex characters per 16-byte row with no separators.
            // The method returns 0 whether or not a file was written.
            int result = 0;
            string myfilestring = "newconfig";
            string mytext = "";

            Convert_Settings_To_Array(ref fram_buffer_config_write);  // unload cal into byte array

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.DefaultExt = "pdc";
            saveFile.Filter = "Valralio Device Configuration(.pdc)|*.pdc";
            saveFile.FilterIndex = 0; // ".pdc";
            saveFile.InitialDirectory = Path.Combine((Environment.ExpandEnvironmentVariables("%userprofile%")), "Documents");

            saveFile.RestoreDirectory = true;
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                myfilestring = saveFile.FileName;
                StreamWriter writer = new StreamWriter(myfilestring, false);
                ushort rows = (ushort)((ADDR_SETTINGS_RANGE_END + 1) / 16);

                writer.WriteLine(device_type_str);
                writer.WriteLine(version.ToString("X4"));           // 01 / 02
                writer.WriteLine(rows.ToString("X4"));
                for (int i = 0; i < rows; i++)
                {
                    mytext = "";
                    for (int j = 0; j < 16; j++)
                    {
                        mytext += fram_buffer_config_write[i * 16 + j].ToString("X2");
                    }
                    writer.WriteLine(mytext);
                }
                writer.Close();
            }
            return result;
        }
        /// <summary>
        /// Reads a .pdc file written by Save_Configuration_To_File into raw_data and returns the
        /// device type code named on its first line. It returns 0, after showing a message box,
        /// when that name is unknown or any exception occurs. The version and row-count lines are
        /// skipped, not checked.
        /// </summary>
        public static int Load_Configuration_From_File(ref byte[] raw_data)     // unload cal
        {
            int result = 0;
            string myfilestring = "";

            OpenFileDialog openFile = new OpenFileDialog();

            try
            {
                openFile.FileName = myfilestring + ".pdc";
                openFile.DefaultExt = "pdc";
                openFile.Filter = "Valralio Device Configuration(.pdc)|*.pdc";
                openFile.FilterIndex = 0; // ".pdc";
                // The condition both assigns InitialDirectory and tests that the folder exists;
                // the assignment inside the if repeats the same value.
                if (System.IO.Directory.Exists(openFile.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory + "DEVICE CONFIGURATIONS"))
                {
                    openFile.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory + "DEVICE CONFIGURATIONS";
                }
                else
                {
                    openFile.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }

                openFile.Title = "Select SDM Configuration File to open";
                DialogResult myresult = openFile.ShowDialog();

                if (myresult == DialogResult.OK)
                {
                    myfilestring = openFile.FileName;
                    List<string> lines = new List<string>();
                    StreamReader reader = new StreamReader(myfilestring);
                    string str;

                    while ((str = reader.ReadLine()) != null)
                        lines.Add(str);
                    reader.Close();

                    // verify line 0 says plexdevice
                    bool known_device = false;
                    if (lines.Count > 0)
                    {
                        switch (lines[0])
                        {
                            case "SDM100": result = DEVICE_TYPE_SDM100; known_device = true; break;
                            case "SDM102": result = DEVICE_TYPE_SDM102; known_device = true; break;
                            case "SDM300": result = DEVICE_TYPE_SDM300; known_device = true; break;
                            case "SDM301": result = DEVICE_TYPE_SDM301; known_device = true; break;
                            case "SDM500": result = DEVICE_TYPE_SDM500; known_device = true; break;
                            case "SDM500GPS": result = DEVICE_TYPE_SDM500GPS; known_device = true; break;
                            case "SDM500PRO": result = DEVICE_TYPE_SDM500PRO; known_device = true; break;
                            case "SDM700": result = DEVICE_TYPE_SDM700; known_device = true; break;
                            case "VMU900": result = DEVICE_TYPE_VMU900; known_device = true; break;
                            default: result = 0; known_device = false; break;
                        }
                    }
                    if (known_device == false)
                    {
                        MessageBox.Show("File Format ERROR!");
                        return result;
                    }

                    // configurations file are read into the FRAM buffer directly

                    for (int i = 3; i < lines.Count; i++)
                    {
                        // Data line i goes to offset 16 * (i - 3). A line that does not decode to
                        // exactly 16 bytes is skipped but still uses up its offset, so later rows
                        // stay in place. An odd-length or non-hex line throws, which ends the load
                        // through the catch below.
                        byte[] datavals = StringToByteArray(lines[i]);
                        if (datavals.Length == 16)
                        {
                            Array.Copy(datavals, 0, raw_data, 16 * (i - 3), 16);
                        }
                    }
                }
            }

            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, "Error Message", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// Turns each pair of hex characters into one byte; for example, "0AFF" gives { 0x0A, 0xFF
        /// }. Convert.ToByte with base 16 accepts either case. An odd length makes the final
        /// Substring throw ArgumentOutOfRangeException, and a non-hex pair throws FormatException.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        // template standard
        protected void initialise_can1_MEGASQUIRT()
        {
            // Requires CAN_Buses to hold at least one bus, since the cast below has no count
            // check. Bus 0's receive list is replaced with ten non-editable items, and only the
            // first is set up from a template.
            int rx_list_count = 10;

            // initialise the can1 rx list in megasquirt mode
            CAN_Protocol canprot = (CAN_Protocol)CAN_Buses[0];
            canprot.rx_list.Clear();
            while (canprot.rx_list.Count < rx_list_count)
            {
                CAN_Data_Item mydataitem = new CAN_Data_Item();
                mydataitem.CAN_Item_Editable = 0;
                canprot.rx_list.Add(mydataitem);
            }

            canprot.rx_list[0].initialise_Template_CAN_Data_Item("rpm", 0, 0, 0, 0);
        }
        /// <summary>
        /// The name, speed and editability flags are set both before and after the template file is
        /// loaded, so these values stand whatever the file sets. A bus number with no bus does
        /// nothing.
        /// </summary>
        protected void initialise_can_syvecs_S6plus_997(int can_bus_no)
        {
            if (CAN_Buses.Count > can_bus_no) 
            {
                CAN_Protocol canprot = (CAN_Protocol)CAN_Buses[can_bus_no];
                canprot.hardware.name = "SyvecsS6+ 997";
                canprot.hardware.CAN_Speed = 5;
                canprot.hardware.CAN_Editable = 0;
                canprot.hardware.CAN_Details_Visible = 0;

                // intialise display config - import into display items list!!
                string testfilename = System.AppDomain.CurrentDomain.BaseDirectory;
                testfilename += @"\TEMPLATES CAN\Syvecs_S6plus_997.ValralioCanRXConfig";
                CAN_Protocol.Load_Protocol_From_File(testfilename, ref canprot);

                canprot.hardware.name = "SyvecsS6+ 997";
                canprot.hardware.CAN_Speed = 5;
                canprot.hardware.CAN_Editable = 0;
                canprot.hardware.CAN_Details_Visible = 0;

            }
        }

        // receive templates: models whose buses offer the choice and have no own handler use these
        public void initialise_can1_template()
        {
            // Reapplies the receive template chosen by bus 0's rx_mode. Modes 17 and 23 load their
            // templates, 255 empties the list and makes it editable under the name CUSTOM, and any
            // other mode leaves the list as it is. The recompile runs in every case.
            if (CAN_Buses.Count > 0)
            {
                switch (((CAN_Protocol)CAN_Buses[0]).rx_mode)
                {
                    case 17:
                        initialise_can1_MEGASQUIRT();
                        break;
                    case 23:
                        initialise_can_syvecs_S6plus_997(0);
                        break;
                    case 255://custom
                        CAN_Protocol cps = (CAN_Protocol)CAN_Buses[0];
                        cps.rx_list.Clear();
                        cps.hardware.CAN_Editable = 1;
                        cps.hardware.CAN_Details_Visible = 1;
                        cps.hardware.name = "CUSTOM";
                        break;
                }
                Compile_Configuration();
            }
        }
        public void initialise_can2_template()
        {
        }
        public void initialise_rs232_template()
        {
        }

        // legacy code, noi more used in configuration objects
        public void Add_SDM_and_uSDM_ALARMSFLAGS(ref List<object> mylist)
        {
            // add flagstypes as logbuffer
            mylist.Add(new FLAG_Item("BOOST ALM", 0x0001, 8));
            mylist.Add(new FLAG_Item("OILP ALM", 0x0002, 8));
            mylist.Add(new FLAG_Item("FUELP ALM", 0x0004, 8));
            mylist.Add(new FLAG_Item("LEAN ALM", 0x0008, 8));
            mylist.Add(new FLAG_Item("KNOCK ALM", 0x0010, 8));
            mylist.Add(new FLAG_Item("EGT ALM", 0x0020, 8));
            mylist.Add(new FLAG_Item("WATERT ALM", 0x0040, 8));
            mylist.Add(new FLAG_Item("OILT ALM", 0x0080, 8));
            mylist.Add(new FLAG_Item("CCP ALM", 0x0100, 8));
            mylist.Add(new FLAG_Item("AIRT ALM", 0x0200, 8));
            mylist.Add(new FLAG_Item("FUELT ALM", 0x0400, 8));
            mylist.Add(new FLAG_Item("BATV ALM", 0x0800, 8));
            mylist.Add(new FLAG_Item("INJD ALM", 0x1000, 8));
            mylist.Add(new FLAG_Item("SENSOR ALM", 0x2000, 8));
            mylist.Add(new FLAG_Item("FUELL ALM", 0x4000, 8));
            mylist.Add(new FLAG_Item("ECUT ALM", 0x8000, 8));
            mylist.Add(new FLAG_Item("GEART ALM", 0x0001, 8));
            mylist.Add(new FLAG_Item("DIFFT ALM", 0x0002, 8));
            mylist.Add(new FLAG_Item("WHEELSPD ALM", 0x0004, 8));
            mylist.Add(new FLAG_Item("TIREP ALM", 0x0008, 8));
            mylist.Add(new FLAG_Item("TIRET ALM", 0x0010, 8));
        }

        // cross-platfrom transfer utility
        // copies by order of appearance only
        public void Copy_Settings_From_Old_Config(Valralio_Config oldconfig)
        {
            // Bus and input entries are copied as object references, so afterwards both
            // configurations share the same objects and an edit through either one shows in both.
            // Inputs, AUX outputs and math channels are copied by position only up to the length
            // of the shorter list.
            if(CAN_Buses.Count > 0 && oldconfig.CAN_Buses.Count > 0)
            {
                CAN_Buses[0] = oldconfig.CAN_Buses[0]; 
            }
            if (CAN_Buses.Count > 1 && oldconfig.CAN_Buses.Count > 1)
            {
                CAN_Buses[1] = oldconfig.CAN_Buses[1]; 
            }
            if (RS232_Buses.Count > 0 && oldconfig.RS232_Buses.Count > 0)
            {
                RS232_Buses[0] = oldconfig.RS232_Buses[0];
            }
            if (LIN_Buses.Count > 0 && oldconfig.LIN_Buses.Count > 0)
            {
                LIN_Buses[0] = oldconfig.LIN_Buses[0];
            }

            if (AN_Inputs.Count > 0 && oldconfig.AN_Inputs.Count > 0)
            {
                for (int i = 0; i < oldconfig.AN_Inputs.Count; i++)
                {
                    if (i < AN_Inputs.Count) AN_Inputs[i] = oldconfig.AN_Inputs[i];
                }
            }
            if (DI_Inputs.Count > 0 && oldconfig.DI_Inputs.Count > 0)
            {
                for (int i = 0; i < oldconfig.DI_Inputs.Count; i++)
                {
                    if (i < DI_Inputs.Count) DI_Inputs[i] = oldconfig.DI_Inputs[i];
                }
            }
            if (FREQ_Inputs.Count > 0 && oldconfig.FREQ_Inputs.Count > 0)
            {
                for (int i = 0; i < oldconfig.FREQ_Inputs.Count; i++)
                {
                    if (i < FREQ_Inputs.Count) FREQ_Inputs[i] = oldconfig.FREQ_Inputs[i];
                }
            }
            if (AUX_Outputs.Count > 0 && oldconfig.AUX_Outputs.Count > 0)
            {
                for (int i = 0; i < oldconfig.AUX_Outputs.Count; i++)
                {
                    if (i < AUX_Outputs.Count) AUX_Outputs[i] = oldconfig.AUX_Outputs[i];
                }
            }
            if (MATH_Channels.Count > 0 && oldconfig.MATH_Channels.Count > 0)
            {
                for (int i = 0; i < oldconfig.MATH_Channels.Count; i++)
                {
                    if (i < MATH_Channels.Count) MATH_Channels[i] = oldconfig.MATH_Channels[i];
                }
            }

            // Settings are matched by SETTING name rather than by position, so a setting present
            // in only one configuration is left alone.
            for (int i = 0; i < Settings.Count; i++)            // match by name !
            {
                for (int j = 0; j < oldconfig.Settings.Count; j++)
                {
                    if (((Valralio_Device_Setting)Settings[i]).SETTING.Equals(((Valralio_Device_Setting)oldconfig.Settings[j]).SETTING))
                    {
                        ((Valralio_Device_Setting)Settings[i]).Copy_Settings(((Valralio_Device_Setting)oldconfig.Settings[j]));
                    }
                }
            }
         
            // For each old page, a new page is built from every template whose layout_description
            // matches and appended to Display_Pages, which is not cleared first. The new pages
            // start from the template, not from the old page's settings.
            for (int i = 0; i < oldconfig.Display_Pages.Count; i++)
            {
                for (int j = 0; j < Pages_Selection.Count; j++)
                {
                    if (((Display_Page_300_500)oldconfig.Display_Pages[i]).layout_description.Equals(((Display_Page_300_500)Pages_Selection[j]).layout_description))     // same layout
                    {
                        Display_Page_300_500 page = new Display_Page_300_500((Display_Page_300_500)Pages_Selection[j]);
                        Display_Pages.Add(page);
                    }
                }
            }
            Compile_Configuration();

        }
    }
}
