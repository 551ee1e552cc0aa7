/*
 * Lets a host drive this device application through IActivator, but only Initialize does any work.
 * It registers two resource tables as neutral strings with the resource service, then calls the
 * PAC controller once. Start and Stop are empty.
 */
using Fenvevo.Core.Extension;
using Fenvevo.Device.Controllers.DevicePACController;
using ICSharpCode.Core;
using System.Resources;
using Fenvevo.Device.Applications.DevicePAC.Resources;

using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.DevicePAC
{	
	public class Activator:IActivator
	{
		
		public Activator()
		{
		}
		
		public Activator(Object pOwner)
		{
			this.pOwner=pOwner;
		}
		private Object pOwner;
		
		public Object Owner
		{
		    get{return pOwner;}
		    set{pOwner=value;}
		}
		public event EventHandler OwnerChanged;
		
		public void Start(Dictionary<string, string[]> args)
		{		
			
		}		
		
		public void Initialize (Dictionary<string, string[]> args)
		{
			ResourceManager stringManager = new ResourceManager(typeof(StringResource));
			ResourceManager controllerManager = new ResourceManager(typeof(ControllerResources));
			ResourceService.RegisterNeutralStrings(stringManager);
			ResourceService.RegisterNeutralStrings(controllerManager);
			
			// The result of this call with an empty string is discarded, so only what the call
			// itself does matters here.
			SNMPPACController.GetPACModel("");
		}
		
		public void Stop(Dictionary<string, string[]> args)
		{
			
		}
	}
}
