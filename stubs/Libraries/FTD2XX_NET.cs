// Stand-in for FTD2XX_NET, the .NET wrapper of the FTDI D2XX USB driver, which no registry serves.
// It is a stand-in, not the vendor's library: it finds FTDI adapters by the links udev makes under
// /dev/serial/by-id/usb-FTDI_*, and reaches the chosen one through System.IO.Ports.SerialPort on its
// serial device, so the direct path talks to the same unit as the virtual COM port.
// Only the members this suite's code calls are here.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace FTD2XX_NET
{
    /// <summary>
    /// Only six statuses are declared, numbered 0 to 5 in order. From FT_DEVICE_NOT_FOUND on, their
    /// numbers therefore differ from the library's enum, which has FT_INVALID_HANDLE as 1 and
    /// another status between FT_IO_ERROR and FT_INVALID_PARAMETER. Only the names carry over.
    /// </summary>
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
        }

        public enum FT_DEVICE
        {
            FT_DEVICE_UNKNOWN = 0,
        }

        public class FT_DEVICE_INFO_NODE
        {
            public uint Flags;
            public FT_DEVICE Type;
            public uint ID;
            public uint LocId;
            public string SerialNumber;
            public string Description;
        }

        public class FT_DATA_BITS
        {
            public const byte FT_BITS_8 = 8;
        }

        public class FT_STOP_BITS
        {
            public const byte FT_STOP_BITS_1 = 0;
        }

        public class FT_PARITY
        {
            public const byte FT_PARITY_NONE = 0;
        }

        public class FT_FLOW_CONTROL
        {
            public const ushort FT_FLOW_NONE = 0;
        }

        private const string ByIdFolder = "/dev/serial/by-id";
        private const string LinkPrefix = "usb-FTDI_";

        private SerialPort port;
        private uint readTimeout;   // milliseconds, 0 waits until all bytes are there
        private byte latency;

        // Link names look like usb-FTDI_<product>_<serial>-if00-port0, with '_' for the product's spaces.
        private static string[] Links()
        {
            try
            {
                if (!Directory.Exists(ByIdFolder)) return new string[0];
                return Directory.GetFileSystemEntries(ByIdFolder, LinkPrefix + "*").Where(File.Exists).OrderBy(p => p, StringComparer.Ordinal).ToArray();
            }
            catch (Exception) { return new string[0]; }
        }

        private static FT_DEVICE_INFO_NODE Describe(string link)
        {
            string name = Path.GetFileName(link).Substring(LinkPrefix.Length);
            int cut = name.LastIndexOf("-if", StringComparison.Ordinal);
            if (cut > 0) name = name.Substring(0, cut);
            int sep = name.LastIndexOf('_');
            // The library reads the chip type, USB ids and location from the device; here Type is
            // always FT_DEVICE_UNKNOWN and Flags, ID and LocId stay 0. The rest comes from the
            // link name: usb-FTDI_My_Adapter_X1-if00-port0 loses its prefix and -if00-port0, the
            // text after the last '_' gives serial X1, and the remainder gives description My
            // Adapter.
            return new FT_DEVICE_INFO_NODE
            {
                Type = FT_DEVICE.FT_DEVICE_UNKNOWN,
                SerialNumber = sep < 0 ? "" : name.Substring(sep + 1),
                Description = (sep < 0 ? name : name.Substring(0, sep)).Replace('_', ' '),
            };
        }

        private bool IsOpen => port != null && port.IsOpen;

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)Links().Length;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            string[] links = Links();
            if (devicelist.Length < links.Length) return FT_STATUS.FT_INVALID_PARAMETER;
            for (int i = 0; i < devicelist.Length; i++)
            {
                devicelist[i] = i < links.Length ? Describe(links[i]) : new FT_DEVICE_INFO_NODE { SerialNumber = "", Description = "" };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByDescription(string description)
        {
            if (IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            string link = Links().FirstOrDefault(l => Describe(l).Description == description);
            if (link == null) return FT_STATUS.FT_DEVICE_NOT_FOUND;
            try
            {
                port = new SerialPort(link);
                port.Open();
                return FT_STATUS.FT_OK;
            }
            catch (Exception)
            {
                port = null;
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
        }

        private FT_STATUS Apply(Action change, FT_STATUS failure)
        {
            if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            try
            {
                change();
                return FT_STATUS.FT_OK;
            }
            catch (Exception) { return failure; }
        }

        public FT_STATUS SetBaudRate(uint baudRate)
        {
            return Apply(() => port.BaudRate = (int)baudRate, FT_STATUS.FT_INVALID_BAUD_RATE);
        }

        public FT_STATUS SetDataCharacteristics(byte dataBits, byte stopBits, byte parity)
        {
            if (parity > (byte)Parity.Space || (stopBits != 0 && stopBits != 2)) return FT_STATUS.FT_INVALID_PARAMETER;
            return Apply(() =>
            {
                port.DataBits = dataBits;
                port.StopBits = stopBits == 0 ? StopBits.One : StopBits.Two;
                port.Parity = (Parity)parity;
            }, FT_STATUS.FT_INVALID_PARAMETER);
        }

        // Only "no flow control" is offered by this stand-in.
        public FT_STATUS SetFlowControl(ushort flowControl, byte xon, byte xoff)
        {
            if (flowControl != FT_FLOW_CONTROL.FT_FLOW_NONE) return FT_STATUS.FT_INVALID_PARAMETER;
            return Apply(() => port.Handshake = Handshake.None, FT_STATUS.FT_IO_ERROR);
        }

        // A timeout of 0 waits for ever.
        public FT_STATUS SetTimeouts(uint readTimeout, uint writeTimeout)
        {
            return Apply(() =>
            {
                this.readTimeout = readTimeout;
                port.WriteTimeout = writeTimeout == 0 ? SerialPort.InfiniteTimeout : (int)writeTimeout;
            }, FT_STATUS.FT_INVALID_PARAMETER);
        }

        // The latency timer belongs to the chip; a serial device has none, so it is only kept.
        public FT_STATUS SetLatency(byte latency)
        {
            return Apply(() => this.latency = latency, FT_STATUS.FT_IO_ERROR);
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            try
            {
                port.Write(dataBuffer, 0, numBytesToWrite);
                numBytesWritten = (uint)numBytesToWrite;
                return FT_STATUS.FT_OK;
            }
            catch (Exception) { return FT_STATUS.FT_IO_ERROR; }
        }

        // Returns when numBytesToRead bytes are in, or when the read timeout has passed with fewer.
        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            if (numBytesToRead > dataBuffer.Length) return FT_STATUS.FT_INVALID_PARAMETER;
            try
            {
                Stopwatch clock = Stopwatch.StartNew();
                while (numBytesRead < numBytesToRead)
                {
                    int waiting = port.BytesToRead;
                    if (waiting > 0)
                    {
                        int want = (int)Math.Min((uint)waiting, numBytesToRead - numBytesRead);
                        numBytesRead += (uint)port.Read(dataBuffer, (int)numBytesRead, want);
                    }
                    else if (readTimeout != 0 && clock.ElapsedMilliseconds >= readTimeout)
                    {
                        break;
                    }
                    else
                    {
                        Thread.Sleep(1);
                    }
                }
                return FT_STATUS.FT_OK;
            }
            catch (Exception) { return FT_STATUS.FT_IO_ERROR; }
        }

        public FT_STATUS Close()
        {
            if (port == null) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            try { port.Close(); }
            catch (Exception) { }
            port = null;
            return FT_STATUS.FT_OK;
        }
    }
}
