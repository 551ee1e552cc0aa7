using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Applications.CertificateSetup;
using Fenvevo.Device.Applications.CertificateSetup.Gui;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Services.DeviceConnection;
using ICSharpCode.Core;

namespace Fenvevo.Tests.Certificates
{
	/// <summary>
	/// DiscoveredDevice's workspace in an AppDomain of its own with 069's and 073's activators (their .addin),
	/// and 069's UIController on the discovered device as Device > Edit Device Certificates makes it: its
	/// certificate controller (073's, chosen by the model) does the work; results come back as "Result Reason",
	/// a list of certificates as "area|status|subject|issuer" rows.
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

		/// <summary>A signing request for the area with this common name (country JP, 2048 bits), as 069's SCEP window sends it.</summary>
		public string Enroll(string commonName, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE area)
		{
			return Result(Controller.EnrollCertificate(new Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects.CsrValue {
				CommonName = commonName, CountryCode = "JP", KeyLength = CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE.BIT_2048, InstallationArea = area }));
		}

		public string DeleteIssued(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE area)
		{
			return Result(Controller.DeleteCAIssuedCertificate(area));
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

		/// <summary>069's SCEP window on the area, its common name as given, OK pressed: the message box's text, or
		/// "closed: " and the window's result when it closed without one.</summary>
		public string EnrollInWindow(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE area, string commonName)
		{
			string outcome = null;
			var thread = new Thread(() => {
				SCEPDlg dialog = null;
				var timer = new System.Windows.Forms.Timer { Interval = 300 };
				int ticks = 0;
				timer.Tick += delegate {
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
					if (box != null) {
						outcome = string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
							.Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).Where(t => !string.IsNullOrEmpty(t)));
						box.Close();
					} else if (dialog == null || !dialog.Visible) {
						return;
					} else if (outcome != null || ++ticks > 300) {
						timer.Stop();
						dialog.Close();
					} else if (ticks == 3) {
						dialog.Controls.Find("tbCtyCode", true).First().Text = "JP";
						dialog.Controls.Find("tbCommonName", true).First().Text = commonName;
						Button ok = (Button)dialog.Controls.Find("buttonOK", true).First();
						ok.BeginInvoke((Action)ok.PerformClick);
					}
				};
				timer.Start();
				dialog = new SCEPDlg(ui, area);
				Application.Run(dialog);
				outcome = outcome ?? "closed: " + dialog.DialogResult;
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join(120000);
			return outcome;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
