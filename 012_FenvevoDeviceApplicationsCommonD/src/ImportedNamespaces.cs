// Namespaces under this part that files of other parts import (other versions of the product).
// Declared empty so that the using directives resolve; a type still missing from one shows as such.
namespace Fenvevo.Device.Applications.CommonDeviceProperties.AlertManager { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.ComponentLibrary { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.ConstantsProviders { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.DeviceConnectionInterface { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.DeviceSettingsInterface { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.Exceptions { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.Gui { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.GuiOperations.GuiOperators { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.GuiUpdateCallback { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.IP { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.Localization { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.Logger { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.MultiSetServiceInterface { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.NetViewerInterface { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.PropertyEntities { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.PropertyTranslations { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.RefreshMachanism { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.Refreshable { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.ServiceTools { }
namespace Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.KeyGenerator { }
