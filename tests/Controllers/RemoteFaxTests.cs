using System.IO;
using System.Linq;
using System.Threading;
using Fenvevo.Core.Common;
using Fenvevo.Core.Services.MailSlot;
using Fenvevo.Device.Controllers.RemoteFAXController;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>016's remote-fax controllers: the device's status and model over SNMP, and over the client tool's mailslots.</summary>
    [Collection("controllers")]
    public class RemoteFaxTests
    {
        [Fact]
        public void SnmpControllerReadsTheStandInsModelAndStatus()
        {
            // The controller relies on this shared setting as well as the address passed to each
            // call.
            ApplicationData.DeviceIP = ControllersStandIn.Address;
            SNMPController controller = new SNMPController();
            string model = controller.GetDeviceBaseModelName(ControllersStandIn.Address);
            Assert.Equal("Stand-in MFP", model);
            Assert.True(ModelHandler.Instance.isDeviceQST(model));
            Assert.Equal("Ready", controller.GetDeviceStatus(ControllersStandIn.Address));

            // the first error octet with its top bit set (low paper) is a device error, not no status
            string state = Path.Combine(ControllersStandIn.StateDir, "device-mib.state");
            string[] kept = File.ReadAllLines(state);
            // Drops the existing line for that OID and appends an overriding value. The trailing
            // space in the prefix keeps a longer OID that starts with the same digits from being
            // dropped.
            File.WriteAllLines(state, kept.Where(l => !l.StartsWith(".1.3.6.1.2.1.25.3.5.1.2.1 ")).Concat(new[] { ".1.3.6.1.2.1.25.3.5.1.2.1 octet 80" }).ToArray());
            try
            {
                Assert.Equal("Device error", controller.GetDeviceStatus(ControllersStandIn.Address));
            }
            finally
            {
                // The original file is written back even when the assertion fails, so later tests
                // see the usual status.
                File.WriteAllLines(state, kept);
            }
        }

        [Fact]
        public void MailSlotControllerTakesTheStatusCodeTheClientToolAnswers()
        {
            ApplicationData.DriverName = ControllersStandIn.Model + " KX";
            // Adding the process ID makes the slot names unique to this run.
            ApplicationData.DeviceName = "standin" + System.Diagnostics.Process.GetCurrentProcess().Id;
            MailSlotController controller = new MailSlotController();
            using (MailSlotServer tool = new MailSlotServer(@"jalrovik\rwa\server\" + ApplicationData.DeviceName))
            {
                Thread answer = new Thread(() =>
                {
                    string request = null;
                    // Polls the tool's slot up to 500 times, 10 ms apart, for the controller's
                    // request.
                    for (int i = 0; i < 500 && request == null; i++, Thread.Sleep(10))
                        request = tool.GetNextMessage();
                    MailSlotClient reply = new MailSlotClient(@"jalrovik\rwa\remotefax\" + ApplicationData.DeviceName);
                    // The controller's reply slot is created only after this thread starts, so
                    // IOException is retried up to 100 times. The answer is the request followed
                    // by a CODE line and a DISPLAY line.
                    for (int i = 0; i < 100; i++, Thread.Sleep(10))
                        try { reply.SendMessage(request + "\r\nCODE=10003\r\nDISPLAY=\"Printing\""); break; } catch (System.IO.IOException) { }
                });
                answer.Start();
                controller.InitRemoteFaxMailslotServer();
                try
                {
                    Assert.Equal("Busy", controller.GetDeviceStatus());
                }
                finally
                {
                    // Clearing the flag stops the controller's mailslot loop; Join then waits
                    // until the reply thread has finished.
                    controller.isRFMailSlotRunning = false;
                    answer.Join();
                }
            }
        }
    }
}
