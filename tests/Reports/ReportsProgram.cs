using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;

namespace Fenvevo.Tests.Reports
{
	/// <summary>The mail settings as the program's reports and notifications read them.</summary>
	public static class ReportsProgram
	{
		/// <summary>The mail settings saved on their Tools > Options page (060's node from its add-in): this machine's server at the port, a sender.</summary>
		public static void SaveMailSettings(int smtpPort)
		{
			AddInTree.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", "060_DevicePropertiesReport.addin"));
			IOptionNode page = AddInTree.BuildItems<IOptionNode>("/Fenvevo/Workbench/Options", null).OfType<Fenvevo.Device.Applications.DevicePropertiesReport.MailSettingsOptionNode>().Single();
			Control panel = (Control)page.GetTreeNode().Tag;
			panel.Controls.Find("tbServer", true)[0].Text = "127.0.0.1";
			((NumericUpDown)panel.Controls.Find("nudPort", true)[0]).Value = smtpPort;
			panel.Controls.Find("tbSenderAddress", true)[0].Text = "fenvevo@localhost";
			if (!page.Save()) throw new InvalidOperationException("the mail settings page refused the settings");
		}
	}
}
