using System.Collections.Generic;
using Xunit;

namespace Fenvevo.Tests.Reports
{
	public class NotificationTests
	{
		[Fact]
		public void DeviceGoingNotConnectedMailsItsRecipients()
		{
			using (var sink = new SmtpSink())
			using (var run = ReportsProgram.Start(sink.Port, "045_Notification.addin")) {
				// 2 = e-mail, 128 = "Not Connected" watched.
				run.Inside.SetNotification("dev-1", 2, "admin@example.com", 128);
				run.Inside.SaveDevice("dev-1", new Dictionary<string, object> {
					{ "DISPLAY_NAME", "Front desk" }, { "IP_ADDRESS", "127.0.0.1" }, { "DEVICE_STATUS", "Ready" } });
				run.Inside.SaveDevice("dev-1", new Dictionary<string, object> { { "DEVICE_STATUS", "Not Connected" } });

				string mail = sink.WaitFor(1, 20000);
				Assert.NotNull(mail);
				Assert.Contains("To: admin@example.com", mail);
				Assert.Contains("Front desk", mail);
				// A status no one watches sends nothing more.
				run.Inside.SaveDevice("dev-1", new Dictionary<string, object> { { "DEVICE_STATUS", "Paper Jam" } });
				Assert.Null(sink.WaitFor(2, 3000));
			}
		}
	}
}
