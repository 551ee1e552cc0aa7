/*
 * Start hooks up DeviceConnection's event handlers; Initialize and Stop do nothing. The class also
 * holds an owner object and reports changes to it through OwnerChanged.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;

namespace Fenvevo.Device.Services.DeviceConnection
{
    sealed class Activator : IActivator
    {
        private object pOwner;
        public object Owner
        {
            get
            {
                return pOwner;
            }
            set
            {
                // The event fires after every set, even when the value is unchanged. The
                // constructor writes the field directly, so it raises no event.
                pOwner = value;
                if (OwnerChanged != null)
                    OwnerChanged(this, new EventArgs());
            }
        }
        //event
        public event EventHandler OwnerChanged;

        //constructor
        public Activator()
        {
        }
        public Activator(Object pOwner)
        {
            this.pOwner = pOwner;
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
        }
        public void Stop(Dictionary<string, string[]> args)
        {
        }
        public void Start(Dictionary<string, string[]> args)
        {
            // This is the only lifecycle step with an effect, and it runs again on each Start.
            DeviceConnection.AddEventHandlers();
        }
    }
}
