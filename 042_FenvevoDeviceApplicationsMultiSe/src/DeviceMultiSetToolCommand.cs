/*
 * Opens the multi-set dialog modally as a workbench tool command and disposes it once the dialog
 * closes.
 */
using System.Windows.Forms;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.MultiSet
{
	public sealed class DeviceMultiSetToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
		    using (MultiSetDlg dlg = new MultiSetDlg())
		    {
			    dlg.ShowDialog();
		    }
		}
	}
}
