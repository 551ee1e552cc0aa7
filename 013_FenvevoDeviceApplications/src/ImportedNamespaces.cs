// Namespaces that files of this part import but take nothing from (other versions of the
// product). Declared empty so that the using directives resolve.
namespace Fenvevo.Device.Applications.CommonMultiSet.Data { }
namespace Fenvevo.Device.Applications.CommonMultiSet.Utils { }
namespace Fenvevo.Device.CommonDeviceProperties { }
namespace Fenvevo.Device.Data.DeviceInfoData.Classes { }
namespace Fenvevo.Device.Data.DeviceInfoData.DeviceParams { }
namespace Core.CoreServices.CoreServices.Interfaces.Settings { }
namespace NetFileTester { }
