/*
 * Connects the certificate-setup module to the host's extension lifecycle. The host builds it,
 * with or without an owner object, then calls Initialize, Start and Stop with argument
 * dictionaries. Only Initialize does any work: it registers this module's string resources with
 * ResourceService as neutral strings. Start and Stop ignore their arguments, and the Owner setter
 * stores the new object without raising OwnerChanged.
 */
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CertificateSetup.Resources;
using Fenvevo.Device.Applications.DeviceInfo;
using System;
using System.Collections.Generic;
using System.Resources;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Applications.CommonDeviceProperties.RefreshMachanism;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.CertificateSetup
{
    class Activator : Fenvevo.Core.Extension.IActivator
    {
        public Activator()
        { }

        /// <summary>
        /// Stores the owner at construction. The same field backs the Owner property, so a later
        /// set replaces it.
        /// </summary>
        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

        private object pOwner;

        #region IActivate interface implementation
        public event EventHandler OwnerChanged;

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
        public void Start(Dictionary<string, string[]> args)
        {

        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            // Runs once per Initialize call. Strings from the StringResource table become known to
            // ResourceService only after this registration.
            ResourceService.RegisterNeutralStrings(new System.Resources.ResourceManager(typeof(Resources.StringResource)));
        }

        public void Stop(Dictionary<string, string[]> args)
        {

        }

       
        #endregion
    }
}
