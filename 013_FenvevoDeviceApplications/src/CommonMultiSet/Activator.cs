/*
 * Hooks the CommonMultiSet module into the host's activation lifecycle. Of the three lifecycle
 * calls, only Initialize does any work: it registers the module's string resources with
 * ResourceService. Start and Stop leave all state untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Device.Applications.CommonMultiSet.Utils;

namespace Fenvevo.Device.Applications.CommonMultiSet
{
	internal sealed class Activator:IActivator
	{
		private Object	pOwner;

		public Activator()
		{
		}

		public Activator( object pOwner )
		{
			this.pOwner = pOwner;
		}

		public event System.EventHandler OwnerChanged;

		public object Owner
		{
			get { return pOwner; }
			set
			{
				pOwner = value;
			}
		}
		
		#region IActivator Members

		public void Initialize(Dictionary<string, string[]> args)
		{
			// The resource manager takes its base name and assembly from the StringResource type.
			// The args passed to Initialize are ignored.
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Resources.StringResource));
			ResourceService.RegisterNeutralStrings(rm);
		}
		
		public void Stop(Dictionary<string, string[]> args)
		{
		}
		
		public void Start(Dictionary<string, string[]> args)
		{
		}
		#endregion
	}
}
