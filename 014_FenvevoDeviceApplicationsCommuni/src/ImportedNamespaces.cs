// Namespaces that files of this part import but take nothing from (other versions of the
// product). Declared empty so that the using directives resolve.
namespace Fenvevo.Device.Gui { }
namespace Fenvevo.Core.Logging { }
namespace Fenvevo.Core.Client.Common { }
namespace Fenvevo.Core.Properties { }
namespace Fenvevo.Core.Common.Gui.OptionPanelManagement { }
namespace Fenvevo.Network.Utils.SnmpScan { }
namespace Fenvevo.Device.Services.DeviceConnection.Hardware { }
