/*
 * Derived classes get a shallow Clone through MemberwiseClone and must define their own DeepCopy.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public abstract class IPrototype<T> 
    {
        public abstract T DeepCopy();

        public T Clone()
        {
            return (T)this.MemberwiseClone();
        }
   }
}
