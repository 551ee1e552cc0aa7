using System;
using System.Collections.Generic;
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Messaging;

using Fenvevo.Device.Applications.DevicePropertiesReport.Data;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceInfo;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    //Workbench başlarken yapılması gerken işlemleri çalıştırır.
    // eğer Qualaza.addin.xml' de register edilirse program çalıştığında bu da çalışıyor.
	internal sealed class WorkbenchAutoStart : IActivator
	{
		private Object pOwner;

		public event EventHandler OwnerChanged;

		public WorkbenchAutoStart()
        {
		}

		public WorkbenchAutoStart(Object pOwner)
		{
			this.pOwner = pOwner;
		}

		public Object Owner
        {
			get
            {
				return pOwner;
			}
			// Unlike Activator.Owner, setting this raises no OwnerChanged event.
			set 
			{ 
				pOwner = value;
			}
		}

		/// <summary>
		/// Removing a saved device view raises this event, so ExportData.DeletedMyView can drop
		/// that view's report.
		/// </summary>
		public void Initialize(Dictionary<String, String[]> args)
		{
            //GlobalEventManager'a gelen mesaj doğrultusunda ilgili method çalıştırılıyor (notify)
            EventManagerFactory.GetEventManager().AddHandler("DELETED_MY_DEVICE_VIEW", new GlobalEventHandler(ExportData.DeletedMyView));
		}
        
		public void Stop(Dictionary<String, String[]> args)
		{
		}

		/// <summary>
		/// The export scheduler is started here when the workbench starts, not in Activator.Start,
		/// which does nothing.
		/// </summary>
		public void Start(Dictionary<String, String[]> args)
        {
            //Workbench çalışmaya başladığında export service' i başlatıyoruz.
			ExportData.Start();
		}
	}
}
