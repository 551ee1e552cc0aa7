/*
 * Registers the module's neutral string resources with ResourceService in Initialize, while Start
 * and Stop do nothing. Owner holds any object, and every assignment raises OwnerChanged, even when
 * the new value equals the old one.
 */
#region UsingDirectives

using System;
using System.Collections.Generic;
using Fenvevo.Core.Extension;
using ICSharpCode.Core;

#endregion

namespace Fenvevo.Device.Applications.DeviceRemoteSettings
{
	/// <summary>
	/// Adapter class.
	/// </summary>
	sealed class Activator : IActivator
	{
		private object pOwner = null;
		public event EventHandler OwnerChanged;

		public Activator()
		{
		}

		public Activator(object pOwner)
		{
			this.pOwner = pOwner;
		}

		public System.Object Owner 
		{
			get
			{
				return pOwner;
			}
			set
			{
				pOwner = value;

				if(OwnerChanged != null)
					OwnerChanged(this, new EventArgs());
			
			}
		}

		public void Initialize(Dictionary<string, string[]> args)
		{
			ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(Resources.StringResource)));
		}

		public void Stop(Dictionary<string, string[]> args)
		{
		}

		public void Start(Dictionary<string, string[]> args)
		{
		}
	}
}
