/*
 * Locks or unlocks the USB device interface, property 5067, by passing interface type 1
 * (IFTypes.USBDevice) to IFBlockOp.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class IFBlockUsbDeviceOp : IFBlockOp
    {
        private static readonly int propertyId = 5067;
        private static readonly int interfaceType = 1;
        public IFBlockUsbDeviceOp()
            : base(propertyId, interfaceType)
        {
        }
    }
}
