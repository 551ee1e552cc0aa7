/*
 * Extension activator for the export module. Initialize builds a ResourceManager over the
 * StringResource table and registers it with ResourceService as neutral strings; Export looks
 * those keys up through ResourceService.GetString. Start and Stop do nothing.
 */
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Core.Extension;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Resources;

namespace Fenvevo.Device.Applications.DeviceInfoExport
{
    /// <summary>
    /// Handles the initialization of the extension class.
    /// </summary>
    sealed class Activator : IActivator
    {
        #region IActivator Members

        object pOwner;

        public object Owner
        {
            get
            {
                return pOwner;
            }
            set
            {
                pOwner = value;

                // Raised on every set, even when the same owner is assigned again. The constructor
                // that takes an owner stores it without raising the event.
                if (OwnerChanged != null)
                    OwnerChanged(this, new EventArgs());
            }
        }

        public Activator() {}
        public Activator(object pOwner ) { this.pOwner = pOwner; }

        public event EventHandler OwnerChanged;

        public void Initialize(Dictionary<string, string[]> args)
        {
            ResourceManager rm = new ResourceManager(typeof(Fenvevo.Device.Applications.DeviceInfoExport.Resources.StringResource));
            ResourceService.RegisterNeutralStrings(rm);
        }

        public void Start(Dictionary<string, string[]> args) { }

        public void Stop(Dictionary<string, string[]> args) { }
        #endregion
    }
}
