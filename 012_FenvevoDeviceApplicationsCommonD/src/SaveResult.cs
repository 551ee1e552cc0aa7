/*
 * Outcome of a save: success, validation errors, or errors while saving.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public enum SaveResult
    {
		SR_OK,
		SR_VALIDATION_ERRORS,
		SR_SAVE_ERRORS
    }
}
