// Namespaces that files of this part import but take nothing from (other versions of the
// product). Declared empty so that the using directives resolve.
namespace Fenvevo.Device.Common.Entities { }
namespace Device.Services.DeviceSettings { }
namespace Device.Services.DeviceConnection { }
namespace Device.Services.DeviceInfoPolling { }
namespace Device.Controllers.DeviceController { }
namespace Fenvevo.Device.Services.DeviceSettings.UI { }
namespace Fenvevo.Device.Services.DeviceSettings.SectionEntities { }
namespace Fenvevo.Device.Services.DeviceSettings.SpecificSettings.PropertyTranslations { }
