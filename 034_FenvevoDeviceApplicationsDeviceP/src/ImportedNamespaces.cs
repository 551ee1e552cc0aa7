// Namespaces that files of this part import but take nothing from (other versions of the
// product). Declared empty so that the using directives resolve.
namespace Fenvevo.Client.Api { }
namespace Fenvevo.Device.DeviceInfo { }
namespace Fenvevo.Device.DeviceProperties { }
namespace Fenvevo.Device.QuaroRen { }
namespace Fenvevo.Device.SDK.DataStruct { }
namespace Fenvevo.Device.Services.DeviceInfo { }
namespace Fenvevo.Device.Applications.DeviceProperties.API.Api { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.AlertManager { }
