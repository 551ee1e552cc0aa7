using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Tests.DeviceInfo
{
	/// <summary>
	/// A workspace with devices in it, made and read in an AppDomain of its own (the device caches are
	/// static), and the desktop program run on it as a user runs it.
	/// </summary>
	public class DeviceListProgram : MarshalByRefObject
	{
		public const string Model = "Stand-in MFP 1000";

		/// <summary>Opens the workspace in a new AppDomain, runs the action there on it, and unloads it.</summary>
		public static T OnWorkspace<T>(string workspace, Func<DeviceListProgram, T> action)
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (DeviceListProgram)domain.CreateInstanceAndUnwrap(typeof(DeviceListProgram).Assembly.FullName, typeof(DeviceListProgram).FullName);
				program.Open(workspace);
				return action(program);
			} finally {
				AppDomain.Unload(domain);
			}
		}

		/// <summary>Runs Fenvevo.exe with the arguments on the workspace's folder; its exit code.</summary>
		public static int Run(string arguments)
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fenvevo.exe");
			var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false };
			psi.EnvironmentVariables["FENVEVO_CONFIG_DIR"] = Path.Combine(Path.GetTempPath(), "fenvevo-tests-deviceinfo");
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(psi)) {
				if (!p.WaitForExit(120000)) {
					p.Kill();
					return -1;
				}
				return p.ExitCode;
			}
		}

		public void Open(string workspace)
		{
			WorkspaceManager.Instance.Open(workspace);
		}

		/// <summary>A device of the list with its values (by column name) and its connection at the address.</summary>
		public bool AddDevice(string deviceId, string ipAddress, Dictionary<string, string> values)
		{
			ObjectEntry device = new ObjectEntry(deviceId);
			device.Properties.Add(DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS"), ipAddress);
			foreach (KeyValuePair<string, string> v in values)
				device.Properties.Add(DeviceInfoDBConstant.GetPropertyName(v.Key), v.Value);
			DeviceInfoMemoryDB.SaveDeviceInfoEntry(device, false, false);
			ConnectionInfo connection = DeviceConnection.Instance.GetDefautConnection();
			connection.DeviceId = deviceId;
			connection.MacAddress = "00C0EE000001";
			connection.IpAddress = ipAddress;
			connection.ModelName = Model;
			return DeviceConnection.Instance.UpdateConnection(connection);
		}

		public string Get(string deviceId, string column)
		{
			object value = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, column);
			return value == null ? null : value.ToString();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
