/*
 * Runs the program's workspace code inside a separate AppDomain and exposes it to tests through a
 * remoting proxy. NewWorkspaceFolder makes a fresh folder. Start builds a Run, which creates the
 * domain, instantiates this class there and opens the workspace before handing back the proxy in
 * Program. Every other public method is then called through that proxy, so its arguments and
 * results cross the domain boundary. Disposing the Run unloads the domain and discards whatever
 * static state the calls built up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Tests.Database
{
	/// <summary>
	/// One start of the desktop program on a workspace: a fresh AppDomain, so that the static caches
	/// (DeviceInfoMemoryDB and the others) load from the database as after a restart.
	/// </summary>
	public class WorkspaceProgram : MarshalByRefObject
	{

		public static string NewWorkspaceFolder()
		{
			// The Firebird server runs as its own user and writes the database into this folder.
			string dir = Path.Combine(Path.GetTempPath(), "fenvevo-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// Both the shared parent folder and the new one are opened to all users. WaitForExit
			// keeps the folder from being returned before chmod has finished.
			Process.Start("chmod", "777 " + Path.GetDirectoryName(dir) + " " + dir).WaitForExit();
			return dir;
		}

		public static Run Start(string workspace)
		{
			return new Run(workspace);
		}

		/// <summary>The program's AppDomain, unloaded when the run is disposed.</summary>
		public sealed class Run : IDisposable
		{
			private readonly AppDomain domain;
			public readonly WorkspaceProgram Program;

			public Run(string workspace)
			{
				// ApplicationBase is copied from the test domain, so the new domain loads the same
				// assemblies from the same place.
				domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
					new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
				// CreateInstanceAndUnwrap returns a proxy because the class derives from
				// MarshalByRefObject; the object itself lives in the new domain.
				Program = (WorkspaceProgram)domain.CreateInstanceAndUnwrap(
					typeof(WorkspaceProgram).Assembly.FullName, typeof(WorkspaceProgram).FullName);
				// The workspace is opened here, so every method called later through Program runs
				// against it.
				Program.Open(workspace);
			}

			public void Dispose()
			{
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}

		public void Open(string workspace)
		{
			WorkspaceManager.Instance.Open(workspace);
		}

		public void SaveDevice(string deviceId, string displayName, string ipAddress, bool updateOnly)
		{
			ObjectEntry device = new ObjectEntry(deviceId);
			device.Properties.Add(DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME"), displayName);
			device.Properties.Add(DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS"), ipAddress);
			// The false and updateOnly flags are passed straight to SaveDeviceInfoEntry, which
			// decides what they mean.
			DeviceInfoMemoryDB.SaveDeviceInfoEntry(device, false, updateOnly);
		}

		public bool SaveConnection(string deviceId, string ipAddress, string login, string password)
		{
			// Starts from the default connection and overwrites its identifying fields and login;
			// the result of UpdateConnection is returned unchanged.
			ConnectionInfo connection = DeviceConnection.Instance.GetDefautConnection();
			connection.DeviceId = deviceId;
			connection.MacAddress = "00C0EE000001";
			connection.IpAddress = ipAddress;
			connection.ModelName = "Stand-in model";
			connection.Login.UserAccessLogin = login;
			connection.Login.UserAccessPassword = password;
			return DeviceConnection.Instance.UpdateConnection(connection);
		}

		/// <summary>The primary connection as "device id by its address|address|login|password".</summary>
		public string GetConnection(string deviceId)
		{
			ConnectionInfo connection = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			// The device id is looked up again from the stored address, so the string shows
			// whether that address maps back to a device.
			return DeviceConnection.Instance.GetDeviceIDByIP(connection.IpAddress) + "|" + connection.IpAddress
				+ "|" + connection.Login.UserAccessLogin + "|" + connection.Login.UserAccessPassword;
		}

		/// <summary>Full access while another full access is held (not given back), and to a device without a connection.</summary>
		public string RequestAccessInTurn(string deviceId)
		{
			// The first access is kept and never released, so the next request for the same device
			// finds it held.
			AccessHandle first = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.FULL_ACCESS);
			// The result is the two outcomes, each followed by a space, then the first handle's
			// address; for example "denied invalid " followed by the address.
			return TryFullAccess(deviceId) + TryFullAccess("no-such-device") + first.SnmpParameters.Address;
		}

		/// <summary>
		/// Maps the two expected exceptions to words; any other exception propagates to the caller.
		/// </summary>
		private static string TryFullAccess(string deviceId)
		{
			try
			{
				DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.FULL_ACCESS);
				return "granted ";
			}
			catch (AccessDeniedException)
			{
				return "denied ";
			}
			catch (Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions.InvalidDeviceException)
			{
				return "invalid ";
			}
		}

		public string GetDisplayName(string deviceId)
		{
			ObjectEntry device = DeviceInfoMemoryDB.GetDeviceInfoEntry(deviceId);
			// Returns null when the device is not in the cache.
			return device == null ? null : (string)device.Properties[DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME")];
		}

		public List<string> GetAllDeviceIds()
		{
			List<string> ids = DeviceInfoMemoryDB.GetAllDeviceIds();
			// Sorted so the result does not depend on the cache's order and can be compared
			// directly.
			ids.Sort();
			return ids;
		}

		public Dictionary<string, string> Export(string dir)
		{
			ICSharpCode.Core.Properties data = new DeviceInfoDataImportExport().GetExportData(dir);
			// Only these two keys are copied into a plain dictionary, which can cross the domain
			// boundary.
			return new Dictionary<string, string> { { "AddInData", data["AddInData"] }, { "AddInDataVersion", data["AddInDataVersion"] } };
		}

		public void Import(Dictionary<string, string> wsData, string dir)
		{
			ICSharpCode.Core.Properties data = new ICSharpCode.Core.Properties();
			foreach (KeyValuePair<string, string> pair in wsData)
				data.Set(pair.Key, pair.Value);
			new DeviceInfoDataImportExport().ProcessImportData(data, dir);
		}

		public void SaveAccount(string deviceId, string accountId, string accountName, int printTotal, bool noStatus = false)
		{
			// A device row flagged MANAGE holds a nested counters row keyed by device and account
			// id.
			ObjectE device = new ObjectE(new object[] { deviceId }) { TableName = "ACC_DEVICE" };
			device.Properties.Add("MANAGE", 1);
			ObjectE counters = new ObjectE(new object[] { deviceId, accountId }) { TableName = "ACC_COUNTERS" };
			// ACCOUNT_STATUS is added, explicitly as null, only when noStatus is set.
			if (noStatus)
				counters.Properties.Add("ACCOUNT_STATUS", null);
			counters.Properties.Add("ACCOUNT_NAME", accountName);
			counters.Properties.Add("PRINT_TOTAL", printTotal);
			device.InnerObjects.Add(counters);
			AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, device, false);
		}

		/// <summary>Whether a save of a new account sends its insert event (within five seconds).</summary>
		public bool SaveAccountSendsNewAccountEvent(string deviceId, string accountId)
		{
			var done = new System.Threading.ManualResetEvent(false);
			// The handler is registered before the save, so an event raised during the save is not
			// missed.
			Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager().AddHandler("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_ACCOUNT", (s, e) => done.Set());
			SaveAccount(deviceId, accountId, "Sales", 1);
			// Waits at most 5000 ms; false means no event arrived in time.
			return done.WaitOne(5000);
		}

		public string GetAccount(string deviceId, string accountId)
		{
			Fenvevo.Account.Data.AccountInfoData.Account account = AccountInfoMemoryDB.GetAccountObject(deviceId, accountId);
			return account.AccountName + " " + account.PrintTotal;
		}

		public void Migrate(string oldVersion)
		{
			// Reporting is enabled on the worker, which is handed to the migration with a range of
			// 0 to 100; no handler is attached to its progress.
			BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
			new Fenvevo.Device.Data.WorkspaceMigration.DeviceWSMigration().MigrateWSData(oldVersion, worker, 0, 100);
		}

		public override object InitializeLifetimeService()
		{
			// Null gives the remote object an unlimited lease, so the proxy stays valid however
			// long a test holds the run.
			return null;
		}
	}
}
