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

        public ControllersStandIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs/device/controllers/start")))
                dir = Path.GetDirectoryName(dir);
            Assert.NotNull(dir);
            ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Path.Combine(dir, "stubs/device/controllers/start") + "\"") { UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit(60000);
                Assert.Equal(0, p.ExitCode);
            }
        }
    }

    [CollectionDefinition("controllers")]
    public class ControllersCollection : ICollectionFixture<ControllersStandIn> { }
}
