using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects
{
    /// <summary>
    /// A one-touch key of the device's shared address book: its number, name and the contact or
    /// group it dials (by number and address type), as the multi-set copy and its XML file carry it.
    /// </summary>
    public class OneTouchKeyValue
    {
        public int Id { get; set; }

        /// <summary>The key's number on the source device (the copy renumbers).</summary>
        public int OldId { get; set; }

        public string DisplayName { get; set; }

        public int AddressId { get; set; }

        public OneTouchAddressType AddressType { get; set; }

        /// <summary>The destination as the key window shows it (looked up in the book, not sent).</summary>
        public string Detail { get; set; }
    }
}
