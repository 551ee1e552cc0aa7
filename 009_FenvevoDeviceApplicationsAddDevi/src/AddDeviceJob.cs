using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Quartz;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddDeviceWizard.Gui;

namespace Fenvevo.Device.Applications.AddDeviceWizard
{
    /// <summary>
    /// A scheduled discovery: runs the discovery of the job's "discovery-parameters" through
    /// DiscoveryProgressDlg on the workbench's thread, as the wizard does when it runs at once.
    /// </summary>
    public class AddDeviceJob : IJob
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        public Task Execute(IJobExecutionContext context)
        {
            DiscoveryParameters parameters = context.JobDetail.JobDataMap.Get(AddDeviceWizard.PARAMETERS_KEY) as DiscoveryParameters;
            if (parameters == null)
            {
                log.Error("AddDeviceJob: " + context.JobDetail.Key + " has no discovery parameters");
                return Task.CompletedTask;
            }
            log.Info("AddDeviceJob: " + context.JobDetail.Key + " starts a discovery");
            MethodInvoker start = delegate
            {
                DiscoveryProgressDlg dlg = new DiscoveryProgressDlg();
                dlg.Parameters = (DiscoveryParameters)parameters.Clone();
                dlg.startDiscover();
            };
            WorkbenchForm workbench = WorkbenchForm.Instance;
            if (workbench != null && workbench.IsHandleCreated)
                workbench.BeginInvoke(start);
            else
            {
                // No workbench: the dialog runs on a thread of its own with a message loop (its
                // workers and timer post to it) and ends the loop when it closes.
                Thread thread = new Thread(delegate()
                {
                    DiscoveryProgressDlg dlg = new DiscoveryProgressDlg();
                    dlg.Parameters = (DiscoveryParameters)parameters.Clone();
                    Application.Run(dlg);
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
            }
            return Task.CompletedTask;
        }
    }
}
