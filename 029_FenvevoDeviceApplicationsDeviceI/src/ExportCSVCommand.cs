/*
 * Menu command whose Run only calls ExportToCSV on the shared Export.Instance object.
 */
using Fenvevo.Core.Workbench;


namespace Fenvevo.Device.Applications.DeviceInfoExport
{
  public class ExportCSVCommand : AbstractKMMenuCommand
  {
    /// <summary>
    /// Выполнение команды.
    /// </summary>
    public override void Run()
    {
      Export.Instance.ExportToCSV();
    }
  }
}
