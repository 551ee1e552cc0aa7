/*
 * Menu command that opens the device properties report window modally and closes it once the
 * dialog returns. Any exception from that is logged to the shared log instead of propagating.
 */
using System;
using System.Windows.Forms;

using ICSharpCode.Core;
using log4net;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    /// <summary>
    /// Sayaç raporları çalıştırır.
    /// </summary>
    public sealed class CounterReportMenuCommand: AbstractKMToolCommand
	{
        public static ILog logger = LogManager.GetLogger("fenvevo.log");

		public override void Run()
		{
			try
			{
                DevicePropertiesReports window = new DevicePropertiesReports();
                window.ShowDialog();
                window.Close();   
			}
			catch (Exception ex)
			{
				logger.Error("CounterReport.CounterReportsMenuCommand.Run().", ex);
			}
		}
    }
}
