using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Xunit;

namespace Fenvevo.Tests.Toolkit
{
    [Collection("Toolkit windows")]
    public class LoadingWindowTests
    {
        [Fact]
        public void RunsItsRoutineWithTheParametersAndKeepsTheResult()
        {
            using (LoadingWindow window = new LoadingWindow())
            {
                window.Interval = 0;
                window.SetWindowCaption("Export");
                window.ProcessParamsDelegate = delegate(IProgressSender sender, object[] prms)
                {
                    sender.SendMessage("exported " + prms[0], ProgressSenderIconList.successfully);
                    sender.Result = (string)prms[0] + ":" + prms[1];
                    sender.CloseProgress();
                };
                window.AddParameter("devices.csv");
                window.AddParameter(3);

                window.ShowDialog();

                Assert.Equal("devices.csv:3", window.Result);
                Assert.False(window.IsCanceled);
                Assert.Equal("Export", window.Text);
            }
        }
    }
}
