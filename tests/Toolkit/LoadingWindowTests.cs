using System.Collections;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Xunit;

namespace Fenvevo.Tests.Toolkit
{
    [Collection("Toolkit windows")]
    public class LoadingWindowTests
    {
        [Fact]
        public void RunsItsThreadWithTheParametersAndKeepsTheResult()
        {
            using (LoadingWindow window = new LoadingWindow())
            {
                window.Interval = 0;
                window.SetWindowCaption("Export");
                window.Parameters["fileName"] = "devices.csv";
                // The routine gets the window's parameters with the window as "progress-sender",
                // as the multi-set copiers' threads do.
                window.ProcessTread = new Thread(delegate(object data)
                {
                    Hashtable parameters = (Hashtable)data;
                    IProgressSender sender = (IProgressSender)parameters["progress-sender"];
                    sender.SendMessage("exported " + parameters["fileName"], ProgressSenderIconList.successfully);
                    sender.Result = parameters["fileName"];
                    sender.CloseProgress();
                });
                // Closes the window should the routine never end, so the run reports instead of hanging.
                System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer { Interval = 20000 };
                guard.Tick += delegate { guard.Stop(); window.Close(); };
                guard.Start();

                window.ShowDialog();
                guard.Stop();

                Assert.Equal("devices.csv", window.Result);
                Assert.False(window.IsCanceled);
                Assert.Equal("Export", window.Text);
            }
        }
    }
}
