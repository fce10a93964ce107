/*
 * Holds one device log as an ordered list of LogPage records with header values, and moves it
 * between the device, a binary .sdl file and two CSV layouts. A download clears Data, reads one
 * LogPage per 256 addresses from start_addr over the direct FTDI link on a BackgroundWorker,
 * converts each page's raw bytes, then sets time_date from epoch. Save_File_Binary writes the
 * whole object with BinaryFormatter, and Open_File_Binary reads it back through a binder that
 * admits only listed types. Save_CSV passes Data to one of two text builders whose rows start with
 * a timestamp taken from each page's logging_time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Valralio.SDM;
using System.ComponentModel;
using System.Threading;
using System.Globalization;

namespace IxriTro
{
    /// <summary>
    /// BinaryFormatter stores every field of this class, including the private filename. Renaming,
    /// removing or retyping a field therefore changes what Open_File_Binary can read back from a
    /// file written by Save_File_Binary.
    /// </summary>
    [Serializable()]
    class LogFile
    {
        /// <summary>
        /// Set from epoch by Create_LogFile_From_Raw and at the end of a download, or restored by
        /// Open_File_Binary. Create_Filename and the Haltech header format it as the log's date and
        /// time.
        /// </summary>
        public DateTime time_date;
        public Byte dev_empty_full = 0xFF;
        public int dev_file_nu = 0;
        /// <summary>
        /// First device address of the log; pages are read from here in steps of 256.
        /// </summary>
        public UInt32 start_addr = 0;
        /// <summary>
        /// End of the log range. (end_addr - start_addr) / 256 gives the page count, so a remainder
        /// under 256 addresses is not read.
        /// </summary>
        public UInt32 end_addr = 0;
        /// <summary>
        /// Unix time in seconds, which FromUnixTime turns into time_date.
        /// </summary>
        public UInt32 epoch = 0;
        public int ecu_CAN_type = 0;
        public int ecu_RS232_type = 0;
        public bool file_initialised = false;
        /// <summary>
        /// Set true at the end of every download pass, a cancelled one included, and reset by
        /// Clear_File.
        /// </summary>
        public bool file_data = false;
        /// <summary>
        /// Pages in device address order. Each download replaces them, and both CSV builders read
        /// them one row per page.
        /// </summary>
        public List<LogPage> Data = new List<LogPage>();
        public UInt16 device_firmware = 0;
        public Byte[] device_serial = new Byte[12];
        /// <summary>
        /// Default name offered by both save dialogs. It is built by Create_Filename and stays
        /// empty until that runs.
        /// </summary>
        string filename = "";
        public String file_notes = "";

        public LogFile()
        {
        }

        /// <summary>
        /// Converts epoch to time_date and then builds the default filename from it, so epoch must
        /// already hold its value; left at 0 it yields the start of Unix time. The return value is
        /// always 0.
        /// </summary>
        public int Create_LogFile_From_Raw()
        {
            int return_value = 0;
            time_date = FromUnixTime(epoch);
            Create_Filename();
            return return_value;
        }

        public void Get_File_Data_From_Device(ref BackgroundWorker myworker)
        {

            
        }

        /// <summary>
        /// Runs on a BackgroundWorker thread, reporting progress once per page and stopping early
        /// on cancellation while keeping the pages already read. A failed page read does not stop
        /// the loop; failures are counted and reported once at the end.
        /// </summary>
        public void Get_File_Data_From_Device_FTDI_Direct(ref BackgroundWorker myworker)
        {
            
            UInt32 comms_errors = 0;
            // Cleared first so that a cancellation flag left from an earlier transfer does not
            // carry into this one. It is set again only when this loop is cancelled.
            USB_Comms.transfer_cancelled = false;
            // The serial port is closed before the direct FTDI link is opened. The direct link is
            // closed after the read section, whether or not any page was read.
            USB_Comms.Close_Serial_Port();
            // Clearing here means a repeated download replaces the earlier pages instead of
            // appending to them.
            Data.Clear();

            USB_Comms.ftdi_direct_setup();

            // Example: start_addr 0x1000 and end_addr 0x1A00 differ by 0xA00 = 2560, giving 10
            // pages. An end_addr of 0x1A80 still gives 10, because the division drops the
            // remainder.
            UInt32 data_pages = (end_addr - start_addr) / 256;

            // With no pages, the read, conversion and warning steps are skipped. The link is still
            // closed, and time_date and file_data are still set below.
            if (data_pages != 0)
            {
                int i = 0;
                int p = 0;
                for (p = 0; p < data_pages; p++)
                {
                    LogPage mypage = new LogPage();
                    i = 0;

                    // Each page starts 256 addresses after the previous one; for example, page 3
                    // of a log at 0x1000 reads from 0x1300.
                    mypage.addr = start_addr + (UInt32)(p * 256);
                    // Each page is read through the direct FTDI link; a bad reply or checksum is
                    // counted and the page is kept as read.
                    if (USB_Comms.Read_Log_Page_Direct(mypage.addr, mypage.raw, ref mypage.raw_chk) != 1)
                    {
                        comms_errors++;
                    }
                    // The page is added even when its read failed, so Data holds one entry for
                    // each address step tried so far.
                    Data.Add(mypage);

                    // Computed before the cancel check. With 10 pages the reported values are 0,
                    // 10, ... 90, so this loop never reports 100.
                    int percent = (int)(p * 100 / data_pages);
 
                    // ReportProgress throws InvalidOperationException unless the worker's
                    // WorkerReportsProgress property is true.
                    myworker.ReportProgress(percent);

                    // Checked after the page is stored, so a cancel keeps every page read up to
                    // and including the current one. Those pages are still converted and analysed
                    // below.
                    if (myworker.CancellationPending)
                    {
                        USB_Comms.transfer_cancelled = true;
                        break;
                    }
                }

                // Conversion runs only after the whole read loop finishes, over every stored page,
                // including pages whose read failed.
                foreach (LogPage logpage in Data)
                {
                    logpage.Convert_Raw_Data();
                }

                // Failures are reported once, after conversion, as a single total count.
                if (comms_errors != 0)
                {
                    MessageBox.Show("Warning!", "Communication errors:" + "" + comms_errors, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    
                }
                 
            }
           
            USB_Comms.ftdi_direct_close();
            // Runs even after a cancel or an empty range, so file_data ends up true in every case
            // that reaches this line.
            Analyse_Data();

        }

        /// <summary>
        /// Finishes a download by converting epoch to time_date and marking the object as holding
        /// data. filename is not rebuilt here.
        /// </summary>
        void Analyse_Data()
        {
            time_date = FromUnixTime(epoch);
            file_data = true;

        }

        /// <summary>
        /// Asks for a path, starting from the default filename, and writes this whole object with
        /// BinaryFormatter. Returns 1 only after a successful write. Returns 0 when the dialog is
        /// cancelled, or when opening or serializing throws, in which case the exception message is
        /// shown.
        /// </summary>
        public int Save_File_Binary()
        {
            int return_value = 0;
            // The dialog starts at filename, which is empty unless Create_LogFile_From_Raw has run
            // or a loaded file carried a name.
            SaveFileDialog save_file_dialog = new SaveFileDialog();
            save_file_dialog.FileName = filename;
            save_file_dialog.DefaultExt = "sdl";
            save_file_dialog.Filter = "Valralio SDM-500 Log File(.sdl)|*.sdl";
            save_file_dialog.FilterIndex = 0;
            save_file_dialog.RestoreDirectory = true;
            DialogResult dr = save_file_dialog.ShowDialog();

            if (dr == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create truncates an existing file. The using block closes the stream
                    // on a failure in Serialize as well.
                    using (System.IO.Stream myfile = System.IO.File.Open(save_file_dialog.FileName, System.IO.FileMode.Create))
                    {
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter myBinaryFormat = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        // Serializes the full object graph, including every LogPage in Data. A
                        // non-serializable type anywhere in that graph makes this throw, and the
                        // catch below shows the message.
                        myBinaryFormat.Serialize(myfile, this);

                        myfile.Close();
                    }
                    return_value = 1;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }

            return return_value;
        }

        /// <summary>
        /// type 1 writes the Haltech layout; type 2 writes the Syvecs layout, using myconfig for
        /// labels and unit conversion. Any other value writes nothing, even after the dialog
        /// returns OK. Write errors are shown in a message box and not passed on to the caller.
        /// </summary>
        public void Save_CSV(uint type, ref Config_File myconfig)
        {
            // This local shadows the field of the same name. The field only supplies the dialog's
            // starting name and is not changed here.
            string filename;
            SaveFileDialog save_file_dialog = new SaveFileDialog();
            save_file_dialog.FileName = this.filename;
            save_file_dialog.DefaultExt = "csv";
            save_file_dialog.Filter = "CSV Log File(.csv)|*.csv";
            save_file_dialog.FilterIndex = 0;
            save_file_dialog.RestoreDirectory = true;
            DialogResult dr = save_file_dialog.ShowDialog();

            if (dr == DialogResult.OK)
            {
                try
                {
                    filename = save_file_dialog.FileName;

                    if (type == 1)
                    {
                        System.IO.File.WriteAllText(filename, Haltech_Build_CSV());
                    }
                    else if (type == 2)
                    {
                        System.IO.File.WriteAllText(filename, Syvecs_Build_CSV(ref myconfig));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }

        /// <summary>
        /// Builds a text log with a fixed header, 67 channel description blocks and one
        /// comma-separated row per page. Every page is written, including pages whose logging_time
        /// is 0. Values are raw ecu entries, some with a fixed offset or factor applied.
        /// </summary>
        private string Haltech_Build_CSV()
        {
            StringBuilder mybuilder = new StringBuilder();
            // The first four header lines are fixed text, written the same way into every file.
            mybuilder.AppendLine("%DataLog%");
            mybuilder.AppendLine("DataLogVersion : 1.0");
            mybuilder.AppendLine("Software : ECU Manager");
            mybuilder.AppendLine("SoftwareVersion : 1.1.13.1");

            String timestring = "";
            // Builds the year, month and day run together, a space, then hours:minutes:seconds.
            // Every part after the year is padded to two digits; for example, month 3 and day 7
            // become 0307, and 9:05:02 becomes 09:05:02.
            timestring = time_date.Year.ToString();
            if (time_date.Month < 10)
            {
                timestring += "0";
                timestring += time_date.Month.ToString();
            }
            else timestring += time_date.Month.ToString();
            if (time_date.Day < 10)
            {
                timestring += "0";
                timestring += time_date.Day.ToString();
            }
            else timestring += time_date.Day.ToString();

            timestring += " ";

            if (time_date.Hour < 10)
            {
                timestring += "0";
                timestring += time_date.Hour.ToString();
            }
            else timestring += time_date.Hour.ToString();

            timestring += ":";

            if (time_date.Minute < 10)
            {
                timestring += "0";
                timestring += time_date.Minute.ToString();
            }
            else timestring += time_date.Minute.ToString();

            timestring += ":";

            if (time_date.Second < 10)
            {
                timestring += "0";
                timestring += time_date.Second.ToString();
            }
            else timestring += time_date.Second.ToString();

            mybuilder.Append("DownloadDateTime : ");
            mybuilder.AppendLine(timestring);

            // Appends the description blocks for channels 0 to 66 in order, three lines each, into
            // mybuilder.
            for (int i = 0; i < 67; i++)
            {
                Haltech_CSV_Print_Channel(ref mybuilder, i);
            }

            mybuilder.Append("Log : ");
            mybuilder.AppendLine(timestring);

            // Each row is the timestamp followed by a fixed selection of ecu indexes in a fixed
            // order, not every index from 0 to 107.
            foreach (LogPage logpage in Data)
            {
                // The first column is the page timestamp produced by CSV_Print_Timestamp.
                mybuilder.Append(CSV_Print_Timestamp(logpage.logging_time));
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[0].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[1].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[2].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[3].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[4].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[5].ToString());
                mybuilder.Append(",");

                // These entries get 2732 added; for example, a stored 250 is written as 2982.
                mybuilder.Append((logpage.ecu[6] + 2732).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[7] + 2732).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[8] + 2732).ToString());
                mybuilder.Append(",");

                mybuilder.Append(logpage.ecu[9].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[10].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[11].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[12].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[18].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[19].ToString());
                mybuilder.Append(",");

                mybuilder.Append((logpage.ecu[21] + 2732).ToString());
                mybuilder.Append(",");

                mybuilder.Append(logpage.ecu[22].ToString());
                mybuilder.Append(",");

                mybuilder.Append((logpage.ecu[23] + 2732).ToString());
                mybuilder.Append(",");

                mybuilder.Append(logpage.ecu[24].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[27].ToString());
                mybuilder.Append(",");

                // These are multiplied by 10 before the 2732 offset is added; for example, a
                // stored 5 becomes 5 * 10 + 2732 = 2782.
                mybuilder.Append((logpage.ecu[28] * 10 + 2732).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[29] * 10 + 2732).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[30] * 10 + 2732).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[31] * 10 + 2732).ToString());
                mybuilder.Append(",");

                mybuilder.Append((logpage.ecu[32] * 10 + 2732).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[33] * 10 + 2732).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[34] * 10 + 2732).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[35] * 10 + 2732).ToString());
                mybuilder.Append(",");

                mybuilder.Append(logpage.ecu[36].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[37].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[39].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[40].ToString());
                mybuilder.Append(",");

                mybuilder.Append(logpage.ecu[57].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[58].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[59].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[61].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[62].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[63].ToString());
                mybuilder.Append(",");

                mybuilder.Append(logpage.ecu[64].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[69].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[70].ToString());
                mybuilder.Append(",");

                mybuilder.Append(logpage.ecu[74].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[75].ToString());
                mybuilder.Append(",");

                mybuilder.Append((logpage.ecu[76] + 2732).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[77] + 2732).ToString());
                mybuilder.Append(",");

                mybuilder.Append(logpage.ecu[78].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[79].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[80].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[81].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[82].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[83].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[84].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[88].ToString());
                mybuilder.Append(",");
                // Scaled by 10 with no offset; for example, 42 is written as 420.
                mybuilder.Append((logpage.ecu[89] * 10).ToString());
                mybuilder.Append(",");

                mybuilder.Append(logpage.ecu[91].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[92].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[93].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[95].ToString());
                mybuilder.Append(",");
                mybuilder.Append(logpage.ecu[96].ToString());
                mybuilder.Append(",");

                mybuilder.Append((logpage.ecu[97] * 10).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[98] * 10).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[99] * 10).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[100] * 10).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[101] * 10).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[102] * 10).ToString());
                mybuilder.Append(",");
                mybuilder.Append((logpage.ecu[103] * 10).ToString());
                mybuilder.Append(",");

                // The last column ends the row with a line break and no trailing comma.
                mybuilder.Append((logpage.ecu[107] * 10).ToString());
                mybuilder.AppendLine();

            }

            return mybuilder.ToString();
        }

        /// <summary>
        /// Builds a CSV whose columns depend on the data: TIME, then each of channels 0 to 107 that
        /// is non-zero in at least one page, then six fixed trailing columns. Labels and real-unit
        /// values come from myconfig, whose ecu_labels must hold at least 125 entries because index
        /// 124 is read.
        /// </summary>
        private string Syvecs_Build_CSV(ref Config_File myconfig)
        {
            // This sets the culture of the calling thread, not just this method, and it stays set
            // after the method returns. Number-to-text conversions that use the current culture
            // then write decimals with a full stop, so a value does not contain the comma used
            // between columns.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-GB");
            StringBuilder mybuilder = new StringBuilder();

            // Work out which channels have data in them
            bool[] channel_has_data = new bool[108];
            for (int i = 0; i < 108; i++)
            {
                channel_has_data[i] = false;
            }

            // A channel among 0 to 107 is included only if at least one page has a non-zero value
            // in it. An all-zero channel is left out of both the header and the rows, so header
            // and row columns stay aligned only because both use the same channel_has_data flags.
            foreach (LogPage logpage in Data)
            {
                // Only indexes 0 to 107 are scanned. Entries 116 and up are not tested, and their
                // columns are always written.
                for (int i = 0; i < 108; i++)
                {
                    if (logpage.ecu[i] != 0)
                    {
                        channel_has_data[i] = true;
                    }
                }
            }


            string csv_channels;
            csv_channels = "";
            

            

            // Example: if only channels 0 and 5 ever hold non-zero values, the header reads TIME,
            // label 0, label 5, then the six trailing labels. Each row then has the same nine
            // fields.
            csv_channels += "TIME";
            csv_channels += ",";

            for (int i2 = 0; i2 < 108; i2++)
            {
                // build Labels line
                if (channel_has_data[i2])
                {
                    csv_channels += myconfig.ecu_labels[i2];
                    csv_channels += ",";
                }
            }

            // The six trailing labels come from indexes 116 to 120 and 124. The last label has no
            // comma after it, which matches the row ending without a trailing comma.
            csv_channels += myconfig.ecu_labels[116];
            csv_channels += ",";
            csv_channels += myconfig.ecu_labels[117];
            csv_channels += ",";
            csv_channels += myconfig.ecu_labels[118];
            csv_channels += ",";
            csv_channels += myconfig.ecu_labels[119];
            csv_channels += ",";
            csv_channels += myconfig.ecu_labels[120];
            csv_channels += ",";
            csv_channels += myconfig.ecu_labels[124];

            

            {
                mybuilder.AppendLine(csv_channels);
            }

            foreach (LogPage logpage in Data)
            {
                // Pages with logging_time 0 are left out of the rows, although their values still
                // counted when channels were chosen above.
                if (logpage.logging_time != 0)
                {
                    mybuilder.Append(CSV_Print_Timestamp(logpage.logging_time));
                    // Uses the same channel_has_data test as the header loop, so each value lands
                    // under its own label.
                    for (int i = 0; i < 108; i++)
                    {
                        if (channel_has_data[i])
                        {
                            mybuilder.Append(",");
                            // GetParameterInRealUnits receives the channel index and the stored
                            // value, so the text written depends on myconfig's settings for that
                            // index.
                            mybuilder.Append(myconfig.GetParameterInRealUnits(i, logpage.ecu[i]));
                        }
                    }
                    mybuilder.Append(",");
                    mybuilder.Append(myconfig.GetParameterInRealUnits(116, logpage.ecu[116]));
                    mybuilder.Append(",");
                    mybuilder.Append(myconfig.GetParameterInRealUnits(116, logpage.ecu[117]));
                    mybuilder.Append(",");
                    mybuilder.Append(myconfig.GetParameterInRealUnits(116, logpage.ecu[118]));
                    mybuilder.Append(",");
                    mybuilder.Append(myconfig.GetParameterInRealUnits(116, logpage.ecu[119]));
                    mybuilder.Append(",");
                    // The last two columns come from the page's GPS fields rather than from ecu,
                    // converted with parameter indexes 120 and 124 to match the last two labels.
                    mybuilder.Append(myconfig.GetParameterInRealUnits(120, logpage.gps_long));
                    mybuilder.Append(",");
                    mybuilder.Append(myconfig.GetParameterInRealUnits(124, logpage.gps_lat));
                    mybuilder.AppendLine();
                }
            }

            

            return mybuilder.ToString();
        }

        /// <summary>
        /// Appends three header lines (name, type and display range) for one channel number;
        /// numbers outside 0 to 66 append nothing. The output goes into mybuilder, and the returned
        /// string is always empty.
        /// </summary>
        string Haltech_CSV_Print_Channel(ref StringBuilder mybuilder, int channel)
        {
            string retval = "";

            switch (channel)
            {
                case 0:
                    mybuilder.AppendLine("Channel : RPM");
                    mybuilder.AppendLine("Type : EngineSpeed");
                    // Each DisplayMaxMin line gives the larger value first, for example 10000,0 or
                    // 1200,700.
                    mybuilder.AppendLine("DisplayMaxMin : 10000,0");
                    break;                     
                 
                case 1:                        
                    mybuilder.AppendLine("Channel : Throttle Position");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,0");
                    break;                     
                 
                case 2:                        
                    mybuilder.AppendLine("Channel : Pedal Position");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,0");
                    break;                     
                 
                case 3:                        
                    mybuilder.AppendLine("Channel : Manifold Pres");
                    mybuilder.AppendLine("Type : Pressure");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;                     
                 
                case 4:                        
                    mybuilder.AppendLine("Channel : Manifold Pres 2");
                    mybuilder.AppendLine("Type : Pressure");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;                     
                 
                case 5:                        
                    mybuilder.AppendLine("Channel : Barometric pres");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 1100,0");
                    break;
                 
                case 6:                        
                    mybuilder.AppendLine("Channel : Air Intake Temp");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 4242,2542");
                    break;
                 
                case 7:                        
                    mybuilder.AppendLine("Channel : Air Intake Temp 2");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 4242,2542");
                    break;
                 
                case 8:                        
                    mybuilder.AppendLine("Channel : Engine Coolant Temp");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 4242,2542");
                    break;
                 
                case 9:                        
                    mybuilder.AppendLine("Channel : Lambda 1");
                    mybuilder.AppendLine("Type : AFR");
                    mybuilder.AppendLine("DisplayMaxMin : 1200,700");
                    break;                     
                 
                case 10:                       
                    mybuilder.AppendLine("Channel : Lambda 2");
                    mybuilder.AppendLine("Type : AFR");
                    mybuilder.AppendLine("DisplayMaxMin : 1200,700");
                    break;                     
                 
                case 11:                       
                    mybuilder.AppendLine("Channel : Lambda 3");
                    mybuilder.AppendLine("Type : AFR");
                    mybuilder.AppendLine("DisplayMaxMin : 1200,700");
                    break;                     
                 
                case 12:                       
                    mybuilder.AppendLine("Channel : Lambda 4");
                    mybuilder.AppendLine("Type : AFR");
                    mybuilder.AppendLine("DisplayMaxMin : 1200,700");
                    break;                     
                 
                case 13:                       
                    mybuilder.AppendLine("Channel : Coolant Pres");
                    mybuilder.AppendLine("Type : Pressure");
                    mybuilder.AppendLine("DisplayMaxMin : 10000,0");
                    break;                     
                 
                case 14:                       
                    mybuilder.AppendLine("Channel : Brake Pres");
                    mybuilder.AppendLine("Type : Pressure");
                    mybuilder.AppendLine("DisplayMaxMin : 10000,0");
                    break;                     
                 
                case 15:                       
                    mybuilder.AppendLine("Channel : Fuel Temp");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 100000,0");
                    break;

                case 16:
                    mybuilder.AppendLine("Channel : Fuel Pres");
                    mybuilder.AppendLine("Type : Pressure");
                    mybuilder.AppendLine("DisplayMaxMin : 10000,0");
                    break;

                case 17:
                    mybuilder.AppendLine("Channel : Oil Temp");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 4242,2542");
                    break;
                 
                case 18:                       
                    mybuilder.AppendLine("Channel : Oil Pres");
                    mybuilder.AppendLine("Type : Pressure");
                    mybuilder.AppendLine("DisplayMaxMin : 10000,0");
                    break;                     
                 
                case 19:                       
                    mybuilder.AppendLine("Channel : Gear");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 7,0");
                    break;                     
                 
                case 20:                       
                    mybuilder.AppendLine("Channel : EGT 1");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 15242,2742");
                    break;                     
                 
                case 21:                       
                    mybuilder.AppendLine("Channel : EGT 2");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 15242,2742");
                    break;                     
                 
                case 22:                       
                    mybuilder.AppendLine("Channel : EGT 3");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 15242,2742");
                    break;

                case 23:
                    mybuilder.AppendLine("Channel : EGT 4");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 15242,2742");
                    break;

                case 24:
                    mybuilder.AppendLine("Channel : EGT 5");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 15242,2742");
                    break;

                case 25:
                    mybuilder.AppendLine("Channel : EGT 6");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 15242,2742");
                    break;

                case 26:
                    mybuilder.AppendLine("Channel : EGT 7");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 15242,2742");
                    break;

                case 27:
                    mybuilder.AppendLine("Channel : EGT 8");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 15242,2742");
                    break;

                case 28:
                    mybuilder.AppendLine("Channel : Knock Volts 1");
                    mybuilder.AppendLine("Type : Voltage");
                    mybuilder.AppendLine("DisplayMaxMin : 10000,0");
                    break;                     
                 
                case 29:                       
                    mybuilder.AppendLine("Channel : Knock Volts 2");
                    mybuilder.AppendLine("Type : Voltage");
                    mybuilder.AppendLine("DisplayMaxMin : 10000,0");
                    break;                     
                 
                case 30:                       
                    mybuilder.AppendLine("Channel : Knock Correction 1");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 100,0");
                    break;                     
                 
                case 31:                       
                    mybuilder.AppendLine("Channel : Knock Correction 2");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 100,0");
                    break;                     
                 
                case 32:                       
                    mybuilder.AppendLine("Channel : Misfires");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 200,0");
                    break;

                case 33:
                    mybuilder.AppendLine("Channel : Ignition Angle 1");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 100,-100");
                    break;

                case 34:
                    mybuilder.AppendLine("Channel : Ignition Angle 2");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 100,-100");
                    break;

                case 35:
                    mybuilder.AppendLine("Channel : STFT 1");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,-1000");
                    break;

                case 36:
                    mybuilder.AppendLine("Channel : STFT 2");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,-1000");
                    break;

                case 37:
                    mybuilder.AppendLine("Channel : LTFT 1");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,-1000");
                    break;

                case 38:
                    mybuilder.AppendLine("Channel : LTFT 2");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,-1000");
                    break;

                case 39:
                    mybuilder.AppendLine("Channel : Injector Duty 1");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,0");
                    break;

                case 40:
                    mybuilder.AppendLine("Channel : Injector Duty 2");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,0");
                    break;

                case 41:
                    mybuilder.AppendLine("Channel : Turbo Speed");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 200000,0");
                    break;                     
                 
                case 42:                       
                    mybuilder.AppendLine("Channel : Boost Target");
                    mybuilder.AppendLine("Type : Pressure");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;                     
                 
                case 43:                       
                    mybuilder.AppendLine("Channel : Gearbox Temp");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 4242,2542");
                    break;                     
                 
                case 44:                       
                    mybuilder.AppendLine("Channel : Differential Temp");
                    mybuilder.AppendLine("Type : Temperature");
                    mybuilder.AppendLine("DisplayMaxMin : 4242,2542");
                    break;                     
                 
                case 45:                       
                    mybuilder.AppendLine("Channel : Speed 1");
                    mybuilder.AppendLine("Type : Speed");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;

                case 46:
                    mybuilder.AppendLine("Channel : Speed 2");
                    mybuilder.AppendLine("Type : Speed");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;

                case 47:
                    mybuilder.AppendLine("Channel : Speed 3");
                    mybuilder.AppendLine("Type : Speed");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;

                case 48:
                    mybuilder.AppendLine("Channel : Speed 4");
                    mybuilder.AppendLine("Type : Speed");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;

                case 49:
                    mybuilder.AppendLine("Channel : Drive Speed");
                    mybuilder.AppendLine("Type : Speed");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;

                case 50:
                    mybuilder.AppendLine("Channel : Ground Speed");
                    mybuilder.AppendLine("Type : Speed");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;

                case 51:
                    mybuilder.AppendLine("Channel : SLIP");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,0");
                    break;

                case 52:
                    mybuilder.AppendLine("Channel : Fuel Consumption / dist");
                    mybuilder.AppendLine("Type : Fuel Volume");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;

                case 53:
                    mybuilder.AppendLine("Channel : Fuel Consumption / time");
                    mybuilder.AppendLine("Type : Fuel Volume");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;

                case 54:
                    mybuilder.AppendLine("Channel : ETHANOL");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,0");
                    break;

                case 55:
                    mybuilder.AppendLine("Channel : Fuel Flow");
                    mybuilder.AppendLine("Type : Fuel Volume");
                    mybuilder.AppendLine("DisplayMaxMin : 4000,0");
                    break;

                case 56:
                    mybuilder.AppendLine("Channel : Fuel Cut");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,0");
                    break;

                case 57:
                    mybuilder.AppendLine("Channel : Sync Errors");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 100,0");
                    break;

                case 58:
                    mybuilder.AppendLine("Channel : Sync Pos");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 100,0");
                    break;
                     
                case 59:
                    mybuilder.AppendLine("Channel : Cam Pos INLH");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 100,-100");
                    break;
                     
                case 60:
                    mybuilder.AppendLine("Channel : Cam Pos INRH");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 100,-100");
                    break;
                     
                case 61:
                    mybuilder.AppendLine("Channel : Cam Pos EXLH");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 100,-100");
                    break;
                     
                case 62:
                    mybuilder.AppendLine("Channel : Cam Pos EXRH");
                    mybuilder.AppendLine("Type : RAW");
                    mybuilder.AppendLine("DisplayMaxMin : 100,-100");
                    break;
                case 63:
                    mybuilder.AppendLine("Channel : Aux Duty 1");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,0");
                    break;

                case 64:
                    mybuilder.AppendLine("Channel : Aux Duty 2");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,0");
                    break;

                case 65:
                    mybuilder.AppendLine("Channel : Aux Duty 3");
                    mybuilder.AppendLine("Type : Percentage");
                    mybuilder.AppendLine("DisplayMaxMin : 1000,0");
                    break;

                case 66:
                    mybuilder.AppendLine("Channel : Battery Volts");
                    mybuilder.AppendLine("Type : Voltage");
                    mybuilder.AppendLine("DisplayMaxMin : 2000,0");
                    break;


            }
            return retval;
        }

        /// <summary>
        /// Turns a count of 10-millisecond steps into hh:mm:ss.fff. For example, 12345 becomes
        /// 123450 ms and prints 00:02:03.450. Only the Hours part of the TimeSpan is printed, so a
        /// span of a day or more loses its whole days.
        /// </summary>
        string CSV_Print_Timestamp(uint mark)
        {
            // The product is computed in uint, so a mark above 429496729 wraps before it reaches
            // FromMilliseconds.
            TimeSpan myspan = TimeSpan.FromMilliseconds(mark*10);
            string mytimestamp = string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D3}",
                                 myspan.Hours,
                                 myspan.Minutes,
                                 myspan.Seconds,
                                 myspan.Milliseconds);
            return mytimestamp;
        }

        /// <summary>
        /// Shows an open dialog and returns a new LogFile read from the chosen .sdl file. Returns
        /// null when the dialog is cancelled or when any step throws, after showing the exception
        /// message. The using block closes the file stream before the result is handed back.
        /// </summary>
        static public LogFile Open_File_Binary()
        {
            int return_value = 0;
            String filename = "";
            OpenFileDialog open_file_dialog = new OpenFileDialog();
            try
            {
                open_file_dialog.DefaultExt = "sdl";
                open_file_dialog.Filter = "Valralio SDM-500 Log File(.sdl)|*.sdl";
                open_file_dialog.FilterIndex = 0;
                open_file_dialog.RestoreDirectory = true;
                open_file_dialog.Title = "Select Log File to open";
                DialogResult dr = open_file_dialog.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    String name = open_file_dialog.FileName;
                    filename = open_file_dialog.FileName;
                    using (System.IO.Stream myfile = System.IO.File.Open(filename, System.IO.FileMode.Open))
                    {
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter myBinaryFormat = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        // Every type named in the file goes through LogFileBinder before it is
                        // created. A rejected type throws SerializationException, which the catch
                        // below turns into a message and a null result.
                        myBinaryFormat.Binder = new LogFileBinder();
                        return (LogFile)myBinaryFormat.Deserialize(myfile);
                    }
                }

                return null;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return_value = 0;
                return null;
            }
        }

        /// <summary>
        /// Resets the header values and empties Data. time_date, device_firmware, device_serial,
        /// filename and file_notes keep their current values.
        /// </summary>
        public void Clear_File()
        {
            dev_empty_full = 0xFF;
            dev_file_nu = 0;
            start_addr = 0;
            end_addr = 0;
            epoch = 0;
            ecu_CAN_type = 0;
            ecu_RS232_type = 0;
            file_initialised = false;
            file_data = false;
            Data.Clear();
        }

        /// <summary>
        /// Builds the default save name as year-month-day_hour.minute.second, padding every part
        /// after the year to two digits. For example, hour 7, minute 5 and second 30 give 07.05.30.
        /// </summary>
        void Create_Filename()
        {
            filename = "";
            filename = time_date.Year.ToString();
            filename += "-";
            if (time_date.Month < 10)
            {
                filename += "0";
                filename += time_date.Month.ToString();
            }
            else filename += time_date.Month.ToString();
            filename += "-";
            if (time_date.Day < 10)
            {
                filename += "0";
                filename += time_date.Day.ToString();
            }
            else filename += time_date.Day.ToString();

            filename += "_";

            if (time_date.Hour < 10)
            {
                filename += "0";
                filename += time_date.Hour.ToString();
            }
            else filename += time_date.Hour.ToString();

            filename += ".";

            if (time_date.Minute < 10)
            {
                filename += "0";
                filename += time_date.Minute.ToString();
            }
            else filename += time_date.Minute.ToString();

            filename += ".";

            if (time_date.Second < 10)
            {
                filename += "0";
                filename += time_date.Second.ToString();
            }
            else filename += time_date.Second.ToString();
        }

        /// <summary>
        /// Adds unixTime seconds to the start of Unix time and returns a DateTime of kind Utc; for
        /// example, 86400 gives exactly one day later at midnight. Callers pass the uint epoch, so
        /// the value is never negative.
        /// </summary>
        DateTime FromUnixTime(long unixTime)
        {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return epoch.AddSeconds(unixTime);
        }

        // Only lets log file data types through when reading a saved log
        internal sealed class LogFileBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Joins the type and assembly names into an assembly-qualified name and resolves it. A
            /// name that does not resolve, or that fails Is_Allowed, throws instead of returning,
            /// which stops Deserialize.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type found = Type.GetType(typeName + ", " + assemblyName);
                if (found == null || !Is_Allowed(found))
                {
                    throw new System.Runtime.Serialization.SerializationException("Type not allowed in log file: " + typeName);
                }
                return found;
            }

            /// <summary>
            /// Admits arrays of allowed elements; generic types from System.Collections.Generic
            /// whose every type argument is allowed; any type in the assembly that holds LogFile;
            /// and primitives, enums, string, DateTime, decimal and TimeSpan. For example,
            /// List&lt;LogPage&gt; passes when LogPage is declared in that same assembly.
            /// </summary>
            static bool Is_Allowed(Type type)
            {
                if (type.IsArray)
                {
                    // Arrays are judged by their element type, so Byte[] passes because Byte is
                    // primitive.
                    return Is_Allowed(type.GetElementType());
                }
                // The generic test runs before the assembly test, so a generic type declared in
                // this assembly is refused unless it is in System.Collections.Generic. A generic
                // type from another namespace is refused before its arguments are checked.
                if (type.IsGenericType)
                {
                    if (type.Namespace != "System.Collections.Generic") return false;
                    foreach (Type argument in type.GetGenericArguments())
                    {
                        if (!Is_Allowed(argument)) return false;
                    }
                    return true;
                }
                if (type.Assembly == typeof(LogFile).Assembly) return true;
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal) || type == typeof(TimeSpan);
            }
        }

    }
}
