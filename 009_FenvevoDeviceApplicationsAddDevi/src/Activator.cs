/*
 * Registers the wizard's image and string resources with the shared resource service during
 * Initialize, and asks SnmpDiscovery to stop network discovery during Stop; Start does nothing.
 * The owner object is only stored and returned.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Device.Applications.AddDeviceWizard.Resources;
using Fenvevo.Device.Services.SnmpDiscovery;

namespace Fenvevo.Device.Applications.AddDeviceWizard
{

	internal sealed class Activator : IActivator
	{
		#region Member

		private object pOwner = null;
		#endregion

		#region Contructors and event

		public Activator()
		{
		}

		public Activator(object pOwner)
		{
			this.pOwner = pOwner;
		}

		public object Owner
		{
			get
			{
				return pOwner;
			}
			set
			{
				pOwner = value;
			}
		}

		public event EventHandler OwnerChanged;
		#endregion

		#region Implementation IActivator Members

		public void Initialize(Dictionary<string, string[]> args)
		{
			// Each resource manager reads the embedded resources tied to the class it is given.
			// The args dictionary is not used.
			ResourceManager imageResources = new ResourceManager(typeof(ImageResource));
			ResourceService.RegisterNeutralImages(imageResources);

			ResourceManager stringResources = new ResourceManager(typeof(StringResource));
			ResourceService.RegisterNeutralStrings(stringResources);
		}

		public void Stop(Dictionary<string, string[]> args)
		{
			// Discovery is halted here so that no scan keeps running after this activator is
			// stopped.
			SnmpDiscovery.StopAllNetworkDiscovery();
		}

		public void Start(Dictionary<string, string[]> args)
		{
		}

		#endregion
	}
}
