/*
 * Declares an empty marker attribute that the value objects here place on properties such as IdOld
 * and the clipboard properties. It carries no data.
 */
namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    public class NonSerializableABAttribute : System.Attribute
    {
        public NonSerializableABAttribute()
        {
            
        }
    }
}
