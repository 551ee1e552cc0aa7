/*
 * Implements IActivator for the firmware upgrade application and keeps an owner object, given to
 * the constructor or to Owner. Initialize is the only step that does work; Start and Stop ignore
 * their arguments.
 */
using System.Collections.Generic;

using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Device.Applications.FirmwareUpgrade.Resources;

namespace Fenvevo.Device.Applications.FirmwareUpgrade {
	public class Activator : IActivator {
		object _owner;

		public event System.EventHandler OwnerChanged;

		public Activator() { }
		public Activator(object pOwner) {
			_owner = pOwner;
		}

		public object Owner {
			get { return _owner; }

			set { _owner = value; }
		}

		public void Initialize(Dictionary<string, string[]> args) {
			// Initialize registers two string sets, the firmware controller's and this
			// application's, so ResourceService can look up keys from either set; the args
			// dictionary is not read.
			ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(StringResource)));
			ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(StringResources)));
		}

		public void Stop(Dictionary<string, string[]> args) { }

		public void Start(Dictionary<string, string[]> args) { }
	}
}
