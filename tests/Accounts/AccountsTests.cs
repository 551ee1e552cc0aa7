using System;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Fenvevo.Tests.Accounts
{
	/// <summary>066's accounts window and 001's account counter report on the discovered stand-in.</summary>
	[Collection("controllers")]
	public class AccountsTests
	{
		[Fact]
		public void WindowListsTheStandInsAccountsWithTheirCounters()
		{
			var rows = AccountsProgram.Run(p => p.Rows());
			Assert.Contains("1001|Sales|1,250|340|95|12", rows);
			Assert.Contains("1002|Development|830|60|210|3", rows);
		}

		[Fact]
		public void AnAccountAddedAndDeletedIsAddedAndDeletedOnTheStandIn()
		{
			string added = AccountsProgram.Run(p => { p.Add("4711", "Test"); return string.Join(";", p.Rows()); });
			string deleted = AccountsProgram.Run(p => { p.Delete("4711"); return string.Join(";", p.Rows()); });
			Assert.Contains("4711|Test|0|0|0|0", added);
			Assert.DoesNotContain("4711", deleted);
		}

		[Fact]
		public void AnAccountIdTheCheckerRefusesIsRefusedWithItsMessage()
		{
			Assert.Equal("Use digits only.|None", AccountsProgram.Run(p => p.TypeAccountId("12ab")));
		}

		[Fact]
		public void CounterReportArrivesWithTheCountersInItsAttachment()
		{
			using (var sink = new Reports.SmtpSink()) {
				AccountsProgram.Run(p => { p.ReportNow(sink.Port); return 0; });
				string mail = sink.WaitFor(1, 30000);
				Assert.NotNull(mail);
				Assert.Contains("To: boss@example.com", mail);
				Match attachment = Regex.Match(mail, @"filename=[^\r\n]*\.csv[^\r\n]*\r?\n\r?\n(?<data>[A-Za-z0-9+/=\r\n]+)");
				Assert.True(attachment.Success, mail);
				string csv = Encoding.UTF8.GetString(Convert.FromBase64String(attachment.Groups["data"].Value.Replace("\r", "").Replace("\n", "")));
				Assert.Contains("1001", csv);
				Assert.Contains("1250", csv);
			}
		}
	}
}
