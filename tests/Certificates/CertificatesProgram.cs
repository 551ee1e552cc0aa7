using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Workbench.Gui;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Applications.CertificateSetup;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CertificateSetup.Gui;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection;
using ICSharpCode.Core;

namespace Fenvevo.Tests.Certificates
{
	/// <summary>
	/// DiscoveredDevice's workspace in an AppDomain of its own with 069's and 073's activators (their .addin),
	/// and 069's UIController on the discovered device: the rules of its certificate controller (073's, chosen
	/// by the model) on certificate files; results come back as "Result Reason", a list of certificates as
	/// "area|status|subject|issuer" rows.
	/// </summary>
	public class CertificatesProgram : MarshalByRefObject
	{
		public static T Run<T>(Func<CertificatesProgram, T> work)
		{
			AppDomain domain = AppDomain.CreateDomain("certificates " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var inside = (CertificatesProgram)domain.CreateInstanceAndUnwrap(typeof(CertificatesProgram).Assembly.FullName, typeof(CertificatesProgram).FullName);
				inside.Open(DiscoveredDevice.Workspace);
				return work(inside);
			} finally {
				Domains.Unload(domain);
			}
		}

		private UIController ui;

		public void Open(string folder)
		{
			new DiscoveredDevice().Open(folder);
			AddIn addin = AddInTree.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", "069_CertificateSetup.addin"));
			foreach (Codon codon in AddInTree.GetTreeNode("/Fenvevo/Activators").Codons)
				if (codon.AddIn == addin) ((IActivator)codon.BuildItem(null, new ArrayList())).Initialize(new Dictionary<string, string[]>());
			ui = new UIController(DeviceConnection.Instance.GetDeviceIDByIP(DiscoveredDevice.Address), true);
		}

		/// <summary>The Setup Certificate wizard's label of that action.</summary>
		public string ActionLabel(ActionType action)
		{
			return new WizardParams { Action = action }.GetActionLocalized();
		}

		private ICertificateController Controller
		{
			get { return ui.CertificateController; }
		}

		public string ImportRoot(string file, ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE area)
		{
			return Result(Controller.ImportRootCertificate(file, area));
		}

		public string DeleteRoot(ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE area)
		{
			return Result(Controller.DeleteRootCertificate(area));
		}

		public string[] List()
		{
			return Controller.GetImportedCertificates().Select(c => string.Join("|",
				c.Type == Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects.CertificateType.ROOT_CERTIFICATE ? c.RootInstallationArea.ToString() : c.DeviceInstallationArea.ToString(),
				c.Status.ToString(), c.Certificate == null ? "" : c.Certificate.Subject, c.Certificate == null ? "" : c.Certificate.Issuer)).ToArray();
		}

		private static string Result(OperationResult result)
		{
			return result.Result + " " + result.Reason;
		}

		/// <summary>A result as Result gives it (the enums' names as they print).</summary>
		public static string Expected(Result result, Reason reason)
		{
			return result + " " + reason;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}

namespace Fenvevo.Tests.Workspace
{
	/// <summary>069's certificate window as Device > Edit Device Certificates opens it, in the program as WorkspaceJobsProgram starts it.</summary>
	public partial class WorkspaceJobsProgram
	{
		/// <summary>
		/// Device > Edit Device Certificates on the listed device; in its window the first empty device certificate
		/// area selected and SCEP (its context menu) clicked; in the SCEP window JP and no common name, OK (the
		/// message box answered), then the common name, OK, and the progress window closed once it is finished; the
		/// area's certificate selected, Delete (tool bar), Yes, the warning answered; the window closed. Comes back:
		/// whether the menu entry was enabled, the window's rows ("type|status|subject|protocols|expiry", ';' between
		/// them) when it lists the certificates, the message, the progress window's header, the rows with the
		/// certificate, and without it.
		/// </summary>
		public List<string> EnrollAndDeleteInTheCertificateWindow(string commonName)
		{
			var seen = new List<string>();
			Func<Form, DataGridView> grid = f => All(f).OfType<DataGridView>().Single();
			Func<Form, string> rows = f => string.Join(";", grid(f).Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)))));
			Func<X509CertificateWrapper, bool> empty = c => c.Type == CertificateType.DEVICE && c.DeviceInstallationArea != DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.UNKNOWN
				&& c.Status == CERTIFICATE_STATUS_TYPE.DEFAULT;
			var area = DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.UNKNOWN;
			Action<Form> select = f => {
				foreach (DataGridViewRow row in grid(f).Rows) {
					var certificate = (X509CertificateWrapper)row.DataBoundItem;
					if (area == DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.UNKNOWN && empty(certificate)) area = certificate.DeviceInstallationArea;
					row.Selected = certificate.Type == CertificateType.DEVICE && certificate.DeviceInstallationArea == area;
				}
			};
			Action<Form, string, string> type = (f, name, text) => f.Controls.Find(name, true).First().Text = text;
			SelectTheListedDevices();
			Drive(seen, () => {
					var item = DeviceMenuItem("EditCertificates");
					seen.Add("enabled: " + item.Enabled);
					if (item.Enabled) item.PerformClick();
				},
				f => f is CertificateSetupDlg && rows(f).Contains("CN=") && Done(() => {
					seen.Add(rows(f));
					select(f);
					// the window's context menu (shown on a right click in the list) holds the SCEP item
					var scep = (ToolStripItem)typeof(CertificateSetupDlg).GetField("tsSCEPItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
					if (scep.Enabled) f.BeginInvoke((Action)scep.PerformClick);
					else seen.Add("SCEP disabled");
				}),
				f => f is SCEPDlg && Done(() => { type(f, "tbCtyCode", "JP"); type(f, "tbCommonName", ""); Press(f, "OK"); }),
				f => IsMessageBox(f) && Done(() => { seen.Add(MessageOf(f)); f.Close(); }),
				f => f is SCEPDlg && Done(() => { type(f, "tbCommonName", commonName); Press(f, "OK"); }),
				// the progress window of the sending, once it is finished (its button says close)
				f => f is LoadingWindow && f.Controls.Find("btnStop", true)[0].Text == ResourceService.GetString("close") && Done(() => {
					seen.Add(f.Controls.Find("lblHeader", true)[0].Text);
					Press(f, ResourceService.GetString("close"));
				}),
				f => f is CertificateSetupDlg && rows(f).Contains(commonName) && Done(() => {
					seen.Add(rows(f));
					select(f);
					f.BeginInvoke((Action)All(f).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "tsbDelete").PerformClick);
				}),
				f => IsMessageBox(f) && Done(() => f.DialogResult = DialogResult.Yes),
				f => IsMessageBox(f) && Done(() => f.Close()),
				f => f is CertificateSetupDlg && !rows(f).Contains(commonName) && Done(() => { seen.Add(rows(f)); f.Close(); }));
			return seen;
		}

		/// <summary>The Device menu's item of that id, its drop-down opened and closed first.</summary>
		private KMMenuItem DeviceMenuItem(string id)
		{
			var device = workbench.MainMenuStrip.Items.OfType<KMMenuItem>().Single(i => i.ID == "Device");
			device.ShowDropDown();
			var item = device.DropDownItems.OfType<KMMenuItem>().Single(i => i.ID == id);
			device.HideDropDown();
			return item;
		}

		/// <summary>
		/// Device > Setup Certificate on the listed device: Import, Root certificate, the file chosen in the file
		/// window (its name typed, Open), Next; comes back with the confirmation page's text, and the wizard is closed.
		/// </summary>
		public List<string> RootImportConfirmation(string file)
		{
			var seen = new List<string>();
			Func<Form, string, Control> find = (f, name) => f.Controls.Find(name, true).FirstOrDefault(c => c.Visible);
			Action<Form, string> click = (f, name) => f.BeginInvoke((Action)((Button)f.Controls.Find(name, true)[0]).PerformClick);
			SelectTheListedDevices();
			Drive(seen, () => {
					var item = DeviceMenuItem("CertificateSetup");
					item.PerformClick();
				},
				f => f is CertificateSetupWizardDlg && find(f, "rbnImport") != null && Done(() => click(f, "btnNext")),
				f => f is CertificateSetupWizardDlg && find(f, "rbnRoot") != null && Done(() => { ((RadioButton)find(f, "rbnRoot")).Checked = true; click(f, "btnNext"); }),
				f => f is CertificateSetupWizardDlg && find(f, "btnCertificate") != null && Done(() => click(f, "btnCertificate")),
				// the file window: its file name box is the one list that takes typing
				f => !(f is CertificateSetupWizardDlg) && Done(() => {
					All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
					Press(f, "Open");
				}),
				f => f is CertificateSetupWizardDlg && find(f, "tbCertificate") != null && find(f, "btnNext").Enabled && Done(() => click(f, "btnNext")),
				f => f is CertificateSetupWizardDlg && find(f, "textBoxSettings") != null && Done(() => { seen.Add(find(f, "textBoxSettings").Text); f.Close(); }));
			return seen;
		}
	}
}
