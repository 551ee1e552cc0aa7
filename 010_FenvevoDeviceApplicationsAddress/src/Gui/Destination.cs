using System.Collections.Generic;
using OneTouchAddressType = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    /// <summary>
    /// A destination of the shared book a one-touch key can point at, as 082's destination of an
    /// individual book (the same members).
    /// </summary>
    public class Destination : Fenvevo.Device.Applications.AddressBookIndividual.Destination
    {
        public Destination()
        {
        }

        public Destination(int number, string name, string detail, OneTouchAddressType type)
            : base(number, name, detail, type)
        {
        }
    }

    /// <summary>A list of destinations.</summary>
    public class Destinations : List<Destination>
    {
        public Destinations()
        {
        }

        public Destinations(int capacity)
            : base(capacity)
        {
        }
    }
}
