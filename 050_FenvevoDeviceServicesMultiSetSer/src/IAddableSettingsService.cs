/*
 * Declares a settable flag saying whether previous settings should be deleted.
 */
namespace Fenvevo.Device.Services.MultiSetService
{
    public interface IAddableSettingsService
    {
        bool DeletePreviousSettings { get; set; }
    }


}
