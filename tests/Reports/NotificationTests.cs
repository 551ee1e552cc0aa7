using Xunit;

namespace Fenvevo.Tests.Reports
{
	[Collection("controllers")]
	public class NotificationTests
	{
		/// <summary>
		/// On a copy of the wizard's workspace, the discovered device's status pushed by the KD service
		/// (068's endpoint, stubs/KDService's sender): "Not Connected", which its recipient watches, is
		/// mailed; "Ready", which no one watches, sends nothing more.
		/// </summary>
		[Fact]
		public void DeviceGoingNotConnectedMailsItsRecipients()
		{
			string id = DiscoveredDevice.DeviceId;
			using (var sink = new SmtpSink())
			using (var run = ReportsProgram.Start(Workspace.WorkspaceJobsProgram.CopyOfDiscoveredWorkspace(), sink.Port, "045_Notification.addin", "068_DeviceKDService.addin")) {
				// 2 = e-mail, 128 = "Not Connected" watched.
				run.Inside.SetNotification(id, 2, "admin@example.com", 128);
				KDServiceSender.Sender.Push("net.tcp://127.0.0.1:8731/KDServiceClient", id, "FALSE", -1);
				string mail = sink.WaitFor(1, 20000);
				Assert.NotNull(mail);
				Assert.Contains("To: admin@example.com", mail);
				Assert.Contains("127.0.0.1", mail);
				KDServiceSender.Sender.Push("net.tcp://127.0.0.1:8731/KDServiceClient", id, "TRUE", -1);
				Assert.Null(sink.WaitFor(2, 3000));
			}
		}
	}
}
