/*
 * Two end-to-end checks, each running the jobs program on a fresh copy of the discovered workspace
 * with only the add-ins it needs. The first drives the accounts window through listing, a refused
 * ID, an add and a delete. The second points the mail settings at a local SMTP sink, asks for the
 * counter report and decodes the CSV attachment from the captured mail.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using Fenvevo.Tests.Workspace;
using Xunit;

namespace Fenvevo.Tests.Accounts
{
	/// <summary>066's accounts window, opened by its toolbar command, and 001's account counter report, on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class AccountsTests
	{
		[Fact]
		public void TheAccountsWindowListsAddsAndDeletesTheStandInsAccountsAndRefusesAnIdOfLetters()
		{
			using (var run = WorkspaceJobsProgram.Start(WorkspaceJobsProgram.CopyOfDiscoveredWorkspace(),
				"028_DeviceInfo.addin", "047_DeviceConnection.addin", "066_DeviceAccounts.addin")) {
				// Four snapshots in order: the rows as first listed, the message for the
				// letters-only ID, the rows after 4711 was added, and the rows after it was
				// deleted.
				var seen = run.Inside.AddAndDeleteAnAccount();
				Assert.True(seen.Count == 4, string.Join("\n", seen));
				Assert.Contains("1001|Sales|1,250|340|95|12", seen[0]);
				Assert.Contains("1002|Development|830|60|210|3", seen[0]);
				Assert.Equal("Use digits only.", seen[1]);
				Assert.Contains("4711|Test|0|0|0|0", seen[2]);
				Assert.DoesNotContain("4711", seen[3]);
			}
		}

		[Fact]
		public void CounterReportArrivesWithTheCountersInItsAttachment()
		{
			using (var sink = new Reports.SmtpSink())
			using (var run = WorkspaceJobsProgram.Start(WorkspaceJobsProgram.CopyOfDiscoveredWorkspace(),
				"028_DeviceInfo.addin", "047_DeviceConnection.addin", "060_DevicePropertiesReport.addin", "001_AccountCounterReport.addin")) {
				Assert.Empty(run.Inside.SaveMailSettings("127.0.0.1", sink.Port, "fenvevo@localhost"));
				run.Inside.ReportTheAccountCounters("boss@example.com");
				string mail = sink.WaitFor(1, 60000);
				Assert.NotNull(mail);
				Assert.Contains("To: boss@example.com", mail);
				Match attachment = Regex.Match(mail, @"filename=[^\r\n]*\.csv[^\r\n]*\r?\n\r?\n(?<data>[A-Za-z0-9+/=\r\n]+)");
				Assert.True(attachment.Success, mail);
				// The Base64 body is wrapped across lines, so the breaks are stripped before
				// decoding. The window shows 1,250, while the CSV holds the plain 1250.
				string csv = Encoding.UTF8.GetString(Convert.FromBase64String(attachment.Groups["data"].Value.Replace("\r", "").Replace("\n", "")));
				Assert.Contains("1001", csv);
				Assert.Contains("1250", csv);
			}
		}
	}
}
