using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Description of Operator implementation for a series of Objects.
    /// IFBlockUsbHostOp - Class repersenting an operator for getting IF Block USB Memory status
    /// </summary>
    public class IFBlockUsbHostOp : IFBlockOp
    {
        private static readonly int propertyId = 5066;
        /// <summary>
        /// Interface type passed to the base block operator to select the USB host port.
        /// </summary>
        private static readonly int interfaceType = 10; // PCPC_PORT_USB_HOST

        /// <summary>
        /// Both ids are fixed, so every instance reads the same property and port.
        /// </summary>
        public IFBlockUsbHostOp():
        base (propertyId, interfaceType)
        {
        }
    }
}
