/*
 * Registers this assembly's neutral resource strings with the ICSharpCode.Core resource service
 * when the host calls Initialize. It also holds an owner object that is set through the
 * constructor or the Owner property. Start and Stop have empty bodies, so Initialize does all of
 * the work.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Fenvevo.Core.Extension;
using ICSharpCode.Core;

namespace Fenvevo.Device.Services.DeviceSettings
{
    sealed class Activator : IActivator
    {
        private object pOwner = null;

        public event EventHandler OwnerChanged;

        public Activator(){}
        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

        #region IActivator implementations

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
        public void Initialize(System.Collections.Generic.Dictionary<string, string[]> args) 
        {
            // Load table translation or JobAction properties
            ResourceManager resourceMng = new ResourceManager
                (typeof(Resources.Properties));
            // The Properties table is registered first and the SupportedParameter table second.
            // Each table gets its own ResourceManager, built from its resource class type.
            ResourceService.RegisterNeutralStrings(resourceMng);
            // supported Parameter resource
            resourceMng = new ResourceManager
                (typeof(Resources.SupportedParameter));
            ResourceService.RegisterNeutralStrings(resourceMng);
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
