// Namespaces that files of this part import and that hold nothing it uses (other versions of the product).
// Declared empty so that the using directives resolve; a type still missing from one shows as such.
namespace Fenvevo.Connector.Config { }
namespace Fenvevo.Core.LogTools { }
namespace Fenvevo.Core.Services.Soap.CoreServices { }
namespace Fenvevo.Core.Services.Soap.DeviceInformationManagement.ManageGroupInformation { }
namespace Fenvevo.Core.Services.Soap.DeviceInformationManagement.PrinterLog { }
namespace Fenvevo.Core.Services.Soap.GroupInformationManagement.LocalisableRecord { }
namespace Fenvevo.Device.Data.FileData { }
namespace Fenvevo.Device.Data.MediaCatalog { }
namespace Fenvevo.Device.Data.SizeCatalog { }
