// Namespaces that DeviceJobsToolCommand imports but takes nothing from; declared empty so that the
// using directives resolve.
namespace Fenvevo.Device.Controllers.JobController.Impl { }
namespace Fenvevo.Device.Controllers.JobController.Enum { }
namespace Fenvevo.Device.Controllers.DeviceController.Impl { }
