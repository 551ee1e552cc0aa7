using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using System.Resources;
using Fenvevo.Device.Applications.MultiSet.Copiers;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Core.Extension;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.MultiSet
{
	/// <summary>
	/// An activator for the multi-set module. Registers its string resources on initialization.
	/// </summary>
	internal sealed class Activator : IActivator
	{
		/// <summary>
		/// Stored as given and never read or used by this class beyond the Owner property.
		/// </summary>
		private Object pOwner;

		public event EventHandler OwnerChanged;

		public Activator()
		{
		}

		public Activator(Object pOwner)
		{
			this.pOwner = pOwner;
		}

		/// <summary>
		/// Gets or sets the owner of this activator.
		/// </summary>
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

		public void Initialize(Dictionary<String, String[]> args)
		{
			// Registers this module's neutral strings with the resource service so that lookups by
			// key resolve; runs on every Initialize call, with the arguments ignored.
			ResourceManager rm = new ResourceManager(typeof(MultiSet.Resources.StringResource));
			ResourceService.RegisterNeutralStrings(rm);
		}

		public void Stop(Dictionary<String, String[]> args)
		{
		}

		public void Start(Dictionary<String, String[]> args)
		{
		}

	}
}
