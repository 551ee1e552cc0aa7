// A namespace that a file of this part imports but takes nothing from; declared empty so that
// the using directive resolves.
namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.Interfaces { }
