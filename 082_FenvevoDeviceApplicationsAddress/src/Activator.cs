/*
 * Implements the IActivator lifecycle for the address book component. Initialize registers two
 * resource tables with the ICSharpCode ResourceService and then calls the controller's model
 * lookup, while Start and Stop return without doing anything. An owner object can be supplied
 * through the constructor or later through the Owner property.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using log4net;
using Message = Fenvevo.Device.Applications.AddressBookIndividual.Resources.StringResources;
using Controller = Fenvevo.Device.Applications.AddressBookIndividual.Resources.ControllerResource;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    public class Activator : IActivator
    {
        private object pOwner = null;

        public Activator()
        {
        }

        /// <summary>
        /// Stores the given owner as is; the parameterless constructor leaves it null until Owner
        /// is set.
        /// </summary>
        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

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
            return;
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            ResourceManager strResource = new ResourceManager(typeof(Message));
            ResourceManager strController = new ResourceManager(typeof(Controller));
            // Each manager is registered as neutral strings, so lookups through ResourceService
            // can resolve keys from either resource type.
            ResourceService.RegisterNeutralStrings(strResource);
            ResourceService.RegisterNeutralStrings(strController);
            DeviceAddressBookIndividualController.GetAddresBookModel("");
            return;
        }

        public void Stop(Dictionary<string, string[]> args)
        {
            return;
        }
    }
}
