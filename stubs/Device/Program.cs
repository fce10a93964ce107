// Stand-in for the hardware unit on its USB serial port: opens a pseudo-terminal, links it as
// /dev/ttyUSB<n> and /dev/serial/by-id/usb-FTDI_FT230X_Basic_UART_<serial>-if00-port0, prints the
// port name and answers the suite's commands (Unit.cs) until stopped. See README.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace DeviceStandIn
{
    /// <summary>
    /// Emulates a serial device on Linux for the unit model named by the first argument; the
    /// remaining arguments are read as option/value pairs that load data into a Unit or set its
    /// fields, and a trailing unpaired argument is ignored. Main opens a pseudo-terminal, puts it
    /// in raw mode, removes any /dev/ttyUSB* or by-id links still pointing at it, then links it as
    /// the first free /dev/ttyUSB&lt;n&gt; plus a by-id name (serial defaulting to DS and six
    /// digits of n) and prints the port path on stdout. Run then polls the master until SIGTERM,
    /// SIGINT or SIGHUP, passing each byte read to Unit.Feed and writing Unit.Output back through
    /// Flush. A hang-up calls Closed once per open period, and while Streaming is set, StreamNext
    /// runs every 20 ms. On exit the two links are removed and the master is closed.
    /// </summary>
    static class Program
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern int ptsname_r(int fd, byte[] buf, IntPtr len);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr n);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr n);
        [DllImport("libc", SetLastError = true)] static extern int poll(ref PollFd fds, uint n, int timeout);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string path);
        [DllImport("libc")] static extern int unlink(string path);

        [StructLayout(LayoutKind.Sequential)] struct PollFd { public int fd; public short events, revents; }
        const short POLLIN = 1, POLLHUP = 0x10;
        const int O_RDWR = 2, O_NOCTTY = 0x100, EEXIST = 17;

        static int Main(string[] args)
        {
            if (args.Length == 0 || !Unit.Models.ContainsKey(args[0]))
            {
                Console.Error.WriteLine("usage: DeviceStandIn <" + string.Join("|", Unit.Models.Keys) + "> [--pdc file] [--engine-log file]\n" +
                    "  [--perf file] [--can1|--can2|--rs232 file] [--log pages[,can,rs232]]... [--boot-version n]\n" +
                    "  [--firmware-version n] [--hex-out file] [--image-out file] [--serial s]");
                return 2;
            }
            var unit = new Unit(args[0]);
            string serial = null;
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--pdc": unit.LoadPdc(v); break;
                    case "--engine-log": Fill(unit.EngineLog, v); break;
                    case "--perf": Fill(unit.Performance, v); break;
                    case "--can1": unit.LoadTraffic('1', v); break;
                    case "--can2": unit.LoadTraffic('2', v); break;
                    case "--rs232": unit.LoadTraffic('3', v); break;
                    case "--log":
                        string[] p = v.Split(',');
                        unit.AddLogFile(p[0], p.Length > 1 ? ushort.Parse(p[1]) : (ushort)0, p.Length > 2 ? ushort.Parse(p[2]) : (ushort)0);
                        break;
                    case "--boot-version": unit.BootVersion = byte.Parse(v); break;
                    case "--firmware-version": unit.FirmwareVersion = ushort.Parse(v); break;
                    case "--hex-out": unit.HexOut = v; break;
                    case "--image-out": unit.ImageOut = v; break;
                    case "--serial": serial = v; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }

            int master = posix_openpt(O_RDWR | O_NOCTTY);
            byte[] name = new byte[128];
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0 || ptsname_r(master, name, (IntPtr)name.Length) != 0)
            {
                Console.Error.WriteLine("cannot open a pseudo-terminal");
                return 1;
            }
            string pts = System.Text.Encoding.ASCII.GetString(name, 0, Array.IndexOf(name, (byte)0));
            // Raw mode on the slave, then close it: POLLHUP on the master then tells whether the port is open.
            int slave = open(pts, O_RDWR | O_NOCTTY);
            byte[] tio = new byte[256];
            tcgetattr(slave, tio);
            cfmakeraw(tio);
            tcsetattr(slave, 0, tio);
            close(slave);

            // A link to this pseudo-terminal was left by a stand-in that was killed: it is stale (as udev drops an unplugged adapter's links).
            string[] byIdLinks = Directory.Exists("/dev/serial/by-id") ? Directory.GetFileSystemEntries("/dev/serial/by-id") : new string[0];
            foreach (string link in Directory.GetFileSystemEntries("/dev", "ttyUSB*").Concat(byIdLinks))
            {
                var info = new Mono.Unix.UnixSymbolicLinkInfo(link);
                if (info.IsSymbolicLink && info.ContentsPath == pts) unlink(link);
            }
            string port = null;
            for (int n = 0; port == null && n < 256; n++)
            {
                if (symlink(pts, "/dev/ttyUSB" + n) == 0) { port = "/dev/ttyUSB" + n; serial = serial ?? "DS" + n.ToString("D6"); }
                else if (Marshal.GetLastWin32Error() != EEXIST) break;
            }
            if (port == null)
            {
                Console.Error.WriteLine("cannot link the pseudo-terminal as /dev/ttyUSB<n>");
                return 1;
            }
            Directory.CreateDirectory("/dev/serial/by-id");
            string byId = "/dev/serial/by-id/usb-FTDI_FT230X_Basic_UART_" + serial + "-if00-port0";
            unlink(byId);
            symlink(pts, byId);
            Console.WriteLine(port);
            Console.Out.Flush();
            Console.Error.WriteLine("{0} stand-in on {1} ({2}, {3})", args[0], port, pts, byId);

            var signals = new[] { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGHUP) };
            try { Run(master, unit, signals); }
            finally
            {
                unlink(port);
                unlink(byId);
                close(master);
            }
            return 0;
        }

        static void Fill(byte[] target, string path)
        {
            byte[] b = File.ReadAllBytes(path);
            Array.Copy(b, target, Math.Min(b.Length, target.Length));
        }

        static void Run(int master, Unit unit, UnixSignal[] signals)
        {
            byte[] buf = new byte[4096];
            bool open = false;
            var clock = System.Diagnostics.Stopwatch.StartNew();
            long nextMessage = 0;
            while (!Array.Exists(signals, s => s.IsSet))
            {
                var pfd = new PollFd { fd = master, events = POLLIN };
                poll(ref pfd, 1, unit.Streaming ? 1 : 20);
                bool hup = (pfd.revents & POLLHUP) != 0;
                // On a hang-up, first take everything still queued (a frame sent right before the close).
                while ((pfd.revents & POLLIN) != 0)
                {
                    long n = (long)read(master, buf, (IntPtr)buf.Length);
                    if (n <= 0) break;
                    for (int i = 0; i < n; i++) unit.Feed(buf[i]);
                    Flush(master, unit);
                    if (!hup) break;
                }
                if (hup)
                {
                    if (open) unit.Closed();
                    open = false;
                    Flush(master, unit);
                    Thread.Sleep(2);
                    continue;
                }
                open = true;
                if (unit.Streaming)
                {
                    if (nextMessage < clock.ElapsedMilliseconds - 20) nextMessage = clock.ElapsedMilliseconds;
                    for (; nextMessage <= clock.ElapsedMilliseconds && unit.Streaming; nextMessage += 20) unit.StreamNext();
                    Flush(master, unit);
                }
            }
        }

        static void Flush(int master, Unit unit)
        {
            byte[] data = unit.Output.ToArray();
            unit.Output.SetLength(0);
            for (int off = 0; off < data.Length;)
            {
                byte[] chunk = new byte[data.Length - off];
                Array.Copy(data, off, chunk, 0, chunk.Length);
                long n = (long)write(master, chunk, (IntPtr)chunk.Length);
                if (n <= 0) { if (Marshal.GetLastWin32Error() == 4) continue; break; }
                off += (int)n;
            }
        }
    }
}
