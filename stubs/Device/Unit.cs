// Stand-in for the hardware unit (SDM / VMU dash, the SDM-500 bootloader and the SDM700 loader):
// answers the serial commands of the suite from the memory, logs and files it holds or is given.
// Not the unit's firmware; see README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    class Unit
    {
        enum State { App, Boot500, Prog500, Boot700, Pages700 }

        const byte Ack = 0x06, Nak = 0x15;
        const string Prefix = "PLEX";
        // Model given on the command line -> the name part of the 10-character identity the code maps to it.
        public static readonly Dictionary<string, string> Models = new Dictionary<string, string>
        {
            { "SDM100", "SDM100" }, { "SDM102", "SDM102" }, { "SDM300", "SDM300" }, { "SDM301", "SDM301" },
            { "SDM500", "SDM500" }, { "SDM500GPS", "SDM501" }, { "SDM500PRO", "SDM502" }, { "SDM700", "SDM700" },
            { "SDM550", "SDM550" }, { "VMU900", "VMU900" },
        };

        public string Name;
        public ushort FirmwareVersion = 0x0100, ConfigVersion;
        public byte BootVersion = 120;
        public byte[] Memory = new byte[65536], Seed = new byte[65536];
        public byte[] EngineLog = new byte[4096];
        public byte[] Performance = new byte[400];
        public Dictionary<byte, List<byte[]>> Traffic = new Dictionary<byte, List<byte[]>>();
        public List<LogFileEntry> LogFiles = new List<LogFileEntry>();
        public byte[] LogMemory = new byte[0];
        public string HexOut, ImageOut;

        public class LogFileEntry { public uint Start, End, Epoch, Length; public ushort Can, Rs232; }

        State state = State.App;
        bool inFrame, escape;
        readonly List<byte> frame = new List<byte>();
        readonly StringBuilder line = new StringBuilder();
        FileStream image;
        int dfuLength, received;
        List<byte[]> stream;
        int streamIndex;

        public readonly MemoryStream Output = new MemoryStream();
        public bool Streaming { get { return stream != null && stream.Count > 0; } }

        public Unit(string model) { Name = Prefix + Models[model]; }

        void Send(params byte[] b) { Output.Write(b, 0, b.Length); }
        void Send(string s, params byte[] b) { Send(Encoding.ASCII.GetBytes(s)); Send(b); }

        public void Feed(byte b)
        {
            if (state == State.Prog500)
            {
                if (b != '\r') { line.Append((char)b); return; }
                if (HexOut != null) File.AppendAllText(HexOut, line + "\n");
                line.Clear();
                Send((byte)'O');
                return;
            }
            if (state == State.Pages700)
            {
                image?.WriteByte(b);
                received++;
                if (received % 256 == 0 || received == dfuLength)
                {
                    image?.Flush();
                    if (!Name.EndsWith("SDM550")) Send(Ack); // the SDM550 loader acknowledges no page
                }
                if (received == dfuLength) EndImage();
                return;
            }
            if (b == 0x02) { inFrame = true; escape = false; frame.Clear(); return; }
            if (inFrame)
            {
                if (escape) { frame.Add((byte)(b - 0x10)); escape = false; }
                else if (b == 0x10) escape = true;
                else if (b == 0x03) { inFrame = false; Command(frame.ToArray()); }
                else frame.Add(b);
                return;
            }
            // Raw bytes outside a frame: the bootloaders.
            if (b == 'Q' && (state == State.App || state == State.Boot500))
            {
                state = State.Boot500;
                Send((byte)'Q', BootVersion);
            }
            else if (state == State.Boot500 && (b == 'E' || b == 'U'))
            {
                if (HexOut != null) File.WriteAllText(HexOut, "");
                Send((byte)'E');
            }
            else if (state == State.Boot500 && b == 'P')
                state = State.Prog500;
            else if (state == State.Boot700 && b == 'P')
            {
                if (ImageOut != null) image = new FileStream(ImageOut, FileMode.Create);
                received = 0;
                state = dfuLength > 0 ? State.Pages700 : State.Boot700;
                Send((byte)'E');
            }
        }

        void EndImage()
        {
            image?.Dispose();
            image = null;
            state = State.App;
        }

        // The port was closed: a stream stops, a text or page transfer ends.
        public void Closed()
        {
            inFrame = false;
            stream = null;
            if (state == State.Prog500) state = State.App;
            if (state == State.Pages700) EndImage();
        }

        void Command(byte[] f)
        {
            string c = new string(f.Select(x => (char)x).ToArray());
            if (c.StartsWith("GID"))
                Send(Name, (byte)(FirmwareVersion >> 8), (byte)FirmwareVersion, (byte)(ConfigVersion >> 8), (byte)ConfigVersion);
            else if (c.StartsWith("RCL") && f.Length >= 5)
            {
                int addr = f[3] * 256 + f[4];
                byte[] data = new byte[16];
                Array.Copy(Memory, addr, data, 0, Math.Min(16, Memory.Length - addr));
                int ck = f[3] + f[4] + data.Sum(x => x);
                Send("RCL", f[3], f[4]);
                Send(data);
                Send((byte)(ck >> 8), (byte)ck);
            }
            else if (c.StartsWith("WCL") && f.Length >= 23)
            {
                int addr = f[3] * 256 + f[4];
                int ck = f[3] + f[4];
                for (int i = 0; i < 16; i++) ck += f[5 + i];
                bool ok = (ck & 0xFFFF) == f[21] * 256 + f[22];
                if (ok) Array.Copy(f, 5, Memory, addr, Math.Min(16, Memory.Length - addr));
                Send(ok ? Ack : Nak);
            }
            else if (c.StartsWith("RDS") || c.StartsWith("RCS") || c.StartsWith("UST") || c.StartsWith("CCA"))
                Send(Ack);
            else if (c.StartsWith("URD"))
            {
                Array.Copy(Seed, Memory, Memory.Length);
                Send(Ack);
            }
            else if (c.StartsWith("UEL"))
            {
                LogFiles.Clear();
                LogMemory = new byte[0];
                Send(Ack);
            }
            else if (c.StartsWith("UCE"))
            {
                Array.Clear(EngineLog, 0, 0xFF0);
                BitConverter.GetBytes((uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds()).CopyTo(EngineLog, 0xFF0);
                Send(Ack);
            }
            else if (c.StartsWith("UCT")) { Array.Clear(EngineLog, 0xFF8, 4); Send(Ack); }
            else if (c.StartsWith("UCO")) { Array.Clear(EngineLog, 0xFF4, 4); Send(Ack); }
            else if (c.StartsWith("REL")) { Send("REL"); Send(EngineLog); }
            else if (c.StartsWith("GPM")) { Send("GPM"); Send(Performance); }
            else if (c.StartsWith("RSTD")) state = State.App;
            else if (c.StartsWith("SMD") && f.Length >= 4)
            {
                Traffic.TryGetValue(f[3], out stream);
                streamIndex = 0;
            }
            else if (c.StartsWith("DFU") && f.Length >= 6)
            {
                dfuLength = (f[3] << 16) | (f[4] << 8) | f[5];
                state = State.Boot700;
            }
            else if (c.StartsWith("RLF"))
            {
                Send("RLF", (byte)LogFiles.Count);
                foreach (var l in LogFiles)
                    Send(BE(l.Start).Concat(BE(l.End)).Concat(BE(l.Epoch)).Concat(BE(l.Length))
                        .Concat(BE(l.Can).Skip(2)).Concat(BE(l.Rs232).Skip(2)).ToArray());
            }
            else if (c.StartsWith("RLP") && f.Length >= 7)
            {
                long addr = ((long)f[3] << 24) | ((long)f[4] << 16) | ((long)f[5] << 8) | f[6];
                byte[] page = new byte[256];
                if (addr < LogMemory.Length) Array.Copy(LogMemory, addr, page, 0, Math.Min(256, LogMemory.Length - addr));
                int sum = page.Sum(x => x) & 0xFFFF;
                Send("RLP");
                Send(page);
                Send((byte)(sum >> 8), (byte)sum);
            }
            // FE (option unlock): the unit refuses every code by sending nothing. CSP, PE*: no reply.
        }

        static byte[] BE(uint v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }

        // Next message of the running SMD stream: 01 02 'U' LEN payload.
        public void StreamNext()
        {
            byte[] p = stream[streamIndex++ % stream.Count];
            Send(1, 2, (byte)'U', (byte)p.Length);
            Send(p);
        }

        // A .pdc file: model, version (hex), row count (hex), then one 32-hex-digit row per 16 bytes from address 0.
        public void LoadPdc(string path)
        {
            string[] lines = File.ReadAllLines(path);
            ConfigVersion = Convert.ToUInt16(lines[1].Trim(), 16);
            int rows = Convert.ToInt32(lines[2].Trim(), 16);
            for (int r = 0; r < rows && 3 + r < lines.Length; r++)
                for (int i = 0; i < 16; i++)
                    Memory[16 * r + i] = Convert.ToByte(lines[3 + r].Substring(2 * i, 2), 16);
            Array.Copy(Memory, Seed, Memory.Length);
        }

        // Bus traffic: one message a line, hex bytes (CAN modes: the id first, up to 8 hex digits); '#' starts a comment.
        public void LoadTraffic(char mode, string path)
        {
            var list = new List<byte[]>();
            foreach (string l in File.ReadAllLines(path))
            {
                string[] t = l.Split('#')[0].Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0) continue;
                var bytes = t.Skip(mode == '3' ? 0 : 1).Select(x => Convert.ToByte(x, 16));
                list.Add((mode == '3' ? bytes : BE(Convert.ToUInt32(t[0], 16)).Concat(bytes)).ToArray());
            }
            Traffic[(byte)mode] = list;
        }

        // A log file made from a file of 256-byte pages, laid after the others on a page boundary.
        public void AddLogFile(string path, ushort can, ushort rs232)
        {
            byte[] data = File.ReadAllBytes(path);
            uint start = (uint)LogMemory.Length, pages = (uint)(data.Length + 255) / 256;
            byte[] mem = new byte[start + 256 * pages];
            LogMemory.CopyTo(mem, 0);
            data.CopyTo(mem, start);
            LogMemory = mem;
            LogFiles.Add(new LogFileEntry
            {
                Start = start, End = start + 256 * pages, Length = (uint)data.Length, Can = can, Rs232 = rs232,
                Epoch = (uint)new DateTimeOffset(File.GetLastWriteTimeUtc(path)).ToUnixTimeSeconds(),
            });
        }
    }
}
