/*
 * Opens the add-device wizard when the activator is started; Initialize and Stop do nothing, and
 * the owner object is only stored and returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;

namespace Fenvevo.Device.Applications.AddDeviceWizard
{


	internal sealed class WorkbenchAutoStart : IActivator
	{
		#region Fields
		private object pOwner = null;
		#endregion

		#region Constructors and events
		public WorkbenchAutoStart()
		{
		}

		public WorkbenchAutoStart(object pOwner)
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

		#region IActivator Members

		public void Initialize(Dictionary<string, string[]> args)
		{
		}

		public void Stop(Dictionary<string, string[]> args)
		{
		}

		public void Start(Dictionary<string, string[]> args)
		{
			// The args dictionary is ignored, so each Start call invokes Show with no arguments
			// passed through.
			AddDeviceWizard.Show();
		}

		#endregion
	}
}
