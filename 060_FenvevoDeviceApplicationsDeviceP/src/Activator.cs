/*
 * Plugin lifecycle hook. Initialize registers the neutral string resources with ResourceService,
 * Stop halts the ExportData service, and Start does nothing. The owner object is only kept so the
 * host can read it back.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Fenvevo.Core.Extension;
using ICSharpCode.Core;

using Fenvevo.Device.Applications.DevicePropertiesReport.Data;
using Fenvevo.Device.Applications.DevicePropertiesReport.Resources;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
	internal sealed class Activator : IActivator
	{
		private Object _pOwner;
		public event EventHandler OwnerChanged;

		public Activator()
		{
		}

		public Activator(Object pOwner)
		{
			_pOwner = pOwner;
		}

		public Object Owner
		{
			get
			{
				return _pOwner;
			}
			set 
			{ 
				_pOwner = value;

				if (OwnerChanged != null)
					OwnerChanged(this,new EventArgs());
			}
		}

		public void Initialize(Dictionary<String, String[]> args)
		{
			ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(StringResource)));
		}

		public void Stop(Dictionary<String, String[]> args)
		{
            //Servisi durduruyoruz
            ExportData.Stop();
		}

		public void Start(Dictionary<String, String[]> args)
		{
		}
	}
}
