using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Data.DeviceInfoData;
using ICSharpCode.Core;

namespace Fenvevo.Tests.Polling
{
	/// <summary>
	/// One start of the desktop program in its own AppDomain (the polling's static state starts
	/// afresh): a new workspace, the activators of 063's .addin initialized and started as Main does.
	/// </summary>
	public class PollingProgram : MarshalByRefObject, IDisposable
	{
		AppDomain domain;
		public PollingProgram Inside;
		readonly List<IActivator> activators = new List<IActivator>();

		public static PollingProgram Start()
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			var inside = (PollingProgram)domain.CreateInstanceAndUnwrap(typeof(PollingProgram).Assembly.FullName, typeof(PollingProgram).FullName);
			inside.Open(Database.WorkspaceProgram.NewWorkspaceFolder());
			return new PollingProgram { domain = domain, Inside = inside };
		}

		public void Open(string workspace)
		{
			PropertyService.InitializeService(workspace, "Fenvevo");
			WorkspaceManager.Instance.Open(workspace);
			AddIn addin = AddInTree.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns", "063_DeviceInfoPolling.addin"));
			foreach (Codon codon in AddInTree.GetTreeNode("/Fenvevo/Activators").Codons)
				if (codon.AddIn == addin) activators.Add((IActivator)codon.BuildItem(null, new ArrayList()));
			var args = new Dictionary<string, string[]>();
			foreach (IActivator a in activators) a.Initialize(args);
			foreach (IActivator a in activators) a.Start(args);
		}

		/// <summary>Announces a device as 051's discovery does (NEW_DEVICE_DEVENT).</summary>
		public void Discover(string deviceId, string address, string model)
		{
			var args = new GlobalEventArgs("NEW_DEVICE_DEVENT");
			args.GetProperties().Add("device-id", deviceId);
			args.GetProperties().Add("model-name", model);
			args.GetProperties().Add("target-info", new SnmpParams(address).ToHashtable());
			EventManagerFactory.GetEventManager().FireEvent("NEW_DEVICE_DEVENT", this, args);
		}

		/// <summary>The device record's columns (null when the device is not there).</summary>
		public Dictionary<string, string> Device(string deviceId)
		{
			ObjectEntry device = DeviceInfoMemoryDB.GetDeviceInfoEntry(deviceId);
			if (device == null) return null;
			var columns = new Dictionary<string, string>();
			foreach (string name in device.Properties.PropertyNames)
				columns[DeviceInfoDBConstant.GetPropertyColumnName(name) ?? name] = Convert.ToString(device.Properties[name]);
			return columns;
		}

		/// <summary>The address of the device's primary connection (null when it has none).</summary>
		public string ConnectionAddress(string deviceId)
		{
			var connection = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			return connection == null ? null : connection.IpAddress;
		}

		public void SaveConnection(string deviceId, string address, string model)
		{
			var connection = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.GetDefautConnection();
			connection.DeviceId = deviceId;
			connection.MacAddress = "00C0EE000002";
			connection.IpAddress = address;
			connection.ModelName = model;
			connection.Settings.WriteCommunity = "private";
			Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.UpdateConnection(connection);
		}

		/// <summary>
		/// The asset number section of a dialog for the device: the value it shows after loading,
		/// then whether it saves the value typed in.
		/// </summary>
		public string ShowAndSaveAsset(string deviceId, string typed)
		{
			using (var dialog = new Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog("/Fenvevo/Tests/Sections", new[] { deviceId }, null, false))
			using (var section = new AssetSection { Owner = dialog }) {
				section.Init();
				section.TrueRefreshPane(section);
				if (!section.Refreshed.WaitOne(30000)) return "not loaded";
				string shown = section.Asset.Text;
				section.Asset.Text = typed;
				return shown + "|" + section.Save();
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		public void Stop()
		{
			for (int i = activators.Count - 1; i >= 0; i--) activators[i].Stop(new Dictionary<string, string[]>());
			Fenvevo.Core.Services.Scheduler.SchedulerManagerFactory.GetSchedulerManager().Shutdown();
		}

		public void Dispose()
		{
			if (domain == null) return;
			Inside.Stop();
			Fenvevo.Tests.Domains.Unload(domain);
		}
	}
}
