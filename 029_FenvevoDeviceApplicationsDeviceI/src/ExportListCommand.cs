/*
 * Menu command that exports the viewed device list to XML or CSV with all available columns.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceInfoExport
{
    public class ExportListCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            Export.Instance.ExportList();
        }
    }
}
