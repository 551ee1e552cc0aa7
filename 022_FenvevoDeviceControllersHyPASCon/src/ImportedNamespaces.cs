// Namespaces that SoapHyPASController imports but takes nothing from; declared empty so that the
// using directives resolve.
namespace Fenvevo.Device.Controllers.HyPASController.IOServices { }
