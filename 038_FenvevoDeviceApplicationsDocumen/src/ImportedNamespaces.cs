// Namespaces that files of this part import but take nothing from (other versions of the
// product). Declared empty so that the using directives resolve.
namespace Fenvevo.Utils.Logging { }
namespace Fenvevo.Core.UIFramework { }
namespace Fenvevo.Core.Services.Log { }
namespace Fenvevo.Device.Controllers.Common { }
namespace Fenvevo.Device.Controllers.DocumentBoxController.Exceptions { }
namespace Fenvevo.Device.Applications.DocumentBox.Gui.Progress { }
