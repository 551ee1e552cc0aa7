using System;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// The encryption protocols of a setting, each "On" or "Off" as text (written from the
    /// EncryptionProtocolConvertors that fill and read it).
    /// </summary>
    public class EncryptionProtocol : BaseDeviceControllerType
    {
        public string Des { get; set; }

        public string _3Des { get; set; }

        public string Aes { get; set; }

        public string Aes_gcm { get; set; }

        public string Arc_four { get; set; }

        protected override void Init()
        {
            savePropertiesNames.Add("Des");
            savePropertiesNames.Add("_3Des");
            savePropertiesNames.Add("Aes");
            savePropertiesNames.Add("Aes_gcm");
            savePropertiesNames.Add("Arc_four");
        }
    }
}
