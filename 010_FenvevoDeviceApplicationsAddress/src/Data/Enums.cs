namespace Fenvevo.Device.Applications.AddressBook.Data
{
    /// <summary>The property ids of a contact's fields in the edit sections.</summary>
    public static class Enums
    {
        public enum CardProperty
        {
            EMAIL = 769,
        }
    }
}

// Namespaces the sections import and that hold no type of their own.
namespace Fenvevo.Device.Applications.AddressBook.Data.AddressBookInfo { }
namespace Fenvevo.Device.Controllers.DeviceAddressBookController.Views { }
namespace Fenvevo.Device.Controllers.DeviceAddressBookController.AddressTypes { }
