using System;

namespace Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions
{
    /// <summary>A failure of the address-book controller, with the text shown to the user.</summary>
    public class AddressBookControllerException : Exception
    {
        public AddressBookControllerException(string message) : base(message) { }

        public AddressBookControllerException(string message, Exception inner) : base(message, inner) { }
    }
}
