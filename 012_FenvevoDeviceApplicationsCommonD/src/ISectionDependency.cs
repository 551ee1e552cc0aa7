/*
 * Declares one call for updating dependent properties, taking a boolean flag.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public interface ISectionDependency
    {
        void UpdateDependentProperties(bool isDepCalled);
    }
}
