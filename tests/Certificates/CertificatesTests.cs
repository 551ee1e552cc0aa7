using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Xunit;

namespace Fenvevo.Tests.Certificates
{
	/// <summary>
	/// The device certificates (069's windows on 073's controllers) on the device the add-device wizard found:
	/// the certificate window's list (GetImportedCertificates) is the stand-in's certificates; a PEM certificate made here is
	/// imported and listed, then deleted; a file that is no certificate is refused; a signing request is
	/// answered with a certificate the stand-in's CA signed; the SCEP window refuses an empty common name.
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
		public void TheCertificateWindowsListIsTheDevicesCertificates()
		{
			Assert.Contains("device_1|" + CERTIFICATE_STATUS_TYPE.ACTIVE + "|CN=127.0.0.1|CN=127.0.0.1", CertificatesProgram.Run(p => p.List()));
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

		[Fact]
		public void ASigningRequestIsAnsweredWithACertificateOfTheDevicesCA()
		{
			string[] list = CertificatesProgram.Run(p => {
				try {
					Assert.Equal(Success, p.Enroll("signed-device", DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_4));
					return p.List();
				} finally {
					p.DeleteIssued(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_4);
				}
			});
			Assert.Contains("device_4|" + CERTIFICATE_STATUS_TYPE.ACTIVE + "|CN=signed-device, C=JP|CN=Stand-in CA", list);
		}

		[Fact]
		public void TheScepWindowRefusesAnEmptyCommonName()
		{
			string outcome = CertificatesProgram.Run(p => p.EnrollInWindow(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_5, ""));
			Assert.Contains("Some fields are incorrect.", outcome);
			Assert.Contains("device_5|" + CERTIFICATE_STATUS_TYPE.NOT_EXISTED + "||", CertificatesProgram.Run(p => p.List()));
		}
	}
}
