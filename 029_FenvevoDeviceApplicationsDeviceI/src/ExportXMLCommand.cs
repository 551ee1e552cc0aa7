using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceInfoExport
{
    /// <summary>
    /// This class is linked to the toolbar item defined in the .AddIn files
    /// It is loaded form the XML
    /// </summary>
    public class ExportXMLCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// Exports the current device list to an XML spreadsheet through a save dialog.
        /// </summary>
        public override void Run()
        {
            Export.Instance.ExportToXML();
        }
    }
}
