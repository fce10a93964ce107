using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace IxriTro.Tests
{
    /// <summary>
    /// Starts the device stand-in (stubs/Device) as a given model with its options (data files),
    /// reads the port name it prints, and stops it again. Pause/Resume freeze it, so the port is
    /// there but nothing answers (a unit that is switched off behind its adapter).
    /// </summary>
    public sealed class TestDevice : IDisposable
    {
        [DllImport("libc")] static extern int kill(int pid, int sig);

        readonly Process process;
        public string Port { get; }

        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "IxriTroSuite.slnx"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        public TestDevice(string model, params string[] options)
        {
            string exe = Path.Combine(Root, "stubs", "Device", "bin", "Debug", "net48", "DeviceStandIn.exe");
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + model + " " + string.Join(" ", Array.ConvertAll(options, o => "\"" + o + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            process = Process.Start(psi);
            Port = process.StandardOutput.ReadLine();
            if (Port == null) throw new InvalidOperationException("the device stand-in did not start");
        }

        public void Pause() { kill(process.Id, 19); }
        public void Resume() { kill(process.Id, 18); }

        public void Dispose()
        {
            Resume();
            kill(process.Id, 15);
            if (!process.WaitForExit(5000)) process.Kill();
            process.Dispose();
        }
    }
}
