/*
 * Menu command that opens the broadcast dialog for the items selected in the active manager view.
 */
using System.Net.Security;
using System.Net.Sockets;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Fenvevo.Device.Applications.TcpSendData.Gui;
using Fenvevo.Device.Applications.TcpSendData.Resources;

using ICSharpCode.Core;
using Fenvevo.Core.CoreServices;
using Fenvevo.Core.Utils;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.TcpSendData
{
	public sealed class TcpSendDataMenuCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{			
			// The dialog is shown modally only when something is selected, and the using block
			// disposes it once it closes.
			if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount != 0)
				using (BroadcastDlg form = new BroadcastDlg(WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds))
					form.ShowDialog();
		}
	}
}
