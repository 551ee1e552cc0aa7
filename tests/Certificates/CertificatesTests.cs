using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Tests.Workspace;
using Xunit;

namespace Fenvevo.Tests.Certificates
{
	/// <summary>
	/// The device certificates (069's windows on 073's controllers) on the device the add-device wizard found:
	/// the certificate window, opened by its Device menu entry, lists the stand-in's certificates; its SCEP window
	/// refuses an empty common name, and with one the stand-in's CA signs the certificate it lists, which the
	/// window deletes; on the controller, a PEM certificate made here is imported and deleted, a file that is no
	/// certificate is refused.
	/// </summary>
	[Collection("controllers")]
	public class CertificatesTests
	{
		private static readonly string Success = CertificatesProgram.Expected(Result.Success, Reason.None);

		private static string MadeCertificate(string commonName)
		{
			string pem = Path.Combine(Path.GetTempPath(), "fenvevo-cert-" + Guid.NewGuid().ToString("N") + ".crt");
			using (Process p = Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -days 30 -subj /CN=" + commonName
				+ " -keyout /dev/null -out " + pem) { UseShellExecute = false, RedirectStandardError = true })) {
				p.StandardError.ReadToEnd();
				p.WaitForExit();
			}
			return pem;
		}

		[Fact]
		public void TheCertificateWindowListsTheDevicesCertificatesAndItsScepWindowHasOneSignedByTheDevicesCA()
		{
			using (var run = WorkspaceJobsProgram.Start(WorkspaceJobsProgram.CopyOfDiscoveredWorkspace(),
				"028_DeviceInfo.addin", "047_DeviceConnection.addin", "069_CertificateSetup.addin")) {
				var seen = run.Inside.EnrollAndDeleteInTheCertificateWindow("signed-device");
				Assert.True(seen.Count == 6, string.Join("\n", seen));
				Assert.Equal("enabled: True", seen[0]);
				Assert.Contains("CN=127.0.0.1", seen[1]);
				Assert.Contains("Some fields are incorrect.", seen[2]);
				Assert.Equal("Successful", seen[3]);
				Assert.Contains("CN=signed-device, C=JP", seen[4]);
				Assert.DoesNotContain("signed-device", seen[5]);
			}
		}

		/// <summary>The Setup Certificate wizard's confirmation of a root certificate's import names the action with its certificate type (no "{0}").</summary>
		[Fact]
		public void TheSetupWizardConfirmsARootCertificatesImport()
		{
			string pem = MadeCertificate("wizard-root");
			string cer = Path.ChangeExtension(pem, ".cer");
			File.Move(pem, cer);
			using (var run = WorkspaceJobsProgram.Start(WorkspaceJobsProgram.CopyOfDiscoveredWorkspace(),
				"028_DeviceInfo.addin", "047_DeviceConnection.addin", "069_CertificateSetup.addin")) {
				var seen = run.Inside.RootImportConfirmation(cer);
				Assert.True(seen.Count == 1, string.Join("\n", seen));
				Assert.Contains("Import the certification file into the target devices.: Root Certificate", seen[0]);
				Assert.Contains(cer, seen[0]);
			}
		}

		/// <summary>The wizard's import-then-assign action is labelled as an import.</summary>
		[Fact]
		public void TheImportThenAssignActionHasTheImportLabel()
		{
			Assert.StartsWith("Import the certification file", CertificatesProgram.Run(p => p.ActionLabel(Fenvevo.Device.Applications.CertificateSetup.ActionType.Import_Assign)));
		}

		/// <summary>A target device's process label names its certificate action.</summary>
		[Fact]
		public void ADevicesProcessLabelNamesItsAction()
		{
			Assert.Equal("Delete", new Fenvevo.Device.Applications.CertificateSetup.InnerDevice { Action = Fenvevo.Device.Applications.CertificateSetup.ActionType.Delete }.ProcessType);
			Assert.Equal("Assign", new Fenvevo.Device.Applications.CertificateSetup.InnerDevice { Action = Fenvevo.Device.Applications.CertificateSetup.ActionType.Assign }.ProcessType);
		}

		[Fact]
		public void ADeletedCertificateLeavesTheList()
		{
			string pem = MadeCertificate("deleted-root");
			string[] list = CertificatesProgram.Run(p => {
				Assert.Equal(Success, p.ImportRoot(pem, ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE.root_3));
				Assert.Equal(Success, p.DeleteRoot(ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE.root_3));
				return p.List();
			});
			Assert.Contains("root_3|" + CERTIFICATE_STATUS_TYPE.NOT_EXISTED + "||", list);
		}

		[Fact]
		public void AFileThatIsNoCertificateIsRefused()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "no certificate");
			string result = CertificatesProgram.Run(p => p.ImportRoot(file, ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE.root_4));
			Assert.Equal(CertificatesProgram.Expected(Result.Failed, Reason.InvalidCertificate), result);
		}
	}
}
