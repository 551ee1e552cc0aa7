using System;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// A proxy account of a device service: the service type's name, the user name and the
    /// password (written from ProxyAccountTypeConvertor, which fills and reads it).
    /// </summary>
    public class ProxyAccount : BaseDeviceControllerType
    {
        public string ServiceType { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        protected override void Init()
        {
            savePropertiesNames.Add("ServiceType");
            savePropertiesNames.Add("UserName");
            savePropertiesNamesWithPasswordProtector.Add("Password");
        }
    }
}
