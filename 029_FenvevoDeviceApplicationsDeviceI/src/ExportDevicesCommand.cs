/*
 * Menu command that exports the all-devices table to an XML or CSV file the user picks.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceInfoExport
{
    public class ExportDevicesCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            Export.Instance.ExportAllDevices();
        }
    }
}
