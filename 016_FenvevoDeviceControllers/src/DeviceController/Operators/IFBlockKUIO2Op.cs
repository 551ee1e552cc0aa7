using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Description of Operator implementation for a series of Objects.
    /// IFBlockKUIO2Op - Class repersenting an operator for getting IF Block KUIO Memory status.
    /// </summary>
    public class IFBlockKUIO2Op : IFBlockOp
    {
        private static readonly int propertyId = 5069;
        /// <summary>
        /// Interface type passed to the base block operator; the class name and the port comment
        /// are kept as they stand.
        /// </summary>
        private static readonly int interfaceType = 3; //	HA_PCPC_PORT_IC_CARD
        
        /// <summary>
        /// Constuctor 
        /// </summary>
        public IFBlockKUIO2Op() :
            base(propertyId, interfaceType)
        {
        }
    }
}
