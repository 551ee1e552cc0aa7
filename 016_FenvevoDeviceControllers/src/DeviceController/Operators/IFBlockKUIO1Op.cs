/*
 * An IFBlockOp fixed to property 5068 and interface type 2; all reading and writing comes from the
 * base class.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for IFBlockKUIO1Op.
    /// </summary>
    public class IFBlockKUIO1Op : IFBlockOp
    {
        private static readonly int propertyId = 5068;
        private static readonly int interfaceType = 2;

        public IFBlockKUIO1Op()
            : base(propertyId, interfaceType)
        {
        }
    }
}
