using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Fenvevo.Tests.Adaptors
{
    /// <summary>Starts the stand-in device (stubs/device/start); its state folder.</summary>
    public class DeviceStandIn
    {
        public static readonly string StateDir = Environment.GetEnvironmentVariable("FENVEVO_DEVICE_DIR") ?? "/tmp/fenvevo-device";

        public DeviceStandIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the binaries' folder to the first ancestor holding the script. Past the
            // root GetDirectoryName gives null, which the assertion catches.
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs/device/start")))
                dir = Path.GetDirectoryName(dir);
            Assert.NotNull(dir);
            ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Path.Combine(dir, "stubs/device/start") + "\"") { UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit(60000);
                Assert.Equal(0, p.ExitCode);
            }
        }
    }
}
