using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.DeviceAddressBookController
{
    /// <summary>
    /// Picks the shared address book's controller by the device's model, as 061's
    /// DeviceAddressBookIndividualController does for the individual books: the address_book web
    /// service where the address-book model group gives the model its web-service batch sizes
    /// (kmwsdl-list). The SNMP controller (kmAddr tables) is not written: another model gets
    /// ab_unsupported_device.
    /// </summary>
    public static class DeviceAddressBookController
    {
        public static IDeviceAddressBookController GetNecessaryController(SnmpParams snmpParams, AdaptorParams adaptorParams, string basedModelName, string[] credentials)
        {
            if (string.IsNullOrEmpty(basedModelName))
                throw new AddressBookControllerException(ResourceService.GetString("ab_cannot_get_model") + snmpParams.Address);
            AddressBookModel model = AddressBookModel.GetModel(basedModelName);
            if (model == null || model.KmwsdlModel == null)
                throw new AddressBookControllerException(ResourceService.GetString("ab_unsupported_device") + basedModelName);
            return new DeviceAddressBookKMWSDLController.DeviceAddressBookKMWSDLController(adaptorParams, model, snmpParams.Address);
        }

        /// <summary>Whether the address-book model group names the model.</summary>
        public static bool CheckSupportedModel(string modelName)
        {
            return !string.IsNullOrEmpty(modelName) && AddressBookModel.CheckModel(modelName);
        }
    }
}
