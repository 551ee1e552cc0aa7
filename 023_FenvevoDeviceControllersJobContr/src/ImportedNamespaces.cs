// Namespaces that files of this part import but take nothing from; declared empty so that the
// using directives resolve.
namespace Fenvevo.Core.Snmp { }
namespace Fenvevo.Device.Controllers.JobController.Constants { }
