/*
 * Callback that receives a refreshed ISection; TrueRefreshPane takes one of these listeners.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public interface ISectionRefreshedListener
    {
        void SectionHaveBeenRefreshed(ISection section);
    }
}
