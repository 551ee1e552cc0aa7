/*
 * Names two ways, Or and And, of joining an additional condition.
 */
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBook
{
    public enum AdditionalConditionOperator
    {
        Or,
        And,
    }
}
