/*
 * Starts responder.py under python3 on a loopback port and waits until the port accepts
 * connections before the constructor returns. Dispose kills the process if it is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Fenvevo.Tests.Sellelor.Gui
{
    /// <summary>Runs stubs/device/sellelor/responder.py on a free loopback port for one test.</summary>
    internal sealed class StandInDevice : IDisposable
    {
        private readonly Process process;

        public int Port { get; private set; }

        /// <summary>On a free port, or on the port given (the front panel dialog's is fixed).</summary>
        public StandInDevice(int port = 0)
        {
            // Port 0 lets the system choose a free port. The listener is stopped at once so that
            // the responder can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the base directory until a folder containing the stubs path is found,
            // and runs the script from there.
            while (!File.Exists(Path.Combine(dir, "stubs/device/sellelor/responder.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            process = Process.Start(new ProcessStartInfo("python3",
                "stubs/device/sellelor/responder.py --port " + Port) { WorkingDirectory = dir, UseShellExecute = false });
            // Polls up to 100 times, 100 ms apart, which is about 10 s, and returns as soon as a
            // connection succeeds.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            // Kills the process only if it is still running.
            if (!process.HasExited)
                process.Kill();
        }
    }
}
