/*
 * Hooks the device-users module into the host. Initialize registers the module's two string
 * resource sets and subscribes a static handler to the global auth-user-updated event. When that
 * event fires, the handler reads the old and new login, a password-change flag, the new password
 * and a device ID from the event properties. It then rewrites the credentials on that device's
 * primary connection and saves them through the connection service. Start and Stop do nothing, and
 * the owner object is only stored and returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;

using log4net;

using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Adaptors;

using ICSharpCode.Core;

using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;

using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceUsers
{
    public class Activator : IActivator
    {
        public event EventHandler OwnerChanged;

        public Activator()
        {
        }

        public Activator(Object pOwner)
        {
            this.pOwner = pOwner;
        }

        public Object Owner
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

#region IActivator methods
        /// <summary>
        /// Does nothing; all setup of this module happens in Initialize.
        /// </summary>
        public void Start(Dictionary<string, string[]> args)
        {
        }

        /// <summary>
        /// Both resource sets are registered as neutral strings with the shared resource service
        /// before the event subscription is made; no state is kept on this instance.
        /// </summary>
        public void Initialize(Dictionary<string, string[]> args)
        { 
        	ResourceManager resmngr = new ResourceManager(typeof(Fenvevo.Device.Applications.DeviceUsers.Resources.StringResource));
        	ResourceManager resmngr3 = new ResourceManager(typeof(Fenvevo.Device.Applications.DeviceUsers.Resources.ControllerResource));
            ResourceService.RegisterNeutralStrings(resmngr);
            ResourceService.RegisterNeutralStrings(resmngr3);

            UserController.CheckSupportedModel("");

			IEventManager evMngr = EventManagerFactory.GetEventManager();
            evMngr.AddHandler("AUTH_USER_UPDATED_EVENT_NAME", AuthUserChanged);
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }

#endregion
        // ---------------------------------------------------------------------
        private static void AuthUserChanged(object sender, GlobalEventArgs e)
        {
			try{
           		if(e.EventType == "AUTH_USER_UPDATED_EVENT_NAME") {
		            IDictionary attrs = e.GetProperties();
		            string xOldLogin = "old-login";
		            string xNewLogin = "new-login";
		            string xPwdChange = "is-pwd-change";
		            string xNewPwd = "new-pwd";
		            string xDeviceID = "device_id";
		            // All five keys must be present; if the property table is null or any key is
		            // missing, the event is ignored without any change.
		            if ((attrs != null) && attrs.Contains(xOldLogin) && attrs.Contains(xPwdChange) 
		                && attrs.Contains(xNewLogin) && attrs.Contains(xNewPwd) && attrs.Contains(xDeviceID))
		            {
		                string oldLogin = attrs[xOldLogin] as string;
		                // This is a direct cast, unlike the as-casts around it: a value that isn't
		                // a boxed bool throws, and the catch below discards the whole update.
		                bool isPwdChange = (bool) attrs[xPwdChange];
		                string newLogin = attrs[xNewLogin] as string;
		                string newPwd = attrs[xNewPwd] as string;
		                string deviceID = attrs[xDeviceID] as string;
		                
		                DeviceConnection connectionMgr = DeviceConnection.Instance;
		                ConnectionInfo cnInfo = connectionMgr.GetPrimaryConnection(deviceID);
		                // The login is replaced only when it differs from the old one, and the
		                // password only when the flag is set, so new-pwd is ignored otherwise. For
		                // example, the same login with the flag false still reaches
		                // UpdateConnection, with unchanged values.
		                if (oldLogin != newLogin)
		                    cnInfo.Login.UserAccessLogin = newLogin;
		                if (isPwdChange)
		                    cnInfo.Login.UserAccessPassword = newPwd;
		                connectionMgr.UpdateConnection(cnInfo);
		            }
           		}
			}
		    catch
		    {
		        /// ignore exception
		    }
        }

#region PERSISTENT FIELDS
        private Object pOwner;
#endregion
    }
}
