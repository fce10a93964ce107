/*
 * Talks to a device over serial ports through one shared static SerialPort.
 * Find_and_Identify_Device probes ports at two baud rates with a framed identify command and
 * leaves sp open on success. Most command methods then drain stale input, send one frame through
 * Encode_and_Send_Serial_Command, poll BytesToRead for a short reply and call Close_Serial_Port. A
 * firmware update runs Update_Firmware, which finds a bootloader and picks a hex file, and then
 * Complete_Firmware_Update, which erases and streams the file. Log pages use a separate FTDI link
 * that ftdi_direct_setup must open first. All state and buffers are static and shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using FTD2XX_NET;

namespace Valralio.SDM
{
    public static class USB_Comms 
    {
        /// <summary>
        /// Shared port for the identify, command, configuration, logging and boot-probe methods.
        /// The probes set its name, speed and DTR and open it, and Close_Serial_Port closes and
        /// disposes it. Device_Program uses its own port instead.
        /// </summary>
        static private SerialPort sp = new SerialPort();
        /// <summary>
        /// Name of the port whose device answered the identify command. It is reset to null at the
        /// start of each probe and also serves as the signal that stops the port loop.
        /// </summary>
        static private string sdm_port = null;
        /// <summary>
        /// Port on which a bootloader answered 'Q'. Device_Program opens a new SerialPort on this
        /// name, so it has to be set by Open_Serial_Boot_Port first.
        /// </summary>
        static private string sdm_boot_port = null;
        static private string boot_port = null;
        
        /// <summary>
        /// Raw command bytes before framing. Its 32 bytes cover the longest command built here, the
        /// 23-byte configuration write line.
        /// </summary>
        static private byte[] ser_command_buffer = new byte[32];
        /// <summary>
        /// Receive buffer for replies. Its 6000 bytes match the ReadBufferSize given to the port,
        /// and the bulk read loops stop at 6000.
        /// </summary>
        static private byte[] ser_buffer1 = new byte[6000];
        /// <summary>
        /// Holds the single 'Q' byte written to probe for a bootloader.
        /// </summary>
        static private byte[] ser_buffer2 = new byte[6000];
        /// <summary>
        /// Takes what ReadExisting drains just before a command is sent, so that old bytes are not
        /// read as part of the reply.
        /// </summary>
        static private string readdata;
        /// <summary>
        /// Drain target for the boot port, used the same way readdata is used on the normal command
        /// path.
        /// </summary>
        static private string datareceived1;
        
        /// <summary>
        /// Write index into ser_buffer1, reset to 0 before each reply or record is collected.
        /// </summary>
        static private int ser_buffer1_count = 0;

        static private bool ser_packet_start = false;
        static private bool ser_packet_end = false;

        /// <summary>
        /// Path of the .txt file that sits beside the chosen .hex file. Update_Firmware builds it
        /// and Open_Release_Notes reads it.
        /// </summary>
        static private string firmware_release_notes_filename;
        /// <summary>
        /// Hex file picked in the dialog. It stays empty until a file is chosen.
        /// </summary>
        static private string filePath = "";
        
        /// <summary>
        /// Line count of the hex file. It sets the progress bar maximum and serves as the divisor
        /// for programming progress.
        /// </summary>
        static public long FileLines = 0;
        /// <summary>
        /// Count of hex lines written to the bootloader. It is reset at the start of Device_Program
        /// and compared with FileLines at the end.
        /// </summary>
        static public long LinesOk = 0;
        static private bool encrypted_on = true;

        /// <summary>
        /// Set when the bootloader answered and a hex file was picked. Device_Erase does nothing
        /// but warn without it, and Device_Program clears it whatever the result.
        /// </summary>
        static public bool device_found = false;
        static private bool firmware_loaded = false;
        /// <summary>
        /// Set only when the erase reply is 'E'. Both Complete_Firmware_Update and Device_Program
        /// check it before any line is sent.
        /// </summary>
        static private bool device_erased = false;
        static private bool device_programmed = false;
        /// <summary>
        /// Text log of the boot path. Lines are appended with CRLF and this class never clears it.
        /// </summary>
        static public string programming_log = "";
        /// <summary>
        /// Either a port name or the literal "Auto COM PORT". The literal makes both probes try
        /// every port name the system reports.
        /// </summary>
        static public string communications_port = "Auto COM PORT";
        static public bool transfer_cancelled = false;
        

        /// <summary>
        /// Baud rate for the identify probe and for the FTDI setup. Find_and_Identify_Device
        /// overwrites it with 3,000,000 and then 2,000,000, so it holds the last rate tried:
        /// 3,000,000 after an early success and 2,000,000 otherwise.
        /// </summary>
        static uint mybaudrate = 2000000;
        /// <summary>
        /// Speed of the bootloader link, kept separate from mybaudrate. Open_Serial_Boot_Port and
        /// Device_Program both use it.
        /// </summary>
        static public int bootbaudrate = 115200;
        /// <summary>
        /// Picks the erase command letter: 'U' when true and 'E' otherwise.
        /// </summary>
        static public bool boot_program_unencrypted;
        /// <summary>
        /// Picks how Device_Program streams lines. When true, lines are paced 2 ms apart and the
        /// replies are counted in bulk. When false, the code waits for an 'O' after each line.
        /// </summary>
        static public bool boot_fast_mode;
        /// <summary>
        /// Rolling text of the logged messages, one per CRLF-ended line. The oldest line is dropped
        /// once the text passes 8000 characters.
        /// </summary>
        static public string new_can_msg = "";
        static public Int32 com_msg_cnt = 0;
        /// <summary>
        /// Messages since the last rate sample. It goes back to 0 at 100.
        /// </summary>
        static public Int32 com_msg_cnt_freq = 0;
        
        /// <summary>
        /// Times each batch of 100 messages and is restarted after every batch. Being static, it is
        /// not reset when a new logging session starts.
        /// </summary>
        static Stopwatch message_freq_timer = new Stopwatch();
        /// <summary>
        /// Set to 10000 divided by the milliseconds the last 100 messages took. For example, 100
        /// messages in 50 ms give 200. It is left unchanged when the batch took 0 ms.
        /// </summary>
        static public long freq;
        /// <summary>
        /// Driver handle for the direct link. ftdi_direct_setup opens it, Read_Log_Page_Direct
        /// reads through it and ftdi_direct_close closes it.
        /// </summary>
        static public FTDI myFtdiDevice = new FTDI();
        /// <summary>
        /// Status of the last FTDI call. Both the setup steps and the page read overwrite it.
        /// </summary>
        static public FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

        /// <summary>
        /// Number of valid entries in the file_ arrays below. Each array has 200 slots, the largest
        /// count Get_Log_File_List_From_Device accepts, and slot i describes the log at position i
        /// of the last list read.
        /// </summary>
        static public int files_count = 0;
        static public uint[] file_start_addr = new uint[200];
        static public uint[] file_end_addr = new uint[200];
        static public uint[] file_epoch = new uint[200];
        static public int[] file_ecu_CAN_type = new int[200];
        static public int[] file_ecu_RS232_type = new int[200];
        static public uint[] file_length = new uint[200];
        static public string[] file_names = new string[200];
        /// <summary>
        /// Second byte of the bootloader's 'Q' reply, logged as (value - 100) / 10. For example,
        /// 112 prints as 1.2. A reply of 'Q' alone leaves it at 0.
        /// </summary>
        static private byte bootloader_version = 0;
        /// <summary>
        /// Set by the identify probe from the reply's type text. 0 means the type was not
        /// recognised, and 10500 marks the six-byte reply form.
        /// </summary>
        static public int device_id = 0;
        static public string device_type = "UNDEFINED";
        /// <summary>
        /// Firmware and configuration versions from the identify reply. They are set only for a
        /// recognised type and zeroed for an unknown one.
        /// </summary>
        static public int device_firmware_version = 0;
        static public int configuration_firmware_version = 0;
        /// <summary>
        /// Reads length bytes of configuration from startaddress, 16 bytes per request, into
        /// raw_data. It uses sp as it stands and never opens or closes it, so the device must
        /// already be identified. Each request is the 3-byte header and a big-endian 16-bit
        /// address. Replies come back as 23-byte records: the header, the address, 16 data bytes
        /// and 2 further bytes that are not read. Returns 1 only when the number of matching
        /// records equals length / 16. A length that is not a multiple of 16 leaves the tail
        /// unrequested.
        /// </summary>
        static public int newRead_Device_Config(ref byte[] raw_data, UInt16 startaddress, UInt16 length, ref ToolStripProgressBar mybar)
        {
            int ret_val = 0;
            int lines_read = 0;
            UInt16 current_address;
            mybar.Value = 0;
            mybar.Minimum = 0;
            // One progress step per 16-byte line. For example, a length of 4096 gives a maximum of
            // 256.
            mybar.Maximum = length / 16;
            // Drops anything already waiting, so that only records answering these requests get
            // parsed.
            readdata = sp.ReadExisting();
            for (int f = 0; f < (length / 16); f++)
            {
                // Address of line f, kept to 16 bits. startaddress 0x0100 and f = 2 give 0x0120,
                // which is sent as 0x01 and then 0x20.
                current_address = (UInt16)(startaddress + f * 16);
                ser_command_buffer[0] = 0x52;
                ser_command_buffer[1] = 0x43;
                ser_command_buffer[2] = 0x4C;
                ser_command_buffer[3] = (byte)(current_address >> 8);
                ser_command_buffer[4] = (byte)(current_address & 0xff);
                Encode_and_Send_Serial_Command(ser_command_buffer, 5);
                Stopwatch mywatch = new Stopwatch();
                mywatch.Reset();
                mywatch.Start();
                // Busy-waits at least 1 ms after each request on the calling thread, which pauses
                // the UI if this is the UI thread.
                while (mywatch.ElapsedMilliseconds < 1)
                {
                }
                mywatch.Reset();
                mywatch.Start();
                // Mid-loop collection starts only once 2944 bytes are waiting, which is 128 whole
                // records of 23 bytes. Smaller backlogs wait for a later pass or for the final
                // drain below.
                if (sp.BytesToRead >= 2944)
                {
                    // Records are taken in fixed 23-byte steps with no search for the header.
                    // Every read has to start at a record boundary for the header check to match.
                    while (sp.BytesToRead >= 23)
                    {
                        ser_buffer1_count = 0;
                        for (int i = 0; i < 23; i++)
                        {
                            ser_buffer1[ser_buffer1_count++] = (byte)sp.ReadByte();
                        }
                        // A record with the wrong header is consumed and ignored. It does not
                        // count towards lines_read.
                        if (ser_buffer1[0] == 0x52 && ser_buffer1[1] == 0x43 && ser_buffer1[2] == 0x4C)
                        {
                            lines_read++;
                            for (int i = 0; i < 16; i++)
                            {
                                // Destination index comes from the record's own address, not from
                                // the loop counter. For example, address 0x0120 and i = 3 give 288
                                // + 3 = 291. raw_data is therefore indexed by device address, and
                                // bytes beyond its end are dropped.
                                int index = ser_buffer1[3] * 256 + ser_buffer1[4] + i;
                                if (index < raw_data.Length)
                                {
                                    raw_data[index] = ser_buffer1[i + 5];
                                }
                            }

                        }
                    }
                }
                mybar.Value = f;
                mybar.Invalidate();
            }
            // After the last request, a 100 ms busy-wait lets the remaining replies arrive. Every
            // whole record still waiting is then parsed the same way as above.
            Stopwatch mywatch1 = new Stopwatch();
            mywatch1.Reset();
            mywatch1.Start();
            while (mywatch1.ElapsedMilliseconds < 100)
            {
            }
            mywatch1.Reset();
            mywatch1.Start();
            while (sp.BytesToRead >= 23)
            {
                ser_buffer1_count = 0;
                for (int i = 0; i < 23; i++)
                {
                    ser_buffer1[ser_buffer1_count++] = (byte)sp.ReadByte();
                }
                if (ser_buffer1[0] == 0x52 && ser_buffer1[1] == 0x43 && ser_buffer1[2] == 0x4C)
                {
                    lines_read++;
                    for (int i = 0; i < 16; i++)
                    {
                        int index = ser_buffer1[3] * 256 + ser_buffer1[4] + i;
                        if (index < raw_data.Length)
                        {
                            raw_data[index] = ser_buffer1[i + 5];
                        }
                    }

                }
            }
            // Compares the count of header-matching records with the number of lines requested.
            // For example, 4096 bytes need exactly 256.
            if (lines_read == (length / 16))
            {
                ret_val = 1;
            }
            return ret_val;
        }
        /// <summary>
        /// Writes length bytes from raw_data to the device, starting at startaddress, in 16-byte
        /// lines over sp as it stands. raw_data is indexed from startaddress just like the device
        /// address, so it must hold at least startaddress + length bytes or an
        /// IndexOutOfRangeException is thrown. Each line is a 23-byte command: header, big-endian
        /// address, 16 data bytes and a 16-bit sum. Returns 1 when the byte count waiting
        /// afterwards equals the number of lines.
        /// </summary>
        static public int newWrite_Device_Config(byte[] raw_data, int startaddress, int length, ref ToolStripProgressBar mybar)
        {
            int ret_val = 0;
            int lines_sent = 0;
            mybar.Value = 0;
            mybar.Minimum = 0;
            mybar.Maximum = length / 16;
            Stopwatch mywatch = new Stopwatch();
            readdata = sp.ReadExisting();
            for (int f = 0; f < (length / 16); f++)
            {
                UInt16 current_address = (UInt16)(startaddress + f * 16);
                // The sum covers the two address bytes and the 16 data bytes in 16 bits and is
                // sent big-endian. For example, address 0x0120 with sixteen 0xFF bytes gives 1 +
                // 32 + 16 × 255 = 4113 = 0x1011. The largest possible sum is 510 + 4080 = 4590, so
                // it never wraps.
                UInt16 chksum = (UInt16)((byte)(current_address >> 8) + (byte)(current_address & 0xff));
                chksum += raw_data[startaddress + f * 16];
                chksum += raw_data[startaddress + f * 16 + 1];
                chksum += raw_data[startaddress + f * 16 + 2];
                chksum += raw_data[startaddress + f * 16 + 3];
                chksum += raw_data[startaddress + f * 16 + 4];
                chksum += raw_data[startaddress + f * 16 + 5];
                chksum += raw_data[startaddress + f * 16 + 6];
                chksum += raw_data[startaddress + f * 16 + 7];
                chksum += raw_data[startaddress + f * 16 + 8];
                chksum += raw_data[startaddress + f * 16 + 9];
                chksum += raw_data[startaddress + f * 16 + 10];
                chksum += raw_data[startaddress + f * 16 + 11];
                chksum += raw_data[startaddress + f * 16 + 12];
                chksum += raw_data[startaddress + f * 16 + 13];
                chksum += raw_data[startaddress + f * 16 + 14];
                chksum += raw_data[startaddress + f * 16 + 15];
                ser_command_buffer[0] = 0x57;
                ser_command_buffer[1] = 0x43;
                ser_command_buffer[2] = 0x4C;
                ser_command_buffer[3] = (byte)(current_address >> 8);
                ser_command_buffer[4] = (byte)(current_address & 0xff);
                ser_command_buffer[5] = raw_data[startaddress + f * 16];
                ser_command_buffer[6] = raw_data[startaddress + f * 16 + 1];
                ser_command_buffer[7] = raw_data[startaddress + f * 16 + 2];
                ser_command_buffer[8] = raw_data[startaddress + f * 16 + 3];
                ser_command_buffer[9] = raw_data[startaddress + f * 16 + 4];
                ser_command_buffer[10] = raw_data[startaddress + f * 16 + 5];
                ser_command_buffer[11] = raw_data[startaddress + f * 16 + 6];
                ser_command_buffer[12] = raw_data[startaddress + f * 16 + 7];
                ser_command_buffer[13] = raw_data[startaddress + f * 16 + 8];
                ser_command_buffer[14] = raw_data[startaddress + f * 16 + 9];
                ser_command_buffer[15] = raw_data[startaddress + f * 16 + 10];
                ser_command_buffer[16] = raw_data[startaddress + f * 16 + 11];
                ser_command_buffer[17] = raw_data[startaddress + f * 16 + 12];
                ser_command_buffer[18] = raw_data[startaddress + f * 16 + 13];
                ser_command_buffer[19] = raw_data[startaddress + f * 16 + 14];
                ser_command_buffer[20] = raw_data[startaddress + f * 16 + 15];
                ser_command_buffer[21] = (byte)(chksum >> 8);
                ser_command_buffer[22] = (byte)(chksum & 0xff);
                Encode_and_Send_Serial_Command(ser_command_buffer, 23);
                // Progress is updated once the line has been sent, so the bar reaches the last
                // line minus one.
                mybar.Value = f;
                mybar.Invalidate();
                mywatch.Reset();
                mywatch.Start();
                // Busy-waits at least 1 ms between lines on the calling thread.
                while (mywatch.ElapsedMilliseconds < 1)
                {
                }
            }
            mywatch.Reset();
            mywatch.Start();
            while (mywatch.ElapsedMilliseconds < 100)
            {
            }
            // After 100 ms, the count of bytes waiting is taken as the number of acknowledged
            // lines. Success needs exactly one byte per line and nothing else buffered, and these
            // bytes are left unread.
            lines_sent = sp.BytesToRead;
            if (lines_sent == ((length) / 16))
            {
                ret_val = 1;
            }
            else
            {
                ret_val = 0;
            }
            return ret_val;
        }
        /// <summary>
        /// Identifies the device, sends a 3-byte reload command and returns 1 if any reply byte
        /// arrives. The byte's value is not checked. The port is closed on every path, including
        /// when no device was found.
        /// </summary>
        static public int newReload_Display_Settings()
        {
            int return_value = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = 0x52;
                ser_command_buffer[1] = 0x44;
                ser_command_buffer[2] = 0x53;
                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                Stopwatch mywatch = new Stopwatch();
                mywatch.Start();
                // The loop runs until a byte has arrived or 30 ms have passed, so with no reply
                // it gives up after 30 ms.
                while (sp.BytesToRead < 1 && mywatch.ElapsedMilliseconds < 30)
                {
                }
                if (sp.BytesToRead > 0)
                {
                    int answer = sp.ReadByte();
                    return_value = 1;
                }



            }
            Close_Serial_Port();
            return return_value;
        }
        /// <summary>
        /// Sends "RCS" and works the same way as newReload_Display_Settings, including the wait of
        /// at most 30 ms for the reply.
        /// </summary>
        static public int newReload_Configuration_Settings()
        {
            int return_value = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = 0x52;
                ser_command_buffer[1] = 0x43;
                ser_command_buffer[2] = 0x53;
                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                Stopwatch mywatch = new Stopwatch();
                mywatch.Start();
                while (sp.BytesToRead < 1 && mywatch.ElapsedMilliseconds < 30)
                {
                }
                if (sp.BytesToRead > 0)
                {
                    int answer = sp.ReadByte();
                    return_value = 1;
                }
                
          

            }
            Close_Serial_Port();
            return return_value;
        }
        

        /// <summary>
        /// Probes at 3,000,000 baud first and then at 2,000,000. Returns 1 with sp left open on the
        /// found port and mybaudrate at the rate that worked, and 0 otherwise. Each attempt walks
        /// the full port list, so an unplugged device costs two complete scans.
        /// </summary>
        static public int Find_and_Identify_Device()
        {
            mybaudrate = 3000000;
            if (Find_Serial_Port_and_Speed() == 1)
            {
                return 1;
            }
            else
            {
                // trying with 2Mbauds
                mybaudrate = 2000000;
                if (Find_Serial_Port_and_Speed() == 1)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Tries each candidate port in turn. For each one it sets the port up, opens it, drains
        /// it, sends the identify command, waits 50 ms and classifies the reply by its exact byte
        /// count. A 14-byte reply is a 10-character type followed by the firmware and configuration
        /// versions as big-endian 16-bit words. A 6-byte reply is accepted as the older form. The
        /// first recognised port is recorded and the loop stops with sp still open. Any other
        /// outcome closes the port before the next try.
        /// </summary>
        static private int Find_Serial_Port_and_Speed()
        {
            {
                int ret = 0;
                // Cleared first, so the test that follows always passes and every call probes from
                // scratch instead of reusing a known port.
                sdm_port = null;
                if (sdm_port == null)
                {
                    List<String> serial_port_list = new List<string>();
                    // A manual selection probes only that one port. "Auto COM PORT" probes every
                    // name the system reports, in the order it reports them.
                    if (!communications_port.Equals("Auto COM PORT"))
                    {
                        serial_port_list.Add(communications_port);
                    }
                    else
                    {
                        string[] strComPortNames = SerialPort.GetPortNames();
                        foreach (string mycom in strComPortNames)
                        {
                            serial_port_list.Add(mycom);
                        }
                    }
                    foreach (string com_port_number in serial_port_list)
                    {
                        if (sdm_port == null)
                        {
                            try
                            {
                                // Setting serial port
                                // -------------------
                                sp.PortName = com_port_number;
                                sp.ReadBufferSize = 6000;
                                sp.DtrEnable = true; // Enable resetting of the device when com port opens
                                sp.BaudRate = (int)mybaudrate;
                            }
                            catch (Exception e)
                            {
                                // An error while setting the port up is shown in a dialog but does
                                // not skip the port. The open and identify attempt below still
                                // runs and, if it throws, lands in the silent catch.
                                MessageBox.Show(e.Message, "Failed testing com port!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            try
                            {
                                if (sp.IsOpen == false)
                                {
                                    sp.Open();
                                }
                                // Reading previous data before sending command
                                sp.ReadExisting();
                                // Sending command for status
                                ser_command_buffer[0] = (byte)'G';
                                ser_command_buffer[1] = (byte)'I';
                                ser_command_buffer[2] = (byte)'D';
                                // The probe runs the same way at both baud rates. A device
                                // listening at the other rate sees garbage and, as expected here,
                                // stays silent.
                                Encode_and_Send_Serial_Command(ser_command_buffer, 3);

                                // Waiting for device to come online
                                Stopwatch mywatch = new Stopwatch();
                                mywatch.Reset();
                                mywatch.Start();
                                // Fixed 50 ms busy-wait with no early exit. A reply that arrives
                                // later is not counted for this port.
                                while (mywatch.ElapsedMilliseconds < 50)
                                {
                                }

                                // Start stopwatch
                                mywatch.Reset();
                                mywatch.Start();
                                // Reading serial replies
                                if (sp.BytesToRead == 14)
                                {
                                    char[] device_type_char = new char[10];
                                    for (int i = 0; i < 10; i++)
                                    {
                                        device_type_char[i] = (char)sp.ReadByte();
                                    }
                                    // Big-endian word made of two reads, high byte first. For
                                    // example, 0x01 then 0x2C gives 300.
                                    UInt16 device_firmware_version_uint16 = (UInt16)(sp.ReadByte() * 256 + sp.ReadByte());
                                    UInt16 configuration_firmware_version_uint16 = (UInt16)(sp.ReadByte() * 256 + sp.ReadByte());
                                    // The 10 bytes are taken as characters one to one. A type not
                                    // listed falls to default, which zeroes the id and versions so
                                    // the port is rejected.
                                    switch (new string(device_type_char, 0, 10))
                                    {
                                        case "PLEXSDM502":
                                            device_type = "SDM500PRO";
                                            device_id = Valralio_Config.DEVICE_TYPE_SDM500PRO;
                                            break;
                                        case "PLEXSDM501":
                                            device_type = "SDM500GPS";
                                            device_id = Valralio_Config.DEVICE_TYPE_SDM500GPS;
                                            break;
                                        case "PLEXSDM500":
                                            device_type = "SDM500";
                                            device_id = Valralio_Config.DEVICE_TYPE_SDM500;
                                            break;
                                        case "PLEXSDM301":
                                            device_type = "SDM300 + IO";
                                            device_id = Valralio_Config.DEVICE_TYPE_SDM301;
                                            break;
                                        case "PLEXSDM300":
                                            device_type = "SDM300";
                                            device_id = Valralio_Config.DEVICE_TYPE_SDM300;
                                            break;
                                        case "PLEXSDM102":
                                            device_type = "SDM102";
                                            device_id = Valralio_Config.DEVICE_TYPE_SDM102;
                                            break;
                                        case "PLEXSDM100":
                                            device_type = "SDM100";
                                            device_id = Valralio_Config.DEVICE_TYPE_SDM100;
                                            break;
                                        case "PLEXSDM700":
                                            device_type = "SDM700";
                                            device_id = Valralio_Config.DEVICE_TYPE_SDM700;
                                            break;
                                        case "PLEXVMU900":
                                            device_type = "VMU900";
                                            device_id = Valralio_Config.DEVICE_TYPE_VMU900;
                                            break;
                                        default:
                                            device_id = 0;
                                            device_firmware_version = 0;
                                            configuration_firmware_version = 0;
                                            break;
                                    }
                                    if (device_id != 0)
                                    {
                                        // Versions are stored only for a recognised type, so a
                                        // failed probe leaves them at 0 or at the previous
                                        // device's values.
                                        device_firmware_version = device_firmware_version_uint16;
                                        configuration_firmware_version = configuration_firmware_version_uint16;
                                        sdm_port = com_port_number; // Set the port name as the SDM-500 device has been found 
                                        ret = 1;
                                    }
                                }
                                else if (sp.BytesToRead == 6)
                                {
                                    // The six bytes are consumed but not checked. Any six-byte
                                    // reply is taken as the older device form.
                                    char[] device_type_char = new char[6];
                                    for (int i = 0; i < 6; i++)
                                    {
                                        device_type_char[i] = (char)sp.ReadByte();
                                    }

                                    device_type = "OLD SDM500";
                                    device_id = 10500;
                                    sdm_port = com_port_number; // Set the port name as the SDM-500 device has been found 
                                    ret = 1;

                                }
                            }
                            catch
                            {
                                // Device not found on that com port
                            }
                            finally
                            {
                                // Close port in all instances - cleanup memory 
                                if (sp != null && sp.IsOpen == true && ret == 0)
                                {
                                    // Reset device.
                                    sp.DtrEnable = true;
                                    // Runs only when no device was found on this port (ret == 0).
                                    // A successful probe hands the open port to the caller, who
                                    // must close it.
                                    sp.Close();
                                    sp.Dispose();
                                }

                            }
                            // Stops at the first port that answered. Ports later in the list are
                            // not opened.
                            if (sdm_port != null)
                            {
                                break;
                            }
                        } // Take next com port in the list
                    } // End of for loop
                }
                return ret;
            }
        }

        /// <summary>
        /// Closes and disposes sp when it is open and does nothing otherwise. It always returns 0,
        /// so callers cannot tell the two cases apart.
        /// </summary>
        static public int Close_Serial_Port()
        {
            // Cleanup
            int ret = 0;
            if (sp != null && sp.IsOpen == true)
            {
                // Reset device.
                sp.DtrEnable = true;
                sp.Close();
                sp.Dispose();
            }
            return ret;
        }
        /// <summary>
        /// Sends the PC's local time as six bytes after the 3-byte header: year minus 2000, month,
        /// day, hour, minute and second. Values of 16 or less, such as most months and days, are
        /// escaped by the encoder. Returns 1 if any reply byte arrives and 0 otherwise, and the
        /// port is always closed.
        /// </summary>
        static public int Sync_Time()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                int answer;
                DateTime mytime = DateTime.Now;

                ser_command_buffer[0] = (byte)'U';
                ser_command_buffer[1] = (byte)'S';
                ser_command_buffer[2] = (byte)'T';
                // The byte cast keeps the year as 0 to 255 past 2000. Outside the years 2000 to
                // 2255 the value wraps.
                ser_command_buffer[3] = (byte)(mytime.Year - 2000);
                ser_command_buffer[4] = (byte)mytime.Month;
                ser_command_buffer[5] = (byte)mytime.Day;
                ser_command_buffer[6] = (byte)mytime.Hour;
                ser_command_buffer[7] = (byte)mytime.Minute;
                ser_command_buffer[8] = (byte)mytime.Second;
                Encode_and_Send_Serial_Command(ser_command_buffer, 9);
                int mycounter = 0;
                // Polls for one reply byte with up to 17 sleeps of 2 ms. That is at least 34 ms,
                // and more when the system timer is coarser. The same loop shape appears in the
                // other acknowledge-style commands.
                while (sp.BytesToRead < 1)
                {
                    Thread.Sleep(2);
                    if (mycounter++ > 15)
                    {
                        break;
                    }

                }
                if (sp.BytesToRead > 0)
                {
                    answer = sp.ReadByte();
                    ret++;
                }
            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Sends a 3-byte command with no arguments and returns 1 when any acknowledge byte arrives
        /// within the same short poll Sync_Time uses. The byte's value is ignored.
        /// </summary>
        static public int Calibrate_Accelerometer()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                int answer;

                ser_command_buffer[0] = (byte)'C';
                ser_command_buffer[1] = (byte)'C';
                ser_command_buffer[2] = (byte)'A';
                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                int mycounter = 0;
                while (sp.BytesToRead < 1)
                {
                    Thread.Sleep(2);
                    if (mycounter++ > 15)
                    {
                        break;
                    }

                }
                if (sp.BytesToRead > 0)
                {
                    answer = sp.ReadByte();
                    ret++;
                }
            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Sends a 4-byte command and waits a fixed 50 ms without reading anything back. It always
        /// returns 0, so the result does not tell whether the device was found.
        /// </summary>
        static public int Reset_Dash()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'R';
                ser_command_buffer[1] = (byte)'S';
                ser_command_buffer[2] = (byte)'T';
                ser_command_buffer[3] = (byte)'D';
                Encode_and_Send_Serial_Command(ser_command_buffer, 4);
                Thread.Sleep(50);
            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Sends a 3-byte command and returns 1 on any single reply byte within the short 2 ms
        /// poll. The reply's value is not compared.
        /// </summary>
        static public int Restore_Factory_Settings()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                int answer;

                ser_command_buffer[0] = (byte)'U';
                ser_command_buffer[1] = (byte)'R';
                ser_command_buffer[2] = (byte)'D';
                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                int mycounter = 0;
                while (sp.BytesToRead < 1)
                {
                    Thread.Sleep(2);
                    if (mycounter++ > 15)
                    {
                        break;
                    }

                }
                if (sp.BytesToRead > 0)
                {
                    answer = sp.ReadByte();
                    ret++;
                }
            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Same acknowledge pattern as Restore_Factory_Settings: 1 on any reply byte, 0 when the
        /// device is missing or silent.
        /// </summary>
        public static int Erase_All_Log_Files()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                int answer;

                ser_command_buffer[0] = (byte)'U';
                ser_command_buffer[1] = (byte)'E';
                ser_command_buffer[2] = (byte)'L';
                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                int mycounter = 0;
                while (sp.BytesToRead < 1)
                {
                    Thread.Sleep(2);
                    if (mycounter++ > 15)
                    {
                        break;
                    }

                }
                if (sp.BytesToRead > 0)
                {
                    answer = sp.ReadByte();
                    ret++;
                }
            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Expects the 3-byte command header echoed back, followed by 4096 log bytes, 4099 in all.
        /// It polls up to 52 times at 10 ms, at least 520 ms. It then reads everything waiting, up
        /// to 6000 bytes, and copies bytes 3 to 4098 into log_file.engine_log_raw when the header
        /// matches. engine_log_raw must hold at least 4096 bytes.
        /// </summary>
        public static int Read_Engine_Log(ref Engine_Log log_file)
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'R';
                ser_command_buffer[1] = (byte)'E';
                ser_command_buffer[2] = (byte)'L';
                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                int mycounter = 0;
                while (sp.BytesToRead < (1024 * 4 + 3))
                {
                    Thread.Sleep(10);
                    if (mycounter++ > 50)
                    {
                        break;
                    }

                }
                if (sp.BytesToRead >= (1024 * 4 + 3))
                {
                    ser_buffer1_count = 0;
                    // Reads all waiting bytes, not just 4099. Extra bytes are read and left unused
                    // in ser_buffer1.
                    while (sp.BytesToRead > 0 && ser_buffer1_count < 6000)
                    {
                        ser_buffer1[ser_buffer1_count++] = (byte)sp.ReadByte();

                    }
                    if (ser_buffer1[0] == (byte)'R' && ser_buffer1[1] == (byte)'E' && ser_buffer1[2] == (byte)'L')
                    {
                        for (int i = 0; i < 4096; i++)
                        {
                            log_file.engine_log_raw[i] = ser_buffer1[i + 3];
                        }
                        ret = 1;
                    }

                }
            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Sends the page number as a single byte, so values above 255 keep only their low 8 bits.
        /// No reply is read and the result is always 0.
        /// </summary>
        public static int Command_Select_Page(int page)
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'C';
                ser_command_buffer[1] = (byte)'S';
                ser_command_buffer[2] = (byte)'P';
                ser_command_buffer[3] = (byte)page;
                Encode_and_Send_Serial_Command(ser_command_buffer, 4);
            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Acknowledge-style command like the others: 1 on any reply byte within about 34 ms, else
        /// 0.
        /// </summary>
        public static int Clear_Engine_Log()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                int answer;

                ser_command_buffer[0] = (byte)'U';
                ser_command_buffer[1] = (byte)'C';
                ser_command_buffer[2] = (byte)'E';
                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                int mycounter = 0;
                while (sp.BytesToRead < 1)
                {
                    Thread.Sleep(2);
                    if (mycounter++ > 15)
                    {
                        break;
                    }

                }
                if (sp.BytesToRead > 0)
                {
                    answer = sp.ReadByte();
                    ret++;

                }
            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Waits for at least 403 bytes, a 3-byte header and 400 data bytes, polling up to 52 times
        /// at 10 ms. It then reads everything waiting, up to 6000 bytes.
        /// Create_Measurements_from_raw gets the whole buffer with the header still at indexes 0 to
        /// 2, so its data starts at index 3.
        /// </summary>
        public static int Read_Performance_Measurements(ref Performance_LOGS mycollection)
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'G';
                ser_command_buffer[1] = (byte)'P';
                ser_command_buffer[2] = (byte)'M';

                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                int mycounter = 0;
                while (sp.BytesToRead < (100 * 4 + 3))
                {
                    Thread.Sleep(10);
                    if (mycounter++ > 50)
                    {
                        break;
                    }

                }
                if (sp.BytesToRead >= (100 * 4 + 3))
                {
                    // Performance
                    ser_buffer1_count = 0;
                    while (sp.BytesToRead > 0 && (ser_buffer1_count < 6000))
                    {
                        ser_buffer1[ser_buffer1_count++] = (byte)sp.ReadByte();

                    }
                    if (ser_buffer1[0] == (byte)'G' && ser_buffer1[1] == (byte)'P' && ser_buffer1[2] == (byte)'M')
                    {
                        mycollection.Create_Measurements_from_raw(ser_buffer1);
                        ret = 1;
                    }
                }
            }
            Close_Serial_Port();


            return ret;
        }
        /// <summary>
        /// Asks for confirmation first. Cancel leaves the port untouched and sends nothing. OK
        /// identifies the device, sends a 6-byte command and closes the port without reading a
        /// reply. It always returns 0.
        /// </summary>
        public static int Enable_Read_Protection()
        {
            int ret = 0;
            if (MessageBox.Show("Are you sure?", "Critical Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign, true) == DialogResult.OK)
            {
                if (Find_and_Identify_Device() == 1)
                {
                    readdata = sp.ReadExisting();
                    ser_command_buffer[0] = (byte)'P';
                    ser_command_buffer[1] = (byte)'E';
                    ser_command_buffer[2] = (byte)'R';
                    ser_command_buffer[3] = (byte)'O';
                    ser_command_buffer[4] = (byte)'J';
                    ser_command_buffer[5] = (byte)'T';
                    Encode_and_Send_Serial_Command(ser_command_buffer, 6);
                }
                Close_Serial_Port();

            }

            return ret;

        }
        /// <summary>
        /// Sends a 6-byte command with no arguments and no reply read. It always returns 0.
        /// </summary>
        public static int Set_INOUTS()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'P';
                ser_command_buffer[1] = (byte)'E';
                ser_command_buffer[2] = (byte)'I';
                ser_command_buffer[3] = (byte)'N';
                ser_command_buffer[4] = (byte)'O';
                ser_command_buffer[5] = (byte)'U';


                Encode_and_Send_Serial_Command(ser_command_buffer, 6);


            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Same as Set_INOUTS with a different fixed 6-byte command. Nothing is read back and the
        /// result is 0.
        /// </summary>
        public static int Enable_GPS()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'P';
                ser_command_buffer[1] = (byte)'E';
                ser_command_buffer[2] = (byte)'G';
                ser_command_buffer[3] = (byte)'P';
                ser_command_buffer[4] = (byte)'S';
                ser_command_buffer[5] = (byte)'1';
                Encode_and_Send_Serial_Command(ser_command_buffer, 6);


            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Fixed 6-byte command sent without waiting for a reply. The return value is always 0.
        /// </summary>
        public static int Clear_Options()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'P';
                ser_command_buffer[1] = (byte)'E';
                ser_command_buffer[2] = (byte)'C';
                ser_command_buffer[3] = (byte)'A';
                ser_command_buffer[4] = (byte)'D';
                ser_command_buffer[5] = (byte)'O';
                Encode_and_Send_Serial_Command(ser_command_buffer, 6);


            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Acknowledge-style command: 1 when any reply byte arrives within the short poll, else 0.
        /// </summary>
        public static int Clear_Tripmeter()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'U';
                ser_command_buffer[1] = (byte)'C';
                ser_command_buffer[2] = (byte)'T';
                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                int mycounter = 0;
                while (sp.BytesToRead < 1)
                {
                    Thread.Sleep(2);
                    if (mycounter++ > 15)
                    {
                        break;
                    }
                }
                if (sp.BytesToRead > 0)
                {
                    int mydummy = sp.ReadByte();
                    ret++;
                }
            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Same shape as Clear_Tripmeter with a different third command byte.
        /// </summary>
        public static int Clear_Odometer()
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'U';
                ser_command_buffer[1] = (byte)'C';
                ser_command_buffer[2] = (byte)'O';
                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                int mycounter = 0;
                while (sp.BytesToRead < 1)
                {
                    Thread.Sleep(2);
                    if (mycounter++ > 15)
                    {
                        break;
                    }
                }
                if (sp.BytesToRead > 0)
                {
                    int mydummy = sp.ReadByte();
                    ret++;
                }
            }
            Close_Serial_Port();
            return ret;
        }
        public static int Production_Test(ref RichTextBox mybox)
        {
            int ret = 0;
            return ret;
        }
        /// <summary>
        /// Sends a 7-byte unlock command: two fixed bytes, then a letter chosen by option (0 or 1),
        /// then the four code bytes. It waits up to 32 sleeps of 100 ms, at least 3.2 s, for one
        /// reply byte. Any reply byte gives a return of 1, but only 'O' shows the restart message.
        /// With no reply, the rejection message is shown and 0 is returned. An option other than 0
        /// or 1 sends nothing, so it ends in the no-reply path.
        /// </summary>
        public static int Enable_Option_with_Code(int option, byte code3, byte code2, byte code1, byte code0)
        {
            int ret = 0;

            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'F';
                ser_command_buffer[1] = (byte)'E';
                switch (option)
                {
                    case 0:
                        ser_command_buffer[2] = (byte)'I'; // Option to enable 500PRO options
                        // The code goes out in reverse parameter order. For example, code3..code0
                        // = 0x12 0x34 0x56 0x78 is sent as 0x78 0x56 0x34 0x12.
                        ser_command_buffer[3] = (byte)(code0);
                        ser_command_buffer[4] = (byte)(code1);
                        ser_command_buffer[5] = (byte)(code2);
                        ser_command_buffer[6] = (byte)(code3);
                        Encode_and_Send_Serial_Command(ser_command_buffer, 7 );
                        break;
                    case 1:
                        ser_command_buffer[2] = (byte)'G'; // Option to enable 500GPS options
                        ser_command_buffer[3] = (byte)(code0);
                        ser_command_buffer[4] = (byte)(code1);
                        ser_command_buffer[5] = (byte)(code2);
                        ser_command_buffer[6] = (byte)(code3); 
                        Encode_and_Send_Serial_Command(ser_command_buffer, 7);
                        break;

                }
                int mycounter = 0;
                while (sp.BytesToRead < 1)
                {
                    Thread.Sleep(100);
                    if (mycounter++ > 30)
                    {
                        break;
                    }

                }
                if (sp.BytesToRead > 0)
                {
                    int answer = sp.ReadByte();
                    if (answer == (byte)'O')
                    {
                        MessageBox.Show("Please restart the device for option to function.", "Option Unlocked", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    ret++;
                }
                else
                {
                        MessageBox.Show("The unlock code was not accepted by the device.", "Code Error.", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Fills the combo box with "Auto COM PORT" first and then each port name the system
        /// reports. This is the same literal the probes read from communications_port.
        /// </summary>
        public static void Find_Available_Com_Ports(ComboBox mybox)
        {

            try
            {
                List<String> serial_port_list = new List<string>();
                string[] strComPortNames = SerialPort.GetPortNames();
                foreach (string mycom in strComPortNames)
                {
                    serial_port_list.Add(mycom);
                }
                mybox.Items.Clear();
                mybox.Items.Add("Auto COM PORT");
                foreach (string com_name in serial_port_list)
                {
                    mybox.Items.Add(com_name);
                }
                
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The bootloader counterpart of the identify probe. At bootbaudrate it writes a raw,
        /// unframed 'Q' to each candidate port and accepts the first port whose first reply byte is
        /// 'Q'. Every step is appended to programming_log. On success sp stays open on the port and
        /// sdm_boot_port names it. On failure, every port tried is closed and 0 is returned.
        /// </summary>
        private static int Open_Serial_Boot_Port(string comport)
        {
            int ret = 0;
            sdm_boot_port = null;
            if (sdm_boot_port == null)
            {
                List<String> mycom_port_list = new List<string>();
                if (!comport.Equals("Auto COM PORT"))
                {
                    mycom_port_list.Add(comport);
                }
                else
                {
                    string[] strComPortNames = SerialPort.GetPortNames();
                    foreach (string mycom in strComPortNames)
                    {
                        mycom_port_list.Add(mycom);
                        programming_log += "Found new port:" + mycom + "\r\n";
                    }
                }
                foreach (string com_port_number in mycom_port_list)
                {
                    if (sdm_boot_port == null)
                    {
                        try
                        {
                            // Setting serial port
                            // -------------------
                            programming_log += "Opening port:" + com_port_number + "\r\n";
                            sp.PortName = com_port_number;
                            sp.ReadBufferSize = 6000;
                            sp.DtrEnable = true;
                            sp.BaudRate = bootbaudrate;
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.Message, "Failed testing com port!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        try
                        {
                            if (sp.IsOpen == false)
                            {
                                sp.Open();
                            }
                            datareceived1 = sp.ReadExisting();

                            // Zeroed so that a reply made of 'Q' alone records bootloader version
                            // 0 instead of a byte left from an earlier read.
                            ser_buffer1[0] = 0;
                            ser_buffer1[1] = 0;


                            programming_log += "Requesting ID from port:" + com_port_number + "\r\n";
                            ser_buffer2[0] = (byte)'Q';
                            // Written straight through sp.Write, not through
                            // Encode_and_Send_Serial_Command, so no start, end or escape bytes
                            // surround it.
                            sp.Write(ser_buffer2, 0, 1);

                            // Three staged waits, 50, 100 and 200 ms, each taken only while
                            // nothing has arrived. A silent port costs about 350 ms and a quick
                            // one no wait at all.
                            if (sp.BytesToRead < 1)
                            {
                                Thread.Sleep(50);
                            }
                            if (sp.BytesToRead < 1)
                            {
                                Thread.Sleep(100);
                            }
                            if (sp.BytesToRead < 1)
                            {
                                Thread.Sleep(200);
                            }

                            if (sp.BytesToRead > 0)
                            {
                                ser_buffer1_count = 0;
                                ser_buffer1[0] = (byte)sp.ReadByte();
                                // The version byte is read only if it is already waiting. A second
                                // byte that is still in transit is missed and the version stays 0.
                                if (sp.BytesToRead > 0)
                                {
                                    ser_buffer1[1] = (byte)sp.ReadByte();
                                }
                                if (ser_buffer1[0] == (byte)'Q')
                                {
                                    sdm_boot_port = com_port_number;
                                    bootloader_version = ser_buffer1[1];
                                    ret = 1;
                                    // The version is printed with one decimal. For example, byte
                                    // 112 gives (112 - 100) / 10 = 1.2.
                                    programming_log += "ID received from port: " + sdm_boot_port + " SDM-500 bootloader v" + (((float)bootloader_version - 100) / 10).ToString("F1") + "\r\n";

                                }
                                else
                                {
                                    programming_log += "Wrong ID received from port:" + com_port_number + "\r\n";
                                }
                            }
                            else
                            {
                                programming_log += "No reply received from port:" + com_port_number + "\r\n";
                            }
                        }
                        catch
                        {
                            programming_log += "Error when accesing port:" + com_port_number + "\r\n";
                        }
                        finally
                        {
                            // Close port in all instances - cleanup memory 
                            if (sp != null && sp.IsOpen == true && ret == 0)
                            {
                                programming_log += "Closing port:" + com_port_number + "\r\n";
                                // Closes only ports that failed. A port that answered 'Q' stays
                                // open for Device_Erase.
                                sp.DtrEnable = true;
                                sp.Close();
                                sp.Dispose();
                            }

                        }

                        if (sdm_boot_port != null)
                        {
                            break;
                        }
                    } // Take next com port in the list
                } // End of for loop
            }
            if (ret == 1)
            {
                programming_log += "Device found on" + sdm_boot_port + "\r\n";

            }
            return ret;
        }

        /// <summary>
        /// Finds the bootloader, then asks for a .hex file. It returns true when the device was
        /// found and the chosen file exists; with no file the port is closed and the log says so.
        /// filePath and FileLines are set only then, and Device_Program relies on them.
        /// </summary>
        public static bool Update_Firmware(ref TextBox mytext, ref ToolStripProgressBar mybar, string comport)
        {

            device_found = false;
            firmware_loaded = false;
            device_erased = false;
            device_programmed = false;

            bootloader_version = 0;
            if (Open_Serial_Boot_Port(comport) == 1)
            {
                device_found = true;
                OpenFileDialog fd = new OpenFileDialog();
                fd.DefaultExt = "hex";
                fd.Filter = "Valralio Device Firmware(.hex)|*.hex";
                fd.FilterIndex = 0;
                fd.Title = "Select Valralio Device Firmware file:";
                fd.RestoreDirectory = true;
                // The assignment inside the test sets InitialDirectory to the FIRMWARE folder
                // beside the executable before checking it exists. When it is missing, the user's
                // documents folder replaces it.
                if (Directory.Exists(fd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "FIRMWARE"))
                {
                    fd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "FIRMWARE";
                }
                else
                {
                    fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                // The dialog result is not checked. Cancel leaves FileName empty, File.Exists
                // returns false for that, and the no-file branch runs.
                fd.ShowDialog();
                filePath = fd.FileName;

                if (File.Exists(filePath))
                {

                    FileLines = CountLinesInFile(fd.FileName);
                    // The progress maximum is the hex file's line count, so each step below the
                    // maximum is one line.
                    mybar.Maximum = Convert.ToInt32(FileLines);
                    mybar.Step = 1;
                    mybar.Value = 0;

                    firmware_release_notes_filename = fd.FileName;
                    // Swaps the last three characters for "txt". For example, app.hex becomes
                    // app.txt. Open_Release_Notes then loads that file into mytext.
                    firmware_release_notes_filename = firmware_release_notes_filename.Remove(firmware_release_notes_filename.Length - 3);
                    firmware_release_notes_filename += "txt";
                    Open_Release_Notes(ref mytext);

                    programming_log += "Firmware file loaded:" + filePath + "\r\n";
                }
                else
                {
                    programming_log += "No firmware file chosen.\r\n";
                    Close_Serial_Port();
                    device_found = false;
                }
            }

            return device_found;
        }
        /// <summary>
        /// Runs the erase, then the programming, in that order. Programming starts only when the
        /// erase reply was 'E'. The worker is passed on for progress reports and is asked to cancel
        /// once programming ends.
        /// </summary>
        public static void Complete_Firmware_Update(BackgroundWorker worker)
        {
            programming_log += "Sending device erase command...\r\n";
            Device_Erase();
            if (device_erased == true)
            {
                programming_log += "Device erased.\r\n";
                programming_log += "Starting device programming...\r\n";
                Device_Program(ref worker);
            }
        }

        /// <summary>
        /// Sends the erase letter raw on sp, which Open_Serial_Boot_Port left open, then blocks for
        /// one reply character. Only 'E' sets device_erased. Any exception, including the read
        /// timing out, is shown in a dialog. The finally block closes and disposes sp and puts its
        /// timeout back to infinite, so Device_Program has to open a port of its own.
        /// </summary>
        static void Device_Erase()
        {
            char answer;
            string command = "E";
            if (boot_program_unencrypted == true)
            {
                command = "U";
            }
            if (device_found == true)
            {
                try
                {
                    if (sp.IsOpen == false)
                    {
                        sp.Open();
                    }
                    datareceived1 = sp.ReadExisting();
                    // Written as a raw one-character string, unframed, like the 'Q' probe.
                    sp.Write(command);
                    // Waits for the erase as long as the SDM550/700 loader waits for its own.
                    sp.ReadTimeout = 150000;
                    // ReadChar decodes using the port's text encoding, and only the first
                    // character is compared.
                    answer = (char)sp.ReadChar();
                    if (answer == 'E')
                    {
                        device_erased = true;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Valralio device not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Close port in all instances
                    if (sp != null)
                    {
                        if (sp.IsOpen == true)
                        {
                            sp.DtrEnable = true;
                            sp.Close();
                        }
                        sp.Dispose();
                        sp.ReadTimeout = SerialPort.InfiniteTimeout;
                    }
                }

            }
            else
            {
                MessageBox.Show(" Valralio device not found ", " check the USB connection ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Opens a new SerialPort on sdm_boot_port at bootbaudrate, sends "P", loads the hex file
        /// into memory and sends each line followed by a carriage return. Slow mode waits for an
        /// 'O' after each line. Fast mode paces lines and counts replies in bulk. Whatever
        /// happened, the outcome is reported in a message box and the device flags are cleared at
        /// the end.
        /// </summary>
        static void Device_Program(ref BackgroundWorker myworker)
        {
            byte device_response = 0;
            LinesOk = 0;
            int bad_reply = 0;
            if (device_erased == true)
            {
                SerialPort myserport = new SerialPort(sdm_boot_port, bootbaudrate);
                myserport.ReadBufferSize = 6000;
                myserport.Handshake = Handshake.None;
                if (boot_fast_mode == true)
                {
                    myserport.ReadTimeout = 2000;
                }
                else
                {
                    // In slow mode each ReadByte waits at most 100 ms. A device that goes silent
                    // raises a TimeoutException, which ends the transfer through the catch.
                    myserport.ReadTimeout = 100;
                }
                try
                {
                    if (myserport.IsOpen == false)
                    {
                        myserport.Open();
                    }
                    datareceived1 = myserport.ReadExisting();
                    datareceived1 = "";
                    // Sends the start letter and allows 2 ms before the file is read. Any answer
                    // is drained before the first line.
                    myserport.Write("P");
                    LinesOk = 0;
                    Thread.Sleep(2);
                    StreamReader sr = null;

                    sr = new StreamReader(filePath);
                    List<string> lines = new List<string>();
                    // Reads exactly FileLines lines, which were counted earlier. If the file
                    // changed since then, the list can be shorter or truncated. The file is
                    // closed as soon as they are read, so an error later leaves it closed.
                    using (sr)
                    for (int i = 0; i < FileLines; i++)
                    {
                        string line = sr.ReadLine();
                        if (line != null)
                        {
                            lines.Add(line);
                        }

                    }

                    // Drops what the bootloader sent after "P", so the reply count for fast mode
                    // starts from the first line.
                    datareceived1 = myserport.ReadExisting();

                    if (boot_fast_mode == true)
                    {
                        int myindex = 0;
                        string program_response = "";
                        Stopwatch mytimer = new Stopwatch();
                        mytimer.Reset();
                        mytimer.Start();

                        foreach (string line in lines)
                        {
                            // Busy-waits until at least 2 ms have passed since the previous line
                            // was written.
                            while (mytimer.ElapsedMilliseconds < 2)
                            {
                            }
                            mytimer.Reset();
                            mytimer.Start();
                            myserport.Write(line + "\r");
                            LinesOk++; myindex++;
                            // Progress is whole percent through integer division. For example,
                            // LinesOk 250 of FileLines 1000 reports 25.
                            myworker.ReportProgress((int)(100 * LinesOk / FileLines));
                            // After exactly 100 lines, fewer than 50 bytes waiting stops the
                            // transfer with bad_reply 5. Since 5 is not above 5, the plain retry
                            // message is shown later.
                            if (LinesOk == 100)
                            {
                                if (myserport.BytesToRead < 50)
                                {
                                    bad_reply = 5;
                                    break;
                                }
                            }

                            // With one reply byte per line, as the check below expects, draining
                            // every 5000 lines keeps the backlog under the 6000-byte
                            // ReadBufferSize.
                            if (myindex >= 5000)
                            {
                                program_response += myserport.ReadExisting();
                                myindex = 0;
                            }


                        }
                        // Two 100 ms pauses let the replies to the last lines arrive before the
                        // final count.
                        System.Threading.Thread.Sleep(100);
                        program_response += myserport.ReadExisting();
                        System.Threading.Thread.Sleep(100);
                        program_response += myserport.ReadExisting();
                        // Fast mode passes when the reply text has exactly one character per line,
                        // or that count plus 6. For example, with 1000 lines, lengths 1000 and
                        // 1006 pass and 999 sets bad_reply to 1.
                        if (!(program_response.Length == FileLines ||
                            (program_response.Length == FileLines + 6)))
                        {
                            bad_reply = 1;
                        }
                    }
                    else
                    {
                        foreach (string line in lines)
                        {
                            myserport.Write(line + "\r");
                            int tries = 0;
                            // Reads up to 21 bytes looking for 'O' and discards everything else.
                            // Reaching 20 tries counts one bad line. A fourth bad line stops the
                            // loop before LinesOk counts it, and even one bad line already means
                            // failure at the end.
                            while ((byte)(myserport.ReadByte()) != (byte)'O' && tries < 20)
                            {
                                tries++;
                            }
                            if (tries >= 20)
                            {
                                bad_reply++;
                            }
                            if (bad_reply > 3)
                            {
                                break;
                            }
                            
                            datareceived1 = "";
                            device_response = 0;

                            // A line counts as sent here even when its 'O' was not found, as long
                            // as fewer than four lines have failed.
                            LinesOk++;
                            myworker.ReportProgress((int)(100 * LinesOk / FileLines));
                        }
                    }

                    if (sr != null)
                    {
                        sr.Close();
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Valralio device not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (myserport != null)
                    {
                        if (myserport.IsOpen == true)
                        {
                            myserport.DtrEnable = true;
                            myserport.Close();
                        }
                        myserport.Dispose();
                    }
                    // Success needs every line sent and no bad reply: a line without its 'O' in
                    // slow mode, or a failed reply check in fast mode, is a failure.
                    if (LinesOk == FileLines && bad_reply == 0)
                    {
                        programming_log += "Device programmed correctly.\r\n";
                        MessageBox.Show("Remove USB cable and restart device", " Device Programmed successfully! ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (bad_reply > 5)
                        {
                            MessageBox.Show("Repeat programming procedure!\r\nTry manual COM Port selection.", " Device NOT programmed! ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Repeat programming procedure!", " Device NOT programmed! ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                // Asks the worker to stop once programming has finished, whether it succeeded or
                // failed.
                myworker.CancelAsync();
            }
            // Cleared on every path, so another update has to start again from Update_Firmware.
            device_found = false;
            device_erased = false;
            device_programmed = false;
        }

        /// <summary>
        /// Loads the release notes text into mytext. Any failure, such as a missing .txt, replaces
        /// the contents with a fixed not-found message.
        /// </summary>
        static void Open_Release_Notes(ref TextBox mytext)
        {
            try
            {
                StreamReader sr = new StreamReader(firmware_release_notes_filename);


                mytext.Text = sr.ReadToEnd();

                sr.Close();
            }
            catch
            {
                mytext.Clear();
                mytext.AppendText("Firmware Release Notes NOT FOUND!");
            }

        }
        /// <summary>
        /// Counts what ReadLine returns. An empty file gives 0, and a last line without a line
        /// break still counts as one. Device_Program reads exactly this many lines.
        /// </summary>
        private static long CountLinesInFile(string f)
        {
            long mylines = 0;
            using (StreamReader r = new StreamReader(f))
            {
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    mylines++;
                }
            }
            return mylines;
        }
        /// <summary>
        /// Identifies the device and sends a 4-byte start command whose last byte is mode as the
        /// character '1' to '3', or 0 for any other mode. It then parses the stream until the
        /// worker is cancelled. Each frame is 0x01 0x02, a type byte, a length byte and the
        /// payload. Only type 'U' is decoded, into one text line in new_can_msg, followed by a
        /// progress report. Any exception ends the loop silently, and the port is always closed at
        /// the end.
        /// </summary>
        public static void Start_CAN_msg_logging(ref BackgroundWorker worker, int mode)
        {
            Stopwatch mystopwatch = new Stopwatch();
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                com_msg_cnt = 0;
                com_msg_cnt_freq = 0;
                ser_command_buffer[0] = (byte)'S';
                ser_command_buffer[1] = (byte)'M';
                ser_command_buffer[2] = (byte)'D';
                switch (mode)
                {
                    case 1:
                        ser_command_buffer[3] = (byte)'1';
                        break;
                    case 2:
                        ser_command_buffer[3] = (byte)'2';
                        break;
                    case 3:
                        ser_command_buffer[3] = (byte)'3';
                        break;
                    default:
                        ser_command_buffer[3] = 0;
                        break;
                }
                Encode_and_Send_Serial_Command(ser_command_buffer, 4);
                // Waits 200 ms after the start command before the stream is read.
                Thread.Sleep(200);

                try
                {
                    int com_msg_type;
                    new_can_msg = "";
                    int progress_tick = 0;
                    int message_count = 0;
                    int length = 0;
                    if (!sp.IsOpen)
                    {
                        sp.Open();
                    }

                    // Drains again. The loop below then spins without sleeping until at least 128
                    // bytes are buffered or cancellation is requested.
                    readdata = sp.ReadExisting();
                    // Start stopwatch

                    mystopwatch.Start();
                    // Start frequency timer
                    message_freq_timer.Start();
                    // this loop runs until cancellation signaled


                    while (sp.BytesToRead < 128)
                    {
                        if (worker.CancellationPending)
                        {
                            break;
                        }
                    }
                    while (worker.CancellationPending == false)
                    {
                        // Skips bytes up to a 0x01. The next byte must be 0x02, or the frame is
                        // dropped and the search starts over. ReadByte waits for data, so
                        // cancellation is noticed only between bytes.
                        while (sp.ReadByte() != 0x1)
                        {
                            if (worker.CancellationPending)
                            {
                                break;
                            }
                        }
                        if (sp.ReadByte() == 0x2)
                        {
                            com_msg_type = sp.ReadByte();
                            if (com_msg_type == 'U')
                            {
                                length = sp.ReadByte();
                                com_msg_cnt++;
                                com_msg_cnt_freq++;
                                // Every 100 messages, the rate is taken from the stopwatch and the
                                // stopwatch is restarted.
                                if (com_msg_cnt_freq >= 100)
                                {
                                    long mtime = message_freq_timer.ElapsedMilliseconds;
                                    message_freq_timer.Restart();
                                    if (mtime > 0)
                                    {
                                        freq = 10000 / mtime;
                                    }

                                    com_msg_cnt_freq = 0;
                                }


                                TimeSpan ts = mystopwatch.Elapsed;
                                // Prefix built from the TimeSpan's minutes, seconds and
                                // milliseconds. Hours are left out, so 1 h 2 min 3.004 s shows as
                                // 02:03.004.
                                string elapsedTime = String.Format("{0:00}:{1:00}.{2:000}",
                                    ts.Minutes, ts.Seconds,
                                    ts.Milliseconds);
                                new_can_msg = new_can_msg + elapsedTime + ": ";
                                // Case CAN mode A or B
                                if ((mode == 1) || (mode == 2))
                                {

                                    // Modes 1 and 2 start the payload with a 4-byte big-endian id,
                                    // which counts towards length.
                                    uint mycanid = (byte)sp.ReadByte();
                                    mycanid = (mycanid << 8) + (byte)sp.ReadByte();
                                    mycanid = (mycanid << 8) + (byte)sp.ReadByte();
                                    mycanid = (mycanid << 8) + (byte)sp.ReadByte();
                                    // Convert to hex
                                    new_can_msg += mycanid.ToString("X7");
                                    // The rest of the payload, length - 4 bytes, is shown as two
                                    // hex digits each. A length of 4 or less adds no data bytes.
                                    for (int i = 0; i < length - 4; i++)
                                    {
                                        new_can_msg += " " + (sp.ReadByte()).ToString("X2");
                                    }


                                }
                                else
                                {
                                    // Other modes have no id field, and all length bytes are shown
                                    // in decimal.
                                    for (int i = 0; i < length; i++)
                                    {
                                        new_can_msg += " " + (sp.ReadByte()).ToString();
                                    }

                                }
                                message_count++;
                                new_can_msg += "\r\n";
                                // Once the text passes 8000 characters, only the oldest line is
                                // removed, so the text stays just above that bound.
                                if (new_can_msg.Length > 8000)
                                {
                                    // Removing first line to keep buffer length boundary
                                    int indexchars = new_can_msg.IndexOf("\r\n");
                                    new_can_msg = new_can_msg.Remove(0, indexchars + 2);
                                }

                                // Cycles through 1 to 101 and then 0, so the reports show activity
                                // rather than a fraction done.
                                if (progress_tick++ > 100)
                                {
                                    progress_tick = 0;
                                }

                                worker.ReportProgress(progress_tick);

                            }
                        }
                        if (worker.CancellationPending == true)
                        {
                            break;
                        }
                    }


                    // This line will be hit when worker cancellation pending
                }
                catch
                {
                }

            }
            Close_Serial_Port();
        }
        /// <summary>
        /// Closes sp only. The logging loop ends when the worker's cancellation is seen, or when a
        /// read on the closed port throws into its silent catch.
        /// </summary>
        public static void Stop_CAN_msg_logging(BackgroundWorker worker)
        {
            Close_Serial_Port();
        }
        /// <summary>
        /// Sends "RLF". The reply is "RLF", a count byte and count records of 20 bytes: start
        /// address, end address, epoch and length (u32), CAN and RS232 ECU types (u16), all
        /// big-endian. Returns 1 and fills the file arrays and fileslist when the whole list came.
        /// </summary>
        public static int Get_Log_File_List_From_Device(ref List<String> fileslist)
        {
            int ret = 0;
            if (Find_and_Identify_Device() == 1)
            {
                readdata = sp.ReadExisting();
                ser_command_buffer[0] = (byte)'R';
                ser_command_buffer[1] = (byte)'L';
                ser_command_buffer[2] = (byte)'F';
                Encode_and_Send_Serial_Command(ser_command_buffer, 3);
                int mycounter = 0;
                // Polls up to 52 times at 10 ms for the 3-byte header and the count byte.
                while (sp.BytesToRead < 4)
                {
                    Thread.Sleep(10);
                    if (mycounter++ > 50)
                    {
                        break;
                    }
                }
                if (sp.BytesToRead >= 4)
                {
                    ser_buffer1_count = 0;
                    while (ser_buffer1_count < 4)
                    {
                        ser_buffer1[ser_buffer1_count++] = (byte)sp.ReadByte();
                    }
                    int count = ser_buffer1[3];
                    // mycounter carries over from the first wait, so both waits share one budget
                    // of about 52 polls.
                    while (sp.BytesToRead < 20 * count)
                    {
                        Thread.Sleep(10);
                        if (mycounter++ > 50)
                        {
                            break;
                        }
                    }
                    // The count must fit the 200-slot arrays, and all its records must already be
                    // waiting. A count of 0 passes, clears the list and returns 1.
                    if (ser_buffer1[0] == (byte)'R' && ser_buffer1[1] == (byte)'L' && ser_buffer1[2] == (byte)'F' && count <= 200 && sp.BytesToRead >= 20 * count)
                    {
                        while (ser_buffer1_count < 4 + 20 * count)
                        {
                            ser_buffer1[ser_buffer1_count++] = (byte)sp.ReadByte();
                        }
                        files_count = count;
                        fileslist.Clear();
                        for (int i = 0; i < count; i++)
                        {
                            int idx = 4 + 20 * i;
                            file_start_addr[i] = FourBytesToUInt(ser_buffer1, idx);
                            file_end_addr[i] = FourBytesToUInt(ser_buffer1, idx + 4);
                            file_epoch[i] = FourBytesToUInt(ser_buffer1, idx + 8);
                            file_length[i] = FourBytesToUInt(ser_buffer1, idx + 12);
                            file_ecu_CAN_type[i] = ser_buffer1[idx + 16] * 256 + ser_buffer1[idx + 17];
                            file_ecu_RS232_type[i] = ser_buffer1[idx + 18] * 256 + ser_buffer1[idx + 19];
                            // Display name is "LOG", the 1-based index in three digits, and the
                            // local time of the epoch. For example, record index 6 becomes "LOG007
                            // " followed by the time.
                            file_names[i] = "LOG" + (i + 1).ToString("000") + " " + FromUnixTime(file_epoch[i]).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                            fileslist.Add(file_names[i]);
                        }
                        ret = 1;
                    }
                }
            }
            Close_Serial_Port();
            return ret;
        }
        /// <summary>
        /// Sends "RLP" and the page address (u32 big-endian) over the direct FTDI link, which
        /// ftdi_direct_setup has opened. The reply is "RLP", 256 data bytes and their 16-bit sum
        /// (big-endian), 261 bytes, read for up to about 500 ms. Returns 1 and fills raw and
        /// raw_chk when the header and the checksum match.
        /// </summary>
        public static int Read_Log_Page_Direct(uint addr, byte[] raw, ref ushort raw_chk)
        {
            int ret = 0;
            byte[] reply = new byte[261];
            byte[] chunk = new byte[261];
            int reply_count = 0;
            uint bytesread = 0;
            ser_command_buffer[0] = (byte)'R';
            ser_command_buffer[1] = (byte)'L';
            ser_command_buffer[2] = (byte)'P';
            ser_command_buffer[3] = (byte)(addr >> 24);
            ser_command_buffer[4] = (byte)(addr >> 16);
            ser_command_buffer[5] = (byte)(addr >> 8);
            ser_command_buffer[6] = (byte)addr;
            Encode_and_Send_Direct_Command(ser_command_buffer, 7);

            Stopwatch mywatch = new Stopwatch();
            mywatch.Start();
            // Each driver Read returns what it has within the 20 ms read timeout set at setup. The
            // pieces are appended until 261 bytes are in or about 500 ms have passed.
            while (reply_count < 261 && mywatch.ElapsedMilliseconds < 500)
            {
                bytesread = 0;
                ftStatus = myFtdiDevice.Read(chunk, (uint)(261 - reply_count), ref bytesread);
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    break;
                }
                Array.Copy(chunk, 0, reply, reply_count, (int)bytesread);
                reply_count += (int)bytesread;
            }
            if (reply_count == 261 && reply[0] == (byte)'R' && reply[1] == (byte)'L' && reply[2] == (byte)'P')
            {
                ushort mysum = 0;
                for (int i = 0; i < 256; i++)
                {
                    // The largest sum is 256 × 255 = 65280, so the 16-bit total never wraps.
                    mysum += reply[i + 3];
                }
                ushort mychk = (ushort)(reply[259] * 256 + reply[260]);
                if (mysum == mychk)
                {
                    // raw must hold at least 256 bytes. On any mismatch raw and raw_chk keep their
                    // old contents and 0 is returned.
                    Array.Copy(reply, 3, raw, 0, 256);
                    raw_chk = mychk;
                    ret = 1;
                }
            }
            return ret;
        }
        /// <summary>
        /// Four bytes from idx on, big-endian.
        /// </summary>
        private static uint FourBytesToUInt(byte[] buf, int idx)
        {
            // Most significant byte first. For example, bytes 00 00 01 00 give 256.
            return (uint)(buf[idx] << 24 | buf[idx + 1] << 16 | buf[idx + 2] << 8 | buf[idx + 3]);
        }
        /// <summary>
        /// Frames a command as 0x02, the bytes, then 0x03. Any byte of 16 or less, which includes
        /// 0x02, 0x03 and 0x10 itself, is sent as 0x10 followed by the byte plus 0x10, so the frame
        /// markers never appear inside. For example, 0x41 0x03 goes out as 02 41 10 13 03. The
        /// 64-byte buffer fits a 23-byte command even with every byte escaped: 1 + 46 + 1 = 48.
        /// </summary>
        static void Encode_and_Send_Serial_Command(byte[] command_buf, int bytes_count)
        {
            byte[] buffer_ = new byte[64];
            int buffer_count_ = 0;
            buffer_[buffer_count_++] = 0x02;
            for (int i = 0; i < bytes_count; i++)
            {
                if (command_buf[i] <= 16)
                {
                    buffer_[buffer_count_++] = 0x10;
                    buffer_[buffer_count_++] = (byte)(0x10 + command_buf[i]);
                }
                else
                {
                    buffer_[buffer_count_++] = command_buf[i];
                }
            }
            buffer_[buffer_count_++] = 0x03;

            for (int i = 0; i < buffer_count_; i++)
            {
                // Writes the frame one byte per Write call.
                sp.Write(buffer_, i, 1);
            }
        }
        /// <summary>
        /// Same framing as Encode_and_Send_Serial_Command, but the frame goes to the FTDI handle in
        /// a single Write. The 32-byte buffer fits a 7-byte command even fully escaped: 1 + 14 + 1
        /// = 16.
        /// </summary>
        static void Encode_and_Send_Direct_Command(byte[] command_buf, int bytes_count)
        {
            byte[] buffer_ = new byte[32];
            int buffer_count_ = 0;
            uint byteswrittenusb = 0;
            // Add start of frame directive
            buffer_[0] = 0x02;
            buffer_count_++;
            for (int i = 0; i < bytes_count; i++)
            {

                if (command_buf[i] <= 16)
                {
                    buffer_[buffer_count_++] = 0x10;
                    buffer_[buffer_count_++] = (byte)(0x10 + command_buf[i]);
                }
                else
                {
                    buffer_[buffer_count_++] = command_buf[i];
                }
                // Next byte
            }
            buffer_[buffer_count_++] = 0x03;
            myFtdiDevice.Write(buffer_, buffer_count_, ref byteswrittenusb);
        }
        /// <summary>
        /// Treats the value as seconds since the Unix epoch in UTC. For example, 86400 gives one
        /// day after the epoch. Get_Log_File_List_From_Device converts the result to local time for
        /// display.
        /// </summary>
        private static DateTime FromUnixTime(long unixTime)
        {
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return epoch.AddSeconds(unixTime);
        }


        // =========================== FOR FTDI FAST PORT =========================
        static public void ftdi_direct_setup()
        {
            // Counts the devices, prints each device's details to the console, opens the device
            // with the given description, then sets the baud rate, 8N1, no flow control, a 20 ms
            // read timeout and zero latency. It uses mybaudrate as the last probe left it,
            // 2,000,000 before any probe. Each failure prints the status, waits for a key and
            // returns early, leaving the remaining steps undone.
            uint devcount = 0;


            // Determine the number of FTDI devices connected to the machine
            ftStatus = myFtdiDevice.GetNumberOfDevices(ref devcount);
            // Check status

            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                Console.WriteLine("Number of FTDI devices: " + devcount.ToString());
                Console.WriteLine("");
            }
            else
            {
                // Wait for a key press
                Console.WriteLine("Failed to get number of devices (error " + ftStatus.ToString() + ")");
                Console.ReadKey();
                return;
            }

            if (devcount == 0)
            {
                // Wait for a key press
                Console.WriteLine("Failed to get number of devices (error " + ftStatus.ToString() + ")");
                Console.ReadKey();
                return;
            }

            // Allocate storage for device info list
            FTDI.FT_DEVICE_INFO_NODE[] devicelist = new FTDI.FT_DEVICE_INFO_NODE[devcount];

            // Populate our device list
            ftStatus = myFtdiDevice.GetDeviceList(devicelist);
            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {

                for (uint i = 0; i < devcount; i++)
                {
                    Console.WriteLine("Device Index: " + i.ToString());
                    Console.WriteLine("Flags: " + String.Format("{0:x}", devicelist[i].Flags));
                    Console.WriteLine("Type: " + devicelist[i].Type.ToString());
                    Console.WriteLine("ID: " + String.Format("{0:x}", devicelist[i].ID));
                    Console.WriteLine("Location ID: " + String.Format("{0:x}", devicelist[i].LocId));
                    Console.WriteLine("Serial Number: " + devicelist[i].SerialNumber.ToString());
                    Console.WriteLine("Description: " + devicelist[i].Description.ToString());
                    Console.WriteLine("");
                }
            }


            // Open first device in our list by description
            ftStatus = myFtdiDevice.OpenByDescription("FT230X Basic UART");
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                // Wait for a key press
                Console.WriteLine("Failed to open device (error " + ftStatus.ToString() + ")");
                Console.ReadKey();
                return;
            }
            // Set up device data parameters
            // Set Baud rate

            ftStatus = myFtdiDevice.SetBaudRate(mybaudrate);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                // Wait for a key press
                Console.WriteLine("Failed to set Baud rate (error " + ftStatus.ToString() + ")");
                Console.ReadKey();
                return;
            }
            // Set data characteristics - Data bits, Stop bits, Parity
            ftStatus = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8, FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTDI.FT_PARITY.FT_PARITY_NONE);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                // Wait for a key press
                Console.WriteLine("Failed to set data characteristics (error " + ftStatus.ToString() + ")");
                Console.ReadKey();
                return;
            }
            // Set flow control - no flow control
            ftStatus = myFtdiDevice.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_NONE, 0x11, 0x13);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                // Wait for a key press
                Console.WriteLine("Failed to set flow control (error " + ftStatus.ToString() + ")");
                Console.ReadKey();
                return;
            }
            // Set read timeout to 20 milliseconds, write timeout to infinite
            ftStatus = myFtdiDevice.SetTimeouts(20, 0);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                // Wait for a key press
                Console.WriteLine("Failed to set timeouts (error " + ftStatus.ToString() + ")");
                Console.ReadKey();
                return;
            }

            // Set the latency timer (default is 16mS)
            ftStatus = myFtdiDevice.SetLatency(0);

            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                // Wait for a key press
                Console.WriteLine("Failed to set latency (error " + ftStatus.ToString() + ")");
                Console.ReadKey();
                return;
            }


        }
        static public void ftdi_direct_close()
        {
            myFtdiDevice.Close();
        }


    }
}
