// Namespaces that files of this part import but take nothing from (other versions of the
// product). Declared empty so that the using directives resolve.
namespace Fenvevo.Device.Services.MultiSetService.Services { }
namespace Fenvevo.Device.Controllers.DevicePacController { }
namespace Fenvevo.Device.Controllers.DeviceVmbController { }
namespace ics.Core.CoreServices { }
namespace Fenvevo.Device.Services.AddressBook { }
namespace Fenvevo.Device.Services.DeviceMultiSetService.Utilities { }
namespace Fenvevo.Device.Services.DeviceMultiSetService.FormatConverter.AddressBook { }
namespace Fenvevo.Device.Services.MultiSetService.Settings { }
