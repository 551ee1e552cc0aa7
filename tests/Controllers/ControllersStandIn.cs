using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>Starts the stand-in device with the controllers' values (stubs/device/controllers/start) once.</summary>
    public class ControllersStandIn
    {
        public const string Address = "127.0.0.1";
        public const string Model = "Stand-in MFP 1000";
        /// <summary>
        /// Falls back to a fixed folder when the environment variable is unset; the sink log and
        /// the web services' state file are read from here.
        /// </summary>
        public static readonly string StateDir = Environment.GetEnvironmentVariable("FENVEVO_DEVICE_DIR") ?? "/tmp/fenvevo-device";

        /// <summary>Where the TCP 9100 sink's log ends now (it keeps all it gets).</summary>
        public static long SinkMark()
        {
            string log = Path.Combine(StateDir, "tcp9100.log");
            // A log that does not exist yet counts as length 0, so text from the first write after
            // the mark is still found.
            return File.Exists(log) ? new FileInfo(log).Length : 0;
        }

        /// <summary>Waits until the TCP 9100 sink has received the text after the mark.</summary>
        public static bool SinkReceived(string text, long mark)
        {
            string log = Path.Combine(StateDir, "tcp9100.log");
            // Polls up to 50 times with 100 ms pauses, about five seconds in all, then gives up
            // with false.
            for (int i = 0; i < 50; i++)
            {
                // Only the text past the mark is searched, so output left by earlier tests in the
                // log cannot match.
                if (File.Exists(log) && File.ReadAllText(log).Substring((int)mark).Contains(text))
                    return true;
                System.Threading.Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>An integer of the stand-in's SNMP tree, read through the adaptor.</summary>
        public static long SnmpInteger(string oid)
        {
            Fenvevo.Core.Adaptors.Snmp.SnmpTarget target = new Fenvevo.Core.Adaptors.Snmp.SnmpTarget(new Fenvevo.Core.Adaptors.Snmp.SnmpParams(Address).ToHashtable());
            return Fenvevo.Core.Adaptors.AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, oid).ToValue(0).Num;
        }

        public ControllersStandIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Stops at the file system root, where GetDirectoryName gives null and the NotNull
            // assertion below fails.
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs/device/controllers/start")))
                dir = Path.GetDirectoryName(dir);
            Assert.NotNull(dir);
            ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Path.Combine(dir, "stubs/device/controllers/start") + "\"") { UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                // Waits at most 60 seconds; ExitCode is then required to be 0.
                p.WaitForExit(60000);
                Assert.Equal(0, p.ExitCode);
            }
        }
    }

    [CollectionDefinition("controllers")]
    public class ControllersCollection : ICollectionFixture<ControllersStandIn> { }
}
