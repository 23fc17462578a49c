using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CECommunicator.Tests
{
    /// <summary>
    /// Test helper: the panel stand-in and its RS-232 bridge, started with stubs/start-panel.sh as
    /// the README does, on a free port; the Bluetooth setting points at it. Type sends an
    /// operator's line (a code to learn, a sensor that trips).
    /// </summary>
    sealed class PanelStandIn : IDisposable
    {
        public const string SerialLink = "/dev/ttyUSB7";
        public readonly int Port;
        private readonly Process script;
        private readonly List<string> output = new List<string>();
        private int seen;

        public PanelStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "CECommunicator.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            var start = new ProcessStartInfo("bash", Path.Combine(root, "stubs/start-panel.sh") + " " + Port + " 1234 1.10")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["CE33_SERIAL_LINK"] = SerialLink;
            script = Process.Start(start);
            script.OutputDataReceived += (s, e) => { lock (output) output.Add(e.Data); };
            script.BeginOutputReadLine();
            WaitOutput("CE33 stand-in on");
            Environment.SetEnvironmentVariable("CE33_BLUETOOTH", "CE33=127.0.0.1:" + Port);
        }

        /// <summary>Waits for a line, printed after the last one waited for, that starts so.</summary>
        public void WaitOutput(string start)
        {
            for (int i = 0; i < 600; i++)
            {
                lock (output)
                    for (; seen < output.Count; seen++)
                        if (output[seen] != null && output[seen].StartsWith(start))
                        {
                            seen++;
                            return;
                        }
                Thread.Sleep(50);
            }
            throw new TimeoutException("stand-in did not print " + start);
        }

        public void Type(string line)
        {
            script.StandardInput.WriteLine(line);
            script.StandardInput.Flush();
        }

        public void Dispose()
        {
            lock (output) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " PANEL: " + string.Join("\nPANEL: ", output));
            Process.Start("kill", "-TERM " + script.Id).WaitForExit();
            script.WaitForExit(10000);
        }
    }
}
