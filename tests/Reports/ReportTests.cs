using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Fenvevo.Tests.Reports
{
	public class ReportTests
	{
		[Fact]
		public void ReportOfAViewIsMailedAsCsv()
		{
			using (var sink = new SmtpSink())
			using (var run = ReportsProgram.Start(sink.Port, "000_Workbench.addin", "028_DeviceInfo.addin", "063_DeviceInfoPolling.addin", "060_DevicePropertiesReport.addin")) {
				run.Inside.SaveDevice("dev-1", new Dictionary<string, object> {
					{ "DISPLAY_NAME", "Front desk" }, { "IP_ADDRESS", "127.0.0.1" }, { "DEVICE_STATUS", "Ready" } });
				run.Inside.ReportTheDeviceList("boss@example.com");

				string mail = sink.WaitFor(1, 60000);
				Assert.NotNull(mail);
				Assert.Contains("To: boss@example.com", mail);
				Match attachment = Regex.Match(mail, @"filename=[^\r\n]*\.csv[^\r\n]*\r?\n\r?\n(?<data>[A-Za-z0-9+/=\r\n]+)");
				Assert.True(attachment.Success, mail);
				string csv = Encoding.UTF8.GetString(Convert.FromBase64String(attachment.Groups["data"].Value.Replace("\r", "").Replace("\n", "")));
				Assert.Contains("Front desk", csv);
				Assert.Contains("127.0.0.1", csv);
			}
		}
	}
}
