// The web-service proxy namespaces that KmwsDeviceController's using lines and its property map's
// method lookup (GetResponseTypesByName) name, where none of their proxies is in the build yet.
namespace Fenvevo.Device.Controllers.SOAP.ApplicationManagement { }
namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting { }
namespace Fenvevo.Device.Controllers.SOAP.PanelSettings { }
