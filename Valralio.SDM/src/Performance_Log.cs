/*
 * Holds performance measurements decoded from a raw data block and saves or loads a whole set of
 * them as XML. Create_Measurements_from_raw copies 400 bytes after a three-byte prefix into a
 * private buffer, then splits them into ten 40-byte big-endian records, each becoming a
 * Performance_Log in Data, replacing what Data held before. SavePerformanceToFile and
 * LoadPerformanceFromFile let the user pick a file, run XmlSerializer over Performance_LOGS, which
 * writes Data but not the private buffer, and report errors through a message box and a status
 * code instead of throwing.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using FTD2XX_NET;
using System.Collections.Generic;



namespace Valralio.SDM
{
    [Serializable()]
    public class Performance_Log
    {
        /// <summary>
        /// The raw record stores the times in hundredths and the speeds in tenths; these fields
        /// hold the scaled values.
        /// </summary>
        public double perf_0_100 = 0;
        public double perf_0_200 = 0;
        public double perf_0_300 = 0;
        public double perf_100_200 = 0;
        public double perf_200_300 = 0;

        public double perf_18m = 0;
        public double perf_18m_speed = 0;
        public double perf_201m = 0;
        public double perf_201m_speed = 0;
        public double perf_402m = 0;
        public double perf_402m_speed = 0;
        public double perf_1km = 0;
        public double perf_1km_speed = 0;
        public double perf_1mi = 0;
        public double perf_1mi_speed = 0;
        public double perf_top_speed = 0;

        /// <summary>
        /// Seconds since the Unix epoch, kept raw; FromUnixTime turns it into a UTC DateTime when
        /// needed.
        /// </summary>
        public long epochtime = 0;

        public float latitude = 0.0f;
        public float longitude = 0.0f;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild records when loading.
        /// </summary>
        public Performance_Log()
        {
        }

        public System.DateTime FromUnixTime(long unixTime)
        {
            var epoch = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            return epoch.AddSeconds(unixTime);
        }

    }

    [Serializable()]
    public class Performance_LOGS
    {

        /// <summary>
        /// Only its first 400 bytes are written and read, and being private it is left out of the
        /// XML.
        /// </summary>
        private byte[] raw = new byte[0x8000];
        /// <summary>
        /// Public so XmlSerializer writes and reads it; each element is one decoded record.
        /// </summary>
        public List<Performance_Log> Data = new List<Performance_Log>();


        public Performance_LOGS()
        {
        }

        /// <summary>
        /// rawdata must hold at least 403 bytes, since bytes 3..402 are copied and the first three
        /// skipped.
        /// </summary>
        public void Create_Measurements_from_raw(byte[] rawdata)
        {
            for (int i = 0; i < 0x190; i++)
            {
                raw[i] = rawdata[i + 3];
            }

            // Clearing first means each call leaves exactly ten records instead of appending.
            Data.Clear();

            for (int j = 0; j < 10; j++)
            {
                byte[] val = new byte[4];

                // Records are 40 bytes apart, offsets +0 to +39, so the ten of them fill the 400
                // bytes copied.
                int base_addr = j * 40;
                Performance_Log data = new Performance_Log();
                // Two-byte fields are big-endian, unlike the engine log: bytes 0x01,0x2C give 300,
                // stored as 3.00; speeds divide by 10, so 0x07,0xD0 gives 200.0.
                data.perf_0_100 = (raw[base_addr + 0] * 256 + raw[base_addr + 1])/100.0;
                data.perf_0_200 = (raw[base_addr + 2] * 256 + raw[base_addr + 3]) / 100.0;
                data.perf_0_300 = (raw[base_addr + 4] * 256 + raw[base_addr + 5]) / 100.0;
                data.perf_top_speed = (raw[base_addr + 6] * 256 + raw[base_addr + 7]) / 10.0;

                data.perf_18m = (raw[base_addr + 8] * 256 + raw[base_addr + 9]) / 100.0;
                data.perf_18m_speed = (raw[base_addr + 10] * 256 + raw[base_addr + 11]) / 10.0;
                data.perf_201m = (raw[base_addr + 12] * 256 + raw[base_addr + 13]) / 100.0;
                data.perf_201m_speed = (raw[base_addr + 14] * 256 + raw[base_addr + 15]) / 10.0;
                data.perf_402m = (raw[base_addr + 16] * 256 + raw[base_addr + 17]) / 100.0;
                data.perf_402m_speed = (raw[base_addr + 18] * 256 + raw[base_addr + 19]) / 10.0;
                data.perf_1km = (raw[base_addr + 20] * 256 + raw[base_addr + 21]) / 100.0;
                data.perf_1km_speed = (raw[base_addr + 22] * 256 + raw[base_addr + 23]) / 10.0;
                data.perf_1mi = (raw[base_addr + 24] * 256 + raw[base_addr + 25]) / 100.0;
                data.perf_1mi_speed = (raw[base_addr + 26] * 256 + raw[base_addr + 27]) / 10.0;

                // Big-endian 32-bit seconds; the uint cast keeps the value non-negative before it
                // widens to long.
                data.epochtime = (uint)(raw[base_addr + 28] * 0x1000000 + raw[base_addr + 29] * 0x10000 + raw[base_addr + 30] * 0x100 + raw[base_addr + 31]);

                // The bytes are reversed into val because BitConverter.ToSingle reads in the
                // machine's byte order, so on a little-endian machine the big-endian bytes 32..35
                // decode correctly.
                val[0] = raw[base_addr + 35];
                val[1] = raw[base_addr + 34];
                val[2] = raw[base_addr + 33];
                val[3] = raw[base_addr + 32];
                data.latitude = BitConverter.ToSingle(val, 0);
                val[0] = raw[base_addr + 39];
                val[1] = raw[base_addr + 38];
                val[2] = raw[base_addr + 37];
                val[3] = raw[base_addr + 36];
                data.longitude = BitConverter.ToSingle(val, 0);

                Data.Add(data);
            }
        }


        /// <summary>
        /// Returns 1 once the file is written, 0 on cancel or on an error shown in a message box;
        /// the ref argument is only read.
        /// </summary>
        public static int SavePerformanceToFile(ref Performance_LOGS myperformance)
       {
           int result = 0;

           SaveFileDialog saveFormDialog = new SaveFileDialog();
           saveFormDialog.FileName = "myperformance";
           saveFormDialog.DefaultExt = "txt";
           saveFormDialog.Filter = "Valralio SDM Performance(.txt)|*.txt";
           saveFormDialog.FilterIndex = 0;
           saveFormDialog.RestoreDirectory = true;

           DialogResult dr = saveFormDialog.ShowDialog();
           if (dr == DialogResult.OK)
           {
               try
               {
                   // FileMode.Create replaces an existing file of the chosen name.
                   using (Stream stream = File.Open(saveFormDialog.FileName, FileMode.Create))
                   {
                       XmlSerializer serializer = new XmlSerializer(typeof(Performance_LOGS));
                       serializer.Serialize(stream, myperformance);
                       stream.Close();
                   }
                   result = 1;
               }
               catch (Exception ex)
               {
                   MessageBox.Show(ex.Message);
               }
               
           }
           return result;

       }

       /// <summary>
       /// Returns 1 with myperformance replaced by the loaded object, 2 on cancel, 0 after an error
       /// shown in a message box; the assignment happens only once Deserialize returns, so on
       /// failure the caller keeps its previous object.
       /// </summary>
       public static int LoadPerformanceFromFile(ref Performance_LOGS myperformance)
       {
           int result = 0;

           String file_path;
           
           OpenFileDialog myOpenFileDialog = new OpenFileDialog();

           try
           {
               myOpenFileDialog.DefaultExt = "txt";
               myOpenFileDialog.Filter = "Valralio SDM Performance(.txt)|*.txt";
               myOpenFileDialog.FilterIndex = 0;
               myOpenFileDialog.RestoreDirectory = true;

               // The dialog starts in a Performance Logs folder under the application's startup
               // path.
               String path = Application.StartupPath;
               path += "\\Performance Logs";
               myOpenFileDialog.InitialDirectory = path;
               myOpenFileDialog.Title = "Select SDM Performance File to open";

              

               DialogResult openResult = myOpenFileDialog.ShowDialog();
               if (openResult == DialogResult.OK)
               {
                   file_path = myOpenFileDialog.FileName;
                   

                       Stream stream = File.Open(file_path, FileMode.Open);
                       XmlReaderSettings settings = new XmlReaderSettings();
                       // A document with a DTD makes the reader throw, and with no resolver
                       // nothing external is fetched; such errors land in the catch below.
                       settings.DtdProcessing = DtdProcessing.Prohibit;
                       settings.XmlResolver = null;
                       // The reader closes the file when it is disposed, also when Deserialize throws.
                       settings.CloseInput = true;
                       XmlSerializer serializer = new XmlSerializer(typeof(Performance_LOGS));
                       using (XmlReader reader = XmlReader.Create(stream, settings))
                       {
                           myperformance = (Performance_LOGS)serializer.Deserialize(reader);
                       }
                       stream.Close();
                       result = 1;                  
               }
               else
               {
                   result = 2;                   
               }
           }
           catch (Exception exc)
           {
               MessageBox.Show(exc.Message, "Error Message",
               MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
               result = 0;
           }
           

           return result;
       }




   
    }







}
