using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using OneTouchKeyDataSet = Fenvevo.Device.Applications.AddressBookIndividual.OneTouchKeyDataSet;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    /// <summary>
    /// The key dialog under the name the one-touch-key window gives it: EditOneTouchKey (its title
    /// "properties" when a key is edited) on the book the controller holds. A key numbered 0 is new;
    /// an edited key's destination gives the detail shown for it.
    /// </summary>
    public class PropertiesOneTouchKey : EditOneTouchKey
    {
        public PropertiesOneTouchKey(IDeviceAddressBookController controller, OneTouchKeyValue oneTouchKey, Destination destination)
            : base(controller, oneTouchKey, Row(oneTouchKey, destination), oneTouchKey.Id == 0, AddressBookDataSet.Read(controller))
        {
        }

        private static OneTouchKeyDataSet.OneTouchKeyRow Row(OneTouchKeyValue key, Destination destination)
        {
            if (destination == null)
                return null;
            return new OneTouchKeyDataSet().OneTouchKey.AddOneTouchKeyRow(key.Id, key.DisplayName, key.AddressId,
                AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(key.AddressType), destination.Detail, (byte)key.AddressType);
        }
    }
}
