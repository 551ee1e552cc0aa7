using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    /// <summary>
    /// One destination a one-touch key can point at: a personal address of one type (its number,
    /// name and the address as text) or a group.
    /// </summary>
    public class Destination
    {
        public Destination()
        {
        }

        public Destination(int number, string name, string detail, OneTouchAddressType type)
        {
            Number = number;
            Name = name;
            Detail = detail;
            Type = type;
        }

        public int Number { get; set; }

        public string Name { get; set; }

        public string Detail { get; set; }

        public OneTouchAddressType Type { get; set; }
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
