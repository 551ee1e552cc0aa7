// Namespaces that files of this part import and that hold nothing it uses (other versions of the product).
// Declared empty so that the using directives resolve; a type still missing from one shows as such.
namespace Fenvevo.Core.Common.CommonDefinition { }
namespace Fenvevo.Device.DataAccess.NewUiDB { }
namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.Main { }
namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.Shared { }
