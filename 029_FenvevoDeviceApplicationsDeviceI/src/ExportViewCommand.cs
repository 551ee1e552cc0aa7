/*
 * Menu command that exports the viewed devices, in the displayed columns, to XML or CSV.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceInfoExport
{
    public class ExportViewCommand : AbstractKMMenuCommand
    {
        public override void Run()
        {
            Export.Instance.ExportView();
        }
    }
}
