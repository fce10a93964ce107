/*
 * Runs the meter firmware update from one form over one shared serial port. A connection check
 * sends a framed identify command, reads a fixed-length reply and picks the page size, page delay
 * and acknowledgement mode for the model found. The update button then chains three steps, each
 * only if the previous one succeeded: identify, pick a file and send the update command with its
 * length, then erase and stream the file page by page. Every step appends time-stamped lines to
 * the log box, and the port left open by one step is reused or reopened by the next.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;


namespace SDM700_Firmware_Loader
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// One port object shared by every method. Identification leaves it open on success so the
        /// update steps can use it, and each step reopens it if it is closed.
        /// </summary>
        private static System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort();
        /// <summary>
        /// Speed value used whenever the port is configured before opening. Identification resets
        /// it to 57600 and raises it for one model.
        /// </summary>
        static uint mybaudrate = 57600;
        public int bootbaudrate = 57600;
        private string sdm_port;
        private string sdm_boot_port;
        public int byteswaiting;
        private bool update_command_sent = false;
        public string last_com_status = "";
        private byte[] ser_command_buffer = new byte[1024];
        private byte[] ser_buffer1 = new byte[6000];
        private byte[] ser_buffer2 = new byte[6000];
        public byte[] streamdata = new byte[1024];
        Stopwatch eventtimer = new Stopwatch();
        private int ser_buffer1_count = 0;
        private bool ser_packet_start = false;
        private bool ser_packet_end = false;

        string readdata;
        string filePath;

        /// <summary>
        /// Page size, page delay and acknowledgement mode start with these defaults and are
        /// overwritten by each successful identification, so programming uses the values of the
        /// last model found.
        /// </summary>
        int bytes_per_tranfer = 256; //length of data blocks to transfer
        int delay_between_pages_ms = 30; // time to delay between pages
        bool wait_for_acks = true; // flag to wait for acknowledgement from device that it received complete page

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each step runs only when the one before it succeeded. A failed identification or a
        /// cancelled file dialog stops here before anything is erased.
        /// </summary>
        private void bt_update_firmware_Click(object sender, EventArgs e)
        {

            if (Identify_Device() == 1)
            {
                if (Update_Firmware_SDM700('N', 'R'))
                {
                    Device_Program_SDM700();
                }
            }

        }

        private void bt_check_connection_Click(object sender, EventArgs e)
        {

            Identify_Device();
        }


        /// <summary>
        /// Identify the device and set the required parameters.
        /// </summary>
        public int Identify_Device()
        {
            // Clears the stored status and resets the speed value so each check starts from the
            // same default rather than a speed left by an earlier check.
            last_com_status = "";
            mybaudrate = 57600;

            if (Find_Serial_Port_and_Speed() == 1)
            {
                return 1;
            }

            return 0;
        }




        /// <summary>
        /// Test the selected serial port for a supported device and set the transfer parameters.
        /// </summary>
        private int Find_Serial_Port_and_Speed()
        {
            int status = 0;

            // The selection is null when no port has been picked, which leads to the error branch
            // at the end of this method.
            sdm_port = (string)cb_com_port.SelectedItem;
            tb_log.Text = "";
            if (sdm_port != null)
            {

                tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Testing " + sdm_port + "\r\n";
                // The name can only be changed while the port is closed, so a port left open by an
                // earlier check or update is closed first when another port has been selected
                // since, or when it runs at a raised speed.
                if ((sp.IsOpen == true) && ((sp.PortName != sdm_port) || (sp.BaudRate != mybaudrate)))
                {
                    sp.Close();
                }
                if (sp.IsOpen != true)
                {
                    sp.PortName = sdm_port;
                }
                try
                {
                    if (sp.IsOpen != true)
                    {
                        sp.BaudRate = (int)mybaudrate;
                        sp.ReadBufferSize = 32;
                        sp.Open();
                    }

                    // Discards stale input so that the byte count checked after the wait holds
                    // only the reply to this command.
                    sp.ReadExisting();

                    // send GID command
                    ser_command_buffer[0] = (byte)('G');
                    ser_command_buffer[1] = (byte)('I');
                    ser_command_buffer[2] = (byte)('D');
                    // Sent framed, so the three letters (71, 73, 68) go out as 2, 71, 73, 68, 3.
                    Encode_and_Send_Serial_Command(ser_command_buffer, 3);

                    Stopwatch detect_timer = new Stopwatch();
                    detect_timer.Reset();
                    detect_timer.Start();
                    // Fixed 200 ms wait, polled in 5 ms steps with DoEvents so the form keeps
                    // repainting while the reply arrives.
                    while (detect_timer.ElapsedMilliseconds < 200)
                    {
                        Thread.Sleep(5);
                        Application.DoEvents();
                    }

                    detect_timer.Reset();
                    detect_timer.Start();
                    // A valid reply is exactly 14 bytes: a 10-character name followed by 4 version
                    // bytes. Any other count is reported as no response (0) or an incorrect
                    // response and leaves the status at 0.
                    if (sp.BytesToRead == 14)
                    {
                        char[] device_name = new char[10];
                        string answer;
                        for (int i = 0; i < 10; i++)
                        {
                            device_name[i] = (char)sp.ReadByte();
                        }

                        sp.ReadByte(); // read away the version field
                        sp.ReadByte(); // read away the version field
                        sp.ReadByte(); // read away the version field
                        sp.ReadByte(); // read away the version field
                        answer = new string(device_name);


                        // Both name forms select the same settings: fixed pacing and no
                        // acknowledgements, so the programming loop relies only on its 80 ms delay
                        // between pages.
                        if ((answer == "PLEXSDM550") || (answer.StartsWith("SDM550")))
                        {
                            tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Found SDM550\r\n";
                            tb_log.Refresh();

                            status = 1;
                            bytes_per_tranfer = 256; //length of data blocks to transfer
                            delay_between_pages_ms = 80; // time to delay between pages
                            wait_for_acks = false; // flag to wait for acknowledgement from device that it received complete page

                            mybaudrate = 3000000;
                        }


                        // This model acknowledges every page, so no delay between pages is needed.
                        if (answer == "PLEXSDM700")
                        {
                            tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Found SDM700\r\n";
                            tb_log.Refresh();

                            status = 1;
                            bytes_per_tranfer = 256; //length of data blocks to transfer
                            delay_between_pages_ms = 0; // time to delay between pages
                            wait_for_acks = true; // flag to wait for acknowledgement from device that it received complete page
                        }


                        // A 14-byte reply whose name matches neither model ends up here with the
                        // status still 0.
                        if (status == 0) // no known device found
                        {
                            tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Unknown Device!\r\n";
                        }

                    }
                    else if (sp.BytesToRead == 0)
                    {

                        tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   No response received.\r\n";

                    }
                    else
                    {
                        tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Incorrect response received.\r\n";
                    }

                }

                catch (System.Exception excep)
                {

                    tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Unknown Error!\r\n";
                    // Logged, not rethrown, so a busy or unplugged port ends the check with status 0.
                    // The finally block then closes the port.
                    tb_log.Text += excep.Message + "\r\n";
                }
                finally
                {
                    if (sp != null)
                    {

                        // The port is closed only when no supported device was found. On success
                        // it stays open for the firmware update that follows.
                        if ((sp.IsOpen == true) && (status == 0))
                        {
                            Thread.Sleep(10); Application.DoEvents();
                            Thread.Sleep(10); Application.DoEvents();
                            Thread.Sleep(10); Application.DoEvents();
                            Close_Serial_Port();
                        }
                    }
                }

            }
            else
            {

                tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   ERROR: COM Port not selected!\r\n";
            }


            return status;
        }



        public int Close_Serial_Port()
        {

            try
            {
                if (sp != null)
                {


                    if (sp.IsOpen == true)
                    {

                        tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Closing " + sdm_port + ".\r\n";
                        // Pending input and output are discarded before closing so that leftover
                        // bytes do not carry into the next session.
                        sp.DiscardInBuffer();
                        sp.DiscardOutBuffer();
                        Thread.Sleep(10);
                        sp.Close();
                        sp.Dispose();
                    }
                }
            }
            catch (Exception)
            {
                // A failure while closing is only logged. The method returns 0 in every case, so
                // callers cannot tell whether the close succeeded.
                tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Error Closing " + sdm_port + ".\r\n";
            }

            return 0;

        }





        /// <summary>
        /// Frames a command as 2, then the payload, then 3. Payload bytes of 16 or less are escaped
        /// as 16 followed by the byte plus 16, so 2 and 3 never appear inside the payload. Example:
        /// payload byte 3 becomes 16, 19 and byte 16 becomes 16, 32. In the worst case every byte
        /// doubles, so the 1024-byte send buffer holds at most 511 payload bytes.
        /// </summary>
        private void Encode_and_Send_Serial_Command(byte[] command_buf, int bytes_count)
        {
            byte[] sendbuffer = new byte[1024];
            int sendbuffer_idx = 0;
            // Opens the port if needed, so callers may send without opening it first.
            if (sp.IsOpen == false) sp.Open();

            sendbuffer[0] = 2;
            sendbuffer_idx++;

            for (int i = 0; i < bytes_count; i++)
            {
                if (command_buf[i] <= 16) // we need to encode this byte
                {
                    sendbuffer[sendbuffer_idx] = 16;
                    sendbuffer_idx++;
                    sendbuffer[sendbuffer_idx] = (byte)(command_buf[i] + 16);
                    sendbuffer_idx++;
                }
                else
                {
                    sendbuffer[sendbuffer_idx] = command_buf[i];
                    sendbuffer_idx++;
                }
            }

            sendbuffer[sendbuffer_idx] = 3;
            sendbuffer_idx++;

            sp.Write(sendbuffer, 0, sendbuffer_idx);
        }


        public bool Update_Firmware_SDM700(char cmd1, char cmd2)
        {
            update_command_sent = false;



            // Returns false, and sends nothing, when the dialog is cancelled or the chosen path
            // does not exist, because the file check below then fails.
            OpenFileDialog OpenBin = new OpenFileDialog();
            OpenBin.DefaultExt = "bin";
            OpenBin.Filter = "Valralio Firmware(.bin)|*.bin";
            OpenBin.FilterIndex = 0;
            OpenBin.Title = "Select Valralio Device Firmware file:";
            OpenBin.RestoreDirectory = true;

            // Starts the dialog in a FIRMWARE folder beside the program when that folder exists,
            // and in the user's documents folder otherwise.
            if (Directory.Exists(OpenBin.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory + @"FIRMWARE"))
            {
                OpenBin.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory + @"FIRMWARE";
            }
            else
            {
                OpenBin.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            }



            OpenBin.ShowDialog();
            filePath = OpenBin.FileName;

            if (File.Exists(filePath))
            {
                //  The new Imagefile
                FileInfo f = new FileInfo(filePath);
                // The file size goes to the device inside the update command, before any data is
                // sent.
                long file_length = f.Length;


                update_command_sent = true;
                sdm_boot_port = sdm_port;

                // Drains pending input so the reply to the update command does not mix with
                // earlier bytes.
                readdata = sp.ReadExisting();


                Send_Command(file_length, cmd1, cmd2);


                
                // Gives the device time to act on the command before the port is closed.
                // Programming then reopens the port at the speed set for the model found.
                Thread.Sleep(200);
                Close_Serial_Port();

                Thread.Sleep(100);


            }

            return update_command_sent;
        }




        /// <summary>
        /// Send the firmware to the device.
        /// </summary>
        private void Device_Program_SDM700()
        {
            // Counters for the summary written in the finally block. total_chunks starts at 1 so
            // that a run ending before any page is sent, such as a failed erase, always reports
            // errors, since 0 acknowledgements never equals 1.
            long total_acks_received = 0;
            long delay_count = 0;
            int no_timeouts = 0;
            int total_chunks = 1;
            int chunks_sent = 0;
            BinaryReader b = null;
            try
            {

                sp.WriteTimeout = 2000;

                if (sp.IsOpen != true)
                {
                    // The speed raised for the model found applies from this reopen on.
                    sp.BaudRate = (int)mybaudrate;
                    sp.Open();
                }

                sp.ReadExisting();

                tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Sending ERASE command\r\n";

                // The erase request is one raw byte, sent without the framing used for commands.
                sp.Write("P");


                total_acks_received = 0;
                delay_count = 0;
                no_timeouts = 0;
                Thread.Sleep(2);


                Stopwatch ack_timeout = new Stopwatch();
                ack_timeout.Restart();

                tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Waiting for ERASE confirmation\r\n";


                //massive timeout for erase flash take a while
                while (sp.BytesToRead == 0)
                {
                    if (ack_timeout.ElapsedMilliseconds > 150000)
                    {
                        tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Timeout: confirmation not received\r\n";
                        break;
                        

                    }
                }

                if (sp.BytesToRead > 0)
                {
                    byte res = (byte)sp.ReadByte();
                    // Only an 'E' reply starts the transfer. Any other first byte ends the method
                    // with the error summary.
                    if (res == 'E')
                    {
                        tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Device ERASED!\r\n";

                        // Discards the rest of the erase reply so that the acknowledgement count
                        // starts from clean input.
                        sp.ReadExisting();

                        Thread.Sleep(10); //wait for the last LF from the flash erase




                        b = new BinaryReader(File.Open(filePath, FileMode.Open));
                        int length = (int)b.BaseStream.Length;
                        // The page count for progress and the final check always uses 256 bytes
                        // per page, a short last page counting as one. Example: a 65,536-byte file
                        // gives 256 pages, a 5,000-byte file 20.
                        total_chunks = (length + 255) / 256;
                        chunks_sent = 0;

                        tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   File length:" + b.BaseStream.Length.ToString() + " bytes\r\n";


                        while (b.BaseStream.Position < length)
                        {
                            byte[] newdata = b.ReadBytes(bytes_per_tranfer);


                            tb_log.AppendText(eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Sending page:" + (chunks_sent + 1).ToString() + " of " + total_chunks.ToString() + "\r\n");


                            // The acknowledgement timer is restarted again after the page delay,
                            // so the 100 ms ack window does not include that delay.
                            ack_timeout.Restart();
                            sp.Write(newdata, 0, newdata.Length);
                            Application.DoEvents();
                            if (delay_between_pages_ms > 0)
                            {
                                Thread.Sleep(delay_between_pages_ms); Application.DoEvents();
                            }

                            ack_timeout.Restart();

                            // With 128-byte transfers, a second block of the same size is read and
                            // sent before the page is counted, so each counted page carries 256
                            // bytes.
                            if (bytes_per_tranfer == 128)
                            {
                                newdata = b.ReadBytes(bytes_per_tranfer);
                                sp.Write(newdata, 0, newdata.Length);
                            }

                            chunks_sent++;


                            //wait for ack from device before we send the next page
                            if (wait_for_acks)
                            {
                                // Waits up to about 100 ms in 5 ms steps for any reply byte. A
                                // timeout is counted and logged, and the next page is then sent
                                // anyway.
                                while (sp.BytesToRead == 0)
                                {
                                    Thread.Sleep(5);
                                    Application.DoEvents();
                                    if (ack_timeout.ElapsedMilliseconds > 100) // did not receive response within 100ms
                                    {
                                        tb_log.AppendText(eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   TIMEOUT ERROR!\r\n");
                                        no_timeouts++;
                                        break;
                                    }
                                }

                                if (sp.BytesToRead > 0)
                                {
                                    // Any single byte counts as one acknowledgement, whatever its
                                    // value.
                                    sp.ReadByte();

                                    total_acks_received++;

                                    Thread.Sleep(10); Application.DoEvents();
                                }

                            }

                        }

                        // Acknowledgements that arrived after their page timed out are collected
                        // here. They count toward the total and are also reported as delays.
                        Thread.Sleep(200);


                        if (wait_for_acks)
                        {
                            delay_count = sp.ReadExisting().Length;
                            total_acks_received += delay_count;
                        }

                        // Without acknowledgements there is nothing to count, so the page count is
                        // taken as the total. The summary then reports success as long as the send
                        // completed.
                        if (!wait_for_acks)
                            total_acks_received = total_chunks;


                        
                        b.Close();
                    }
                }
                


            }
            catch (Exception Ex)
            {
                tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Error!\r\n";
               tb_log.Text += Ex.Message + "\r\n";
            }

            finally
            {
                if (b != null) b.Close();

                // Runs after an error too. Example: 256 pages all
                // acknowledged in the loop, with no timeouts and nothing collected late, give
                // "programmed correctly". The same total with late bytes gives the
                // delays-and-timeouts message, and a mismatched total reports errors.
                if (total_acks_received == total_chunks)
                {

                    if ((no_timeouts == 0) && (delay_count == 0))
                    {
                        tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Device programmed correctly.\r\n";
                    }
                    else
                    {
                        tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Device programmed with " + delay_count.ToString() + " delays and " + no_timeouts.ToString() + " timeouts.\r\n";
                    }

                }
                else
                {

                    tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   Errors in programming with " + delay_count.ToString() + " delays and " + no_timeouts.ToString() + " timeouts.\r\n";

                }
            }
        }



        /// <summary>
        /// Builds the 8-byte update command: the three letters, the file length as three big-endian
        /// bytes, then the two caller-supplied characters. Example: 200,000 bytes (0x030D40) gives
        /// 3, 13, 64, and framing escapes 3 and 13 to 16, 19 and 16, 29. Only lengths below
        /// 16,777,216 bytes fit exactly, because the top byte keeps bits 16 to 23 only.
        /// </summary>
        void  Send_Command(long FileLengthBytes, char cmd1, char cmd2)
        {


            ser_command_buffer[0] = (byte)('D');
            ser_command_buffer[1] = (byte)('F');
            ser_command_buffer[2] = (byte)('U');

            ser_command_buffer[3] = (byte)(FileLengthBytes >> 16);
            ser_command_buffer[4] = (byte)((FileLengthBytes >> 8) & 0xFF);
            ser_command_buffer[5] = (byte)(FileLengthBytes & 0xFF);
            ser_command_buffer[6] = (byte)cmd1;
            ser_command_buffer[7] = (byte)cmd2;
            



            Encode_and_Send_Serial_Command(ser_command_buffer, 8);

            tb_log.Text += eventtimer.Elapsed.ToString(@"mm\:ss\.ffff") + "   DFU Command sent\r\n";
            tb_log.Refresh();

        }



        private void cb_com_port_Click(object sender, EventArgs e)
        {
            // add all ports found on the PC to the combo box for selection in case we want special adapters
            cb_com_port.Items.Clear();
            // The list is rebuilt from the ports present each time the box is clicked, so adapters
            // plugged in after start-up appear.
            cb_com_port.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Sets the port defaults once, before any command can be sent. The stopwatch started
            // here provides the mm:ss.ffff times in every log line.
            sp.ReadBufferSize = 12000;
            sp.WriteTimeout = 2000;
            sp.RtsEnable = false;
            sp.BaudRate = (int)mybaudrate;
            eventtimer.Start();

        }

    }



}
