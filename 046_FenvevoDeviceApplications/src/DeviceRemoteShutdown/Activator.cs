/*
 * Plugs the remote shutdown module into the host's extension lifecycle. Only Initialize does work:
 * it registers the module's string table as neutral strings with the ICSharpCode resource service.
 * Start and Stop are empty.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

using Fenvevo.Core.Extension;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceRemoteShutdown.Gui;
using Fenvevo.Device.Applications.DeviceRemoteShutdown.Resources;

using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceRemoteShutdown
{
	internal class Activator : IActivator
	{
		private object pOwner;
		/// <summary>
		/// OwnerChanged is never raised here, and setting Owner only stores the value.
		/// </summary>
		public event EventHandler OwnerChanged;

		public object Owner
		{
			get { return this.pOwner; }
			set { this.pOwner = value; }
		}

		public Activator()
		{
		}

		public void Start(Dictionary<string, string[]> args)
		{
		}

		public void Initialize(Dictionary<string, string[]> args)
		{
			// Register string resource

			ResourceManager resourceManager = new ResourceManager( typeof(StringResource) );
			ICSharpCode.Core.ResourceService.RegisterNeutralStrings(resourceManager);
		}

		public void Stop(Dictionary<string, string[]> args)
		{
		}
	}
}
