/*
 * Hooks the notification add-in into the host application. Initialize registers the add-in's
 * neutral string resources and subscribes the shared NotificationController instance to the
 * device-deleted and device-info-update global events. Start and Stop do nothing, so all of the
 * wiring happens in Initialize.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Extension;
using System.Resources;
using System.CodeDom;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using Fenvevo.Core.Services.Messaging;


namespace Fenvevo.Device.Applications.Notification
{
	class Activator : IActivator
	{				
		public object Owner 
		{
			get { return owner; }
			set { owner = value; }
		}
		
		public void Initialize(Dictionary<string, string[]> args)
		{
			// src resources
			ResourceManager res_mng = new ResourceManager(typeof(Fenvevo.Device.Applications.Notification.Resources.StringResource));
			ICSharpCode.Core.ResourceService.RegisterNeutralStrings(res_mng);
			
			// Event names must match the strings the publishers raise exactly; each handler is
			// bound to the controller instance returned at this point.
			EventManagerFactory.GetEventManager().AddHandler("delete_devices_event", 
				new GlobalEventHandler(NotificationController.Instance().HandleDeviceDeleted));
			EventManagerFactory.GetEventManager().AddHandler("EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", 
				new GlobalEventHandler(NotificationController.Instance().HandleDeviceUpdated));
		}
		
		public void Start(Dictionary<string, string[]> args)
		{	
		}
		
		public void Stop(Dictionary<string, string[]> args)
		{
		}
		
		public event EventHandler OwnerChanged;
		private object owner;
	}
}
