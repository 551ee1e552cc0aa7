/*
 * Shows the mail server settings as a two-column grid of labels and fields, filled from the stored
 * mail settings property when the page is constructed. Save writes a fresh property back only if a
 * field was edited. GetTreeNode returns a tree node whose Tag carries the page, so the page is
 * shown by whatever displays that node.
 */
using System.Windows.Forms;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
	/// <summary>
	/// The mail settings page of Tools > Options (property MAIL_SETTINGS_PROPERTY: Server, Port,
	/// SenderAddress, SenderName, UserId, Password), which the reports and notices are mailed with.
	/// </summary>
	public class MailSettingsOptionNode : IOptionNode
	{
		readonly Panel page = new Panel();
		/// <summary>
		/// Two columns make each AddRow call fill one row: the label lands in the first cell and
		/// its field in the second.
		/// </summary>
		readonly TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
		readonly TextBox tbServer = new TextBox { Name = "tbServer", Width = 240 };
		readonly NumericUpDown nudPort = new NumericUpDown { Name = "nudPort", Minimum = 1, Maximum = 65535 };
		readonly TextBox tbSenderAddress = new TextBox { Name = "tbSenderAddress", Width = 240 };
		readonly TextBox tbSenderName = new TextBox { Name = "tbSenderName", Width = 240 };
		readonly TextBox tbUserId = new TextBox { Name = "tbUserId", Width = 240 };
		readonly TextBox tbPassword = new TextBox { Name = "tbPassword", Width = 240, UseSystemPasswordChar = true };
		/// <summary>
		/// Set by any TextChanged after loading; while it is false, Save writes nothing.
		/// </summary>
		bool changed;

		public MailSettingsOptionNode()
		{
			AddRow("mail_settings_server", tbServer);
			AddRow("mail_settings_port", nudPort);
			AddRow("mail_settings_sender_address", tbSenderAddress);
			AddRow("mail_settings_sender_name", tbSenderName);
			AddRow("mail_settings_user_id", tbUserId);
			AddRow("mail_settings_password", tbPassword);
			Properties settings = PropertyService.Get<Properties>(EmailNotificationHandler.MailSettingsProperty, new Properties());
			tbServer.Text = settings.Get<string>("Server", string.Empty);
			// If the stored port lies outside 1–65535, setting Value throws
			// ArgumentOutOfRangeException and the page is never built.
			nudPort.Value = settings.Get<int>("Port", 25);
			tbSenderAddress.Text = settings.Get<string>("SenderAddress", string.Empty);
			tbSenderName.Text = settings.Get<string>("SenderName", string.Empty);
			tbUserId.Text = settings.Get<string>("UserId", string.Empty);
			tbPassword.Text = settings.Get<string>("Password", string.Empty);
			page.Controls.Add(table);
			// The handlers are attached only after the stored values are loaded, so loading itself
			// does not mark the page as changed. The loop also visits the labels, whose text is
			// already set by then.
			foreach (Control box in table.Controls)
				box.TextChanged += (s, e) => changed = true;
		}

		void AddRow(string label, Control box)
		{
			table.Controls.Add(new Label { Text = ResourceService.GetString(label), AutoSize = true, Anchor = AnchorStyles.Left });
			table.Controls.Add(box);
		}

		public TreeNode GetTreeNode()
		{
			return new TreeNode(ResourceService.GetString("mail_settings_option")) { Tag = page };
		}

		/// <summary>
		/// Stores the settings once they are edited; edited settings without a server are refused, as a
		/// report cannot be mailed without one.
		/// </summary>
		public bool Save()
		{
			// Returning true without writing leaves the stored settings exactly as they were.
			if (!changed) return true;
			if (tbServer.Text.Trim().Length == 0) {
				MessageBox.Show(page.FindForm(), LocalizeManager.GetLocalized("device_properties_report_message_mail_settings_option_not_configured"),
					WorkbenchForm.Instance != null ? WorkbenchForm.Instance.ApplicationName : string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// A new property object replaces the stored one, so any key other than these six is
			// dropped. Server and sender address are trimmed, while name, user id and password are
			// stored exactly as typed.
			Properties settings = new Properties();
			settings.Set("Server", tbServer.Text.Trim());
			settings.Set("Port", (int)nudPort.Value);
			settings.Set("SenderAddress", tbSenderAddress.Text.Trim());
			settings.Set("SenderName", tbSenderName.Text);
			settings.Set("UserId", tbUserId.Text);
			settings.Set("Password", tbPassword.Text);
			PropertyService.Set(EmailNotificationHandler.MailSettingsProperty, settings);
			return true;
		}
	}
}
