using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Valralio.SDM;
using Xunit;

namespace IxriTro.Tests
{
    public class UsbCommsTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID in "N" form gives each test instance its own temp folder, so data files
        /// from different tests never collide.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "usb" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Stays null until Start runs, hence the null-conditional call in Dispose.
        /// </summary>
        TestDevice device;
        /// <summary>
        /// Kept as a field because the USB_Comms calls take the progress bar by ref.
        /// </summary>
        ToolStripProgressBar bar;

        public UsbCommsTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            USB_Comms.Close_Serial_Port();
            device?.Dispose();
            USB_Comms.communications_port = "Auto COM PORT";
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Must run before any USB_Comms call, since those calls open whatever port
        /// communications_port names.
        /// </summary>
        void Start(string model, params string[] options)
        {
            device = new TestDevice(model, options);
            USB_Comms.communications_port = device.Port;
        }

        string DataFile(string name, byte[] data)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        [Fact]
        public void Finds_the_unit_and_its_model()
        {
            Start("SDM301");
            Assert.Equal(1, USB_Comms.Find_and_Identify_Device());
            Assert.Equal(301, USB_Comms.device_id);
        }

        [Fact]
        public void Configuration_written_to_the_unit_reads_back_the_same()
        {
            Start("SDM100");
            var config = new SDM_100_Config();
            ((Valralio_Device_Setting)config.Settings[1]).Set_Values(7200, 0, 9000, 100);
            // Packs the settings into the write buffer; length is the span between the start and
            // end addresses, and only that many bytes are compared later.
            config.Convert_Settings_To_Array(ref config.fram_buffer_config_write);
            int length = config.ADDR_SETTINGS_RANGE_END - config.ADDR_SETTINGS_RANGE_START;
            bar = new ToolStripProgressBar();

            Assert.Equal(1, USB_Comms.Find_and_Identify_Device());
            Assert.Equal(1, USB_Comms.newWrite_Device_Config(config.fram_buffer_config_write, config.ADDR_SETTINGS_RANGE_START, length, ref bar));
            // Closing and finding the unit again makes the read-back use a new connection, not one
            // left over from the write.
            USB_Comms.Close_Serial_Port();

            var back = new SDM_100_Config();
            Assert.Equal(1, USB_Comms.Find_and_Identify_Device());
            Assert.Equal(1, USB_Comms.newRead_Device_Config(ref back.fram_buffer_config_read, back.ADDR_SETTINGS_RANGE_START, (ushort)length, ref bar));
            Assert.Equal(config.fram_buffer_config_write.Take(length), back.fram_buffer_config_read.Take(length));
        }

        [Fact]
        public void Log_file_list_and_pages_come_from_the_unit()
        {
            byte[] first = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            byte[] second = Enumerable.Range(0, 512).Select(i => (byte)(i * 7)).ToArray();
            // Each --log value is "path,CAN type,RS232 type", as the assertions below bear out:
            // a.bin gives CAN 3 and RS232 0, b.bin gives CAN 0 and RS232 5.
            Start("SDM500GPS", "--log", DataFile("a.bin", first) + ",3,0", "--log", DataFile("b.bin", second) + ",0,5");
            // Seeded with "old" so the check on two names shows the list is replaced, not appended
            // to.
            var names = new List<string> { "old" };

            Assert.Equal(1, USB_Comms.Get_Log_File_List_From_Device(ref names));
            Assert.Equal(2, USB_Comms.files_count);
            Assert.Equal(new[] { "LOG001", "LOG002" }, names.Select(n => n.Substring(0, 6)));
            // Files sit on 512-byte slots: the 300-byte file spans 0 to 512 and the next starts at
            // 512, while file_length keeps the true 300.
            Assert.Equal(new uint[] { 0, 512 }, USB_Comms.file_start_addr.Take(2));
            Assert.Equal(new uint[] { 512, 1024 }, USB_Comms.file_end_addr.Take(2));
            Assert.Equal(new uint[] { 300, 512 }, USB_Comms.file_length.Take(2));
            Assert.Equal(new[] { 3, 0 }, USB_Comms.file_ecu_CAN_type.Take(2));
            Assert.Equal(5, USB_Comms.file_ecu_RS232_type[1]);

            // Page reads use the direct setup; the finally closes it even when the assertion
            // throws.
            USB_Comms.ftdi_direct_setup();
            byte[] raw = new byte[256];
            ushort chk = 0;
            try
            {
                // Reading at the second file's start plus 256 returns its bytes 256 to 511, and
                // chk is their byte sum masked to 16 bits.
                Assert.Equal(1, USB_Comms.Read_Log_Page_Direct(USB_Comms.file_start_addr[1] + 256, raw, ref chk));
            }
            finally { USB_Comms.ftdi_direct_close(); }
            Assert.Equal(second.Skip(256), raw);
            Assert.Equal(second.Skip(256).Sum(b => b) & 0xFFFF, chk);
        }

        [Fact]
        public void Engine_log_is_read_from_the_unit()
        {
            byte[] image = new byte[4096];
            image[0x3b0] = 0x70; image[0x3b1] = 0x17;           // max rpm 6000, little-endian
            image[0xFF4] = 0x39; image[0xFF5] = 0x30;           // odometer 12345
            Start("SDM300", "--engine-log", DataFile("engine.bin", image));
            var log = new Engine_Log();

            Assert.Equal(1, USB_Comms.Read_Engine_Log(ref log));
            // The raw image comes back unchanged; the parsed fields are filled only once
            // Process_Engine_Log_Raw runs.
            Assert.Equal(image, log.engine_log_raw);
            log.Process_Engine_Log_Raw();
            Assert.Equal(6000, log.engine_log_max_rpm);
        }

        [Fact]
        public void Performance_records_are_read_40_bytes_apart()
        {
            // Ten 40-byte records; for example j = 3 gives bytes 0x01 0x03, read as 259 and
            // divided by 100 to 2.59 s.
            byte[] records = new byte[400];
            for (int j = 0; j < 10; j++)
            {
                records[j * 40 + 0] = 0x01; records[j * 40 + 1] = (byte)j;            // 0-100 time (256 + j) / 100 s
                records[j * 40 + 6] = 0x09; records[j * 40 + 7] = 0x60;                // top speed 240.0
            }
            Start("SDM500GPS", "--perf", DataFile("perf.bin", records));
            var logs = new Performance_LOGS();

            Assert.Equal(1, USB_Comms.Read_Performance_Measurements(ref logs));
            Assert.Equal(10, logs.Data.Count);
            Assert.Equal(Enumerable.Range(0, 10).Select(j => (256 + j) / 100.0), logs.Data.Select(d => d.perf_0_100));
            Assert.All(logs.Data, d => Assert.Equal(240.0, d.perf_top_speed));
        }

        [Fact]
        public void CAN_messages_stream_until_cancelled()
        {
            string traffic = Path.Combine(dir, "can1.txt");
            // One line of bus traffic for channel 1: identifier followed by data bytes.
            File.WriteAllLines(traffic, new[] { "18FF010A 6A 01 02 03 04 05 06 07" });
            Start("SDM300", "--can1", traffic);
            // no control is made on this thread here: the worker would post its reports to it
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var finished = new ManualResetEvent(false);
            worker.DoWork += (s, e) => { USB_Comms.Start_CAN_msg_logging(ref worker, 1); finished.Set(); };
            // Cleared first because it is static and the wait below polls it for a finished line.
            USB_Comms.new_can_msg = "";

            worker.RunWorkerAsync();
            var watch = Stopwatch.StartNew();
            while (!USB_Comms.new_can_msg.Contains("\r\n") && watch.ElapsedMilliseconds < 5000) Thread.Sleep(20);
            // The logging loop returns on cancellation, which lets DoWork set finished.
            worker.CancelAsync();

            Assert.True(finished.WaitOne(5000));
            // Each line gets a minutes:seconds.milliseconds timestamp before the traffic text.
            Assert.Matches(@"^\d\d:\d\d\.\d{3}: 18FF010A 6A 01 02 03 04 05 06 07\r\n", USB_Comms.new_can_msg);
        }

        // What the firmware tab does: find the bootloader and ask for the file, then erase and program.
        bool Update_Firmware(BackgroundWorker worker)
        {
            // Cleared so each run's log holds only its own notes; returns false when the first
            // stage declines to go on, as with no file chosen.
            var notes = new TextBox();
            bar = new ToolStripProgressBar();
            USB_Comms.programming_log = "";
            if (!USB_Comms.Update_Firmware(ref notes, ref bar, device.Port)) return false;
            USB_Comms.Complete_Firmware_Update(worker);
            return true;
        }

        [Fact]
        public void Firmware_hex_file_is_programmed_line_by_line()
        {
            // 120 HEX records of 16 bytes each, at addresses 0x0000, 0x0010 and so on up to
            // 0x0770.
            string[] lines = Enumerable.Range(0, 120).Select(i => ":10" + (i * 16).ToString("X4") + "00" + new string('A', 32) + "FF").ToArray();
            string hex = Path.Combine(dir, "fw.hex"), received = Path.Combine(dir, "received.hex");
            File.WriteAllLines(hex, lines);
            Start("SDM500", "--hex-out", received);
            USB_Comms.boot_fast_mode = true;
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

            using (var dialogs = new Dialogs(hex))
            {
                Assert.True(Update_Firmware(worker));
                Assert.Equal(new[] { " Device Programmed successfully! " }, dialogs.Boxes);
            }
            Assert.Equal(lines, File.ReadAllLines(received));
        }

        [Fact]
        public void Firmware_run_whose_replies_stop_is_not_reported_as_programmed()
        {
            string[] lines = Enumerable.Range(0, 100).Select(i => ":10" + (i * 16).ToString("X4") + "00" + new string('A', 32) + "FF").ToArray();
            string hex = Path.Combine(dir, "fw.hex");
            File.WriteAllLines(hex, lines);
            Start("SDM500");
            USB_Comms.boot_fast_mode = true;
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            worker.ProgressChanged += (s, e) => device.Pause();      // the unit falls silent after the first line

            using (var dialogs = new Dialogs(hex))
            {
                Assert.True(Update_Firmware(worker));
                // The run itself completes, yet the stalled replies must end in the failure
                // message rather than success.
                Assert.Equal(new[] { " Device NOT programmed! " }, dialogs.Boxes);
            }
        }

        [Fact]
        public void Firmware_erase_that_gets_no_reply_ends_with_an_error()
        {
            string hex = Path.Combine(dir, "fw.hex");
            File.WriteAllLines(hex, new[] { ":00000001FF" });
            Start("SDM500");
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var notes = new TextBox();
            bar = new ToolStripProgressBar();

            using (var dialogs = new Dialogs(hex))
            {
                Assert.True(USB_Comms.Update_Firmware(ref notes, ref bar, device.Port));
                // Paused after the bootloader was found but before erase, so the erase request
                // gets no reply.
                device.Pause();
                USB_Comms.Complete_Firmware_Update(worker);                // waits out the erase timeout (150 s)
                Assert.Equal(new[] { "Valralio device not found" }, dialogs.Boxes);
            }
        }

        [Fact]
        public void Firmware_update_without_a_file_erases_nothing()
        {
            string received = Path.Combine(dir, "received.hex");
            File.WriteAllText(received, "old firmware\n");
            Start("SDM500", "--hex-out", received);
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

            // Dialogs with null means no file is picked, so the update stops before erasing.
            using (new Dialogs(null))
                Assert.False(Update_Firmware(worker));
            Assert.Contains("No firmware file chosen.", USB_Comms.programming_log);
            // The file is unchanged, showing nothing was erased or programmed.
            Assert.Equal("old firmware\n", File.ReadAllText(received));
        }
    }
}
