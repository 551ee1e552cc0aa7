/*
 * Imports a background image, chosen in a dialog, into the shared device map.
 */
using System.Windows.Forms;


using Fenvevo.Device.Applications.DeviceMap.Gui;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceMap
{
	public class ImportMapBGToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
			using (ImportBackgroundDlg dlg = new ImportBackgroundDlg()) {
				if (dlg.ShowDialog() != DialogResult.OK) return;

                // The map saves the chosen file first, and the name it returns becomes the
                // background in place of the original path.
                string tempfilename = DeviceMap.Gui.DeviceMap.Instance.SaveMapBackground(dlg.BackgroundFileFullPath);
                DeviceMap.Gui.DeviceMap.Instance.Background = tempfilename;
			}
		}
	}
}
