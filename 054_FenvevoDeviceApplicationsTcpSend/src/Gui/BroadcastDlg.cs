/*
 * A modal form that reads one file once and writes the same bytes to every device in its list,
 * marking each row completed or failed as it goes. The device list's index i is also the row index
 * in lvDevices, and BtnApplyClick relies on that pairing. CheckPath, ReadData and Send are static
 * and hold no form state, so the path check, file loading and sending can run without the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using log4net;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.TcpSendData.Resources;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.TcpSendData.Gui
{
	/// <summary>
	/// Sends one file (a PRESCRIBE/PJL command file, or a PDF wrapped in PJL by PDF_Handler) to the
	/// raw printing port of every selected device, one result row per device.
	/// </summary>
	public class BroadcastDlg : Form
	{
		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
		private readonly List<string> deviceIds;
		private Label lblInfo = new Label();
		private Label lblDevices = new Label();
		private TextBox tbFile = new TextBox { Name = "tbFile" };
		private Button btnBrowse = new Button();
		private ListView lvDevices = new ListView();
		private Button btnApply = new Button();
		private Button btnCancel = new Button();

		public BroadcastDlg(List<string> selectedDeviceIds)
		{
			// Copied so that later changes to the caller's list cannot break the pairing between
			// device ids and list rows.
			deviceIds = new List<string>(selectedDeviceIds);
			InitializeComponent();
			WindowManager.SetFormIcon(this);
			foreach (string id in deviceIds)
			{
				ListViewItem item = new ListViewItem(DeviceText(id));
				// The second column starts empty and receives each device's send result in
				// BtnApplyClick.
				item.SubItems.Add(string.Empty);
				lvDevices.Items.Add(item);
			}
		}

		private void InitializeComponent()
		{
			Text = StringResource.dialog_device_TcpSendData;
			ClientSize = new Size(520, 330);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			lblInfo.SetBounds(12, 10, 496, 42);
			lblInfo.Text = StringResource.preSendMessage;
			tbFile.SetBounds(12, 58, 410, 22);
			btnBrowse.SetBounds(430, 57, 78, 24);
			btnBrowse.Text = "...";
			btnBrowse.Click += BtnBrowseClick;
			lblDevices.SetBounds(12, 90, 496, 18);
			lblDevices.Text = StringResource.devices_selected + ": " + deviceIds.Count;
			lvDevices.SetBounds(12, 110, 496, 174);
			lvDevices.View = View.Details;
			lvDevices.FullRowSelect = true;
			lvDevices.Columns.Add(StringResource.deviceInfo, 300);
			lvDevices.Columns.Add(StringResource.headerText, 180);
			btnApply.SetBounds(346, 294, 78, 26);
			btnApply.Text = "Apply";
			btnApply.Click += BtnApplyClick;
			btnCancel.SetBounds(430, 294, 78, 26);
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			CancelButton = btnCancel;
			AcceptButton = btnApply;
			Controls.AddRange(new Control[] { lblInfo, tbFile, btnBrowse, lblDevices, lvDevices, btnApply, btnCancel });
		}

		private static string DeviceText(string deviceId)
		{
			// Looks up the display name and IP address in the in-memory device store and shows the
			// name followed by the address in parentheses.
			return string.Format("{0} ({1})", DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DISPLAY_NAME"),
				DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS"));
		}

		private void BtnBrowseClick(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
				if (dlg.ShowDialog(this) == DialogResult.OK)
					tbFile.Text = dlg.FileName;
		}

		/// <summary>The reason the path cannot be sent, or null when it names an existing file.</summary>
		public static string CheckPath(string path)
		{
			if (string.IsNullOrEmpty(path))
				return StringResource.Command_field_is_empty;
			// Only characters that are invalid in any path are checked here. A path that passes
			// but is still malformed fails at File.Exists, which returns false rather than
			// throwing.
			if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
				return StringResource.invalid_path_entered;
			if (!File.Exists(path))
				return StringResource.File_does_not_exists_;
			return null;
		}

		private void BtnApplyClick(object sender, EventArgs e)
		{
			// Trimmed so that spaces around a typed or pasted path do not make an existing file
			// fail the checks.
			string error = CheckPath(tbFile.Text.Trim());
			if (error != null)
			{
				MessageBox.Show(this, error, StringResource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			byte[] data;
			try
			{
				// The file can still vanish or be locked between CheckPath and this read, which is
				// why the read has its own catch.
				data = ReadData(tbFile.Text.Trim());
			}
			catch (Exception ex)
			{
				log.Error("BroadcastDlg: cannot read the file", ex);
				MessageBox.Show(this, StringResource.Can_not_read_data_from_file, StringResource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			bool allSent = true;
			Cursor = Cursors.WaitCursor;
			// Runs on the UI thread one device at a time, so the form is unresponsive until the
			// last send finishes. Refresh repaints each row's result as soon as it is known
			// instead of all at the end.
			for (int i = 0; i < deviceIds.Count; i++)
			{
				bool sent = Send(deviceIds[i], data);
				// One failure turns the summary into a warning, while the loop still tries every
				// remaining device.
				allSent &= sent;
				lvDevices.Items[i].SubItems[1].Text = sent ? StringResource.completed : StringResource.failed;
				lvDevices.Refresh();
			}
			Cursor = Cursors.Default;
			if (allSent)
				MessageBox.Show(this, StringResource.broadcastOk, StringResource.information, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				MessageBox.Show(this, StringResource.broadcastError, StringResource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>The bytes to send: a PDF goes in PDF_Handler's PJL envelope, anything else as it is.</summary>
		public static byte[] ReadData(string path)
		{
			if (!PDF_Handler.IsPDF(path))
				return File.ReadAllBytes(path);
			using (FileStream stream = File.OpenRead(path))
				return PDF_Handler.GetEnvelopedData(stream);
		}

		/// <summary>Writes data to the device's raw port (its connection's TCP settings).</summary>
		public static bool Send(string deviceId, byte[] data)
		{
			try
			{
				// Any failure is caught below and reported as false, including a device without a
				// primary connection or a refused TCP connection.
				TcpParams tcp = DeviceConnection.Instance.GetPrimaryConnection(deviceId).GetAdaptorParams().AdaptorTcpParams;
				using (TcpClient client = new TcpClient(tcp.Address, tcp.Port))
				using (NetworkStream stream = client.GetStream())
					stream.Write(data, 0, data.Length);
				// True means the bytes were written to the socket stream, not that the device
				// processed them.
				return true;
			}
			catch (Exception ex)
			{
				log.ErrorFormat("BroadcastDlg: sending to {0} failed: {1}", deviceId, ex);
				return false;
			}
		}
	}
}
