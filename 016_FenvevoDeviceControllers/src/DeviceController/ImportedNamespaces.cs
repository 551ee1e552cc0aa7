// Namespaces that files of this part import but take nothing from (libraries of other versions
// of the product). Declared empty so that the using directives resolve.
namespace Device.Settings.Aspects { }
namespace Device.Operators.Common { }
namespace Device.Operators.Common.ID { }
namespace Device.Operators.Common.Parameter { }
namespace Device.Operators.Common.Errors { }
namespace Device.Operators.Common.Errors.Code { }
namespace Device.Configuration.Mapping { }
namespace Com.Jalrovik.NetAdmin.NACommon.DataMgmt { }
namespace FunctionOperator.jalrovik.device.snmp.oid.devcfg { }
namespace KM_NV_SDK.com.fenvevo { }
namespace Core.CoreServices { }
namespace Fenvevo.Device.Settings { }
namespace Fenvevo.Device.Util { }
namespace Fenvevo.Device.Common { }
namespace Com.Jalrovik.NetAdmin.NACommon.Log { }
namespace Fenvevo.Device.Settings.Aspects.Operator { }
namespace Fenvevo.Device.Controllers.DeviceController.Adpator { }
namespace Fenvevo.Device.Controllers.DeviceController.Commands { }
namespace Fenvevo.Core.Exceptions { }
namespace Fenvevo.Core.CoreServices { }
namespace Fenvevo.Core.Utils { }
namespace Fenvevo.Core.Utilities { }
namespace Fenvevo.Device.Controllers.DeviceController.DeviceClass { }
namespace Fenvevo.Device.Controllers.DataController { }
