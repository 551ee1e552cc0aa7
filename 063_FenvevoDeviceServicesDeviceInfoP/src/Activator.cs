using System;
using System.Collections.Generic;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Device.Services.DeviceInfoPolling
{
	/// <summary>
	/// Add-in entry point: hands the discovered devices (NEW_DEVICE_DEVENT) to the initial polling
	/// and drops the polling of deleted devices; stops the polling at exit.
	/// </summary>
	class Activator : IActivator
	{
		private object owner;

		public event EventHandler OwnerChanged;

		public object Owner
		{
			get { return owner; }
			set
			{
				owner = value;
				if (OwnerChanged != null)
					OwnerChanged(this, EventArgs.Empty);
			}
		}

		public void Initialize(Dictionary<string, string[]> args)
		{
			EventManagerFactory.GetEventManager().AddHandler(DevicePolling.NEW_DEVICE_EVENT_NAME,
				new GlobalEventHandler(DevicePolling.HandleNewDeviceEvent));
			EventManagerFactory.GetEventManager().AddHandler("delete_devices_event",
				new GlobalEventHandler(DevicePolling.HandleDeleteDevicesEvent));
		}

		public void Start(Dictionary<string, string[]> args)
		{
		}

		public void Stop(Dictionary<string, string[]> args)
		{
			DevicePolling.Stop();
		}
	}
}
