using Fenvevo.Device.Controllers.DeviceSettingsController;

namespace Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators {
    /// <summary>
    /// Checks a value against the parameters the device reports it supports (property-map.xml's
    /// supported-parameters-validator); Initialize runs when the property map is read.
    /// </summary>
    interface ISupportedParameteValidator {
        bool IsValid(object value);
        IDeviceController DeviceController { get; set; }
        void Initialize(KmwsDeviceController.KmwsProperty kmwsProperty, SnmpDeviceController snmpDeviceController, KmwsDeviceController wsdlController);
    }
}
