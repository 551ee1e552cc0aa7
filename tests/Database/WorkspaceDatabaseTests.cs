/*
 * Runs the workspace program against a real Firebird database, in a fresh workspace folder for
 * each test, and checks what outlasts a restart: device names, connection logins, account
 * counters, insert events, access grants and the error for an unknown device. A test saves through
 * one WorkspaceProgram run, disposes it, and then starts a second run on the same folder to read
 * the data back. Open and Count go straight to the database file with the client library, either
 * to inspect stored rows between runs or to change them.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Workspace;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace Fenvevo.Tests.Database
{
	/// <summary>
	/// The workspace database on the real Firebird server (started by the README command).
	/// </summary>
	public class WorkspaceDatabaseTests
	{
		[Fact]
		public void SavedDeviceReadsBackAfterRestart()
		{
			string workspace = WorkspaceProgram.NewWorkspaceFolder();
			using (WorkspaceProgram.Run run = WorkspaceProgram.Start(workspace))
			{
				run.Program.SaveDevice("dev-1", "Front office", "127.0.0.10", false);
				// Saving dev-1 again with true updates the record, so "Back office" is read back.
				// The last test shows that true on an unknown id throws.
				run.Program.SaveDevice("dev-1", "Back office", "127.0.0.10", true);
				Assert.True(run.Program.SaveConnection("dev-1", "127.0.0.10", "Admin", "s3cret"));
			}
			// A second run on the same folder reads only what the first run wrote to the database.
			using (WorkspaceProgram.Run run = WorkspaceProgram.Start(workspace))
			{
				Assert.Equal("Back office", run.Program.GetDisplayName("dev-1"));
				// GetConnection joins id, address, user and password with '|'; the password comes
				// back as typed, although it is stored protected.
				Assert.Equal("dev-1|127.0.0.10|Admin|s3cret", run.Program.GetConnection("dev-1"));
			}
			// The password is stored protected, not as given.
			Assert.Equal(0, Count(workspace, "SELECT COUNT(*) FROM DEV_CONNECTION_LOGIN WHERE USER_LIST_PASSWORD = 's3cret'"));
			// Exactly one login row: saving the connection did not duplicate it.
			Assert.Equal(1, Count(workspace, "SELECT COUNT(*) FROM DEV_CONNECTION_LOGIN"));
		}

		[Fact]
		public void AccountCountersReadBackAfterRestart()
		{
			string workspace = WorkspaceProgram.NewWorkspaceFolder();
			using (WorkspaceProgram.Run run = WorkspaceProgram.Start(workspace))
			{
				// The last argument is the counter; GetAccount later gives the name and the
				// counter joined by a space.
				run.Program.SaveAccount("dev-acc", "0001", "Sales", 42);
				// a property without a value before the others: the others are saved too
				run.Program.SaveAccount("dev-acc", "0002", "Support", 7, true);
			}
			using (WorkspaceProgram.Run run = WorkspaceProgram.Start(workspace))
			{
				Assert.Equal("Sales 42", run.Program.GetAccount("dev-acc", "0001"));
				Assert.Equal("Support 7", run.Program.GetAccount("dev-acc", "0002"));
			}
		}

		/// <summary>A save without the summary event sends the per-table insert event (none was sent).</summary>
		[Fact]
		public void SavingANewAccountSendsItsInsertEvent()
		{
			// Builds a fresh folder inline, since nothing is read back from it after this run.
			using (WorkspaceProgram.Run run = WorkspaceProgram.Start(WorkspaceProgram.NewWorkspaceFolder()))
				Assert.True(run.Program.SaveAccountSendsNewAccountEvent("dev-ev", "0001"));
		}

		[Fact]
		public void AStoredPasswordThatCannotBeReadLoadsAsEmpty()
		{
			// As a password written by another protection key or by the original program.
			string workspace = WorkspaceProgram.NewWorkspaceFolder();
			using (WorkspaceProgram.Run run = WorkspaceProgram.Start(workspace))
				run.Program.SaveConnection("dev-p", "127.0.0.15", "Admin", "s3cret");
			using (FbConnection connection = Open(workspace))
			{
				FbCommand command = new FbCommand("UPDATE DEV_CONNECTION_LOGIN SET USER_LIST_PASSWORD = @P", connection);
				// Replaces every stored password with the base64 of 64 bytes that the program's
				// protection did not write. The next run then has to load an empty password
				// instead of failing.
				command.Parameters.Add("@P", Convert.ToBase64String(new byte[64]));
				command.ExecuteNonQuery();
			}
			using (WorkspaceProgram.Run run = WorkspaceProgram.Start(workspace))
				Assert.Equal("dev-p|127.0.0.15|Admin|", run.Program.GetConnection("dev-p"));
		}

		[Fact]
		public void FullAccessToADeviceIsGivenToEachRequestButNotToADeviceWithoutAConnection()
		{
			using (WorkspaceProgram.Run run = WorkspaceProgram.Start(WorkspaceProgram.NewWorkspaceFolder()))
			{
				run.Program.SaveConnection("dev-x", "127.0.0.16", "Admin", "s3cret");
				// A single string reports the outcomes of the requests that RequestAccessInTurn
				// makes for dev-x.
				Assert.Equal("granted invalid 127.0.0.16", run.Program.RequestAccessInTurn("dev-x"));
			}
		}

		private static FbConnection Open(string workspace)
		{
			// Uses the program's own connection string builder on the database file that
			// WorkspaceManager names inside the folder.
			FbConnection connection = new FbConnection(FirebirdDbController.GetConnectionString(Path.Combine(workspace, WorkspaceManager.DatabaseFileName)));
			connection.Open();
			return connection;
		}

		private static int Count(string workspace, string sql)
		{
			using (FbConnection connection = Open(workspace))
				return Convert.ToInt32(new FbCommand(sql, connection).ExecuteScalar());
		}

		[Fact]
		public void UpdatingAMissingDeviceGivesTheCodesError()
		{
			using (WorkspaceProgram.Run run = WorkspaceProgram.Start(WorkspaceProgram.NewWorkspaceFolder()))
			{
				// ThrowsAny accepts any exception type; only the message is checked.
				Exception e = Assert.ThrowsAny<Exception>(() => run.Program.SaveDevice("no-such-device", "x", "127.0.0.14", true));
				Assert.Equal("Cannot find device from the database: DeviceID = no-such-device", e.Message);
			}
		}
	}
}
