/*
 * Activation hooks for the SNMP trap receiver. All three act on process-wide services
 * (SnmpTrap.Instance, the resource service and the property service), so the stored owner plays no
 * part in them.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;

namespace Fenvevo.Device.Applications.SnmpTrap
{
	/// <summary>Registers the trap receiver's strings, starts it when "SnmpTrap.AutoStart" is set and stops it at exit.</summary>
	internal sealed class Activator : IActivator
	{
		private object pOwner;

		public Activator() { }

		public Activator(object pOwner) { this.pOwner = pOwner; }

		public object Owner
		{
			get { return pOwner; }
			set { pOwner = value; }
		}

		public event EventHandler OwnerChanged;

		public void Initialize(Dictionary<string, string[]> args)
		{
			ResourceService.RegisterNeutralStrings(new ResourceManager("Fenvevo.Device.Applications.SnmpTrap.Resources.StringResource", typeof(Activator).Assembly));
		}

		public void Start(Dictionary<string, string[]> args)
		{
			// AutoStart defaults to false when the property is missing, so a fresh setup does not
			// start the server.
			if (PropertyService.Get<bool>("SnmpTrap.AutoStart", false)) SnmpTrap.Instance.StartServer();
		}

		public void Stop(Dictionary<string, string[]> args)
		{
			// Runs even when AutoStart was false and Start never launched the server.
			SnmpTrap.Instance.StopServer();
		}
	}
}
