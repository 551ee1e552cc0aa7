/*
 * Base for validators that check a value against the options a device reports for a property.
 * Initialize stores the property descriptor and both controllers, then reads each
 * supported-parameter id through the SNMP controller and caches the answers as string lists keyed
 * by id. Subclasses implement IsValid and can use that cache and the protected controllers.
 * Initialize must run before the cache is filled.
 */
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.SoapDeviceController.KmwsValueObjectValidators;
using Fenvevo.Device.Controllers.DeviceSettingsController;

namespace Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators {
    abstract class SupportedParametersBaseValidator : ISupportedParameteValidator {
        private KmwsDeviceController.KmwsProperty _kmwsProperty;
        private SnmpDeviceController _snmpDeviceController;
        private KmwsDeviceController _wsdlController;
        protected KmwsDeviceController.KmwsProperty KmwsProperty { get { return _kmwsProperty; } }
        protected SnmpDeviceController SnmpDeviceController { get { return _snmpDeviceController; } }
        protected KmwsDeviceController SoapController { get { return _wsdlController; } }
        protected BaseDevicePropertyGetter DevicePropertyGetter { get; set; }

        public abstract bool IsValid(object value);

        protected Dictionary<int, List<string>> SupportedParameters { get; set; }

        public IDeviceController DeviceController {
            get {
                return DevicePropertyGetter.DeviceController;
            }
            set {
                // Setting replaces the whole getter, and the getter reads the controller back from
                // it, so this must be set before it is read.
                DevicePropertyGetter = new BaseDevicePropertyGetter(value);
            }
        }
        public void Initialize(KmwsDeviceController.KmwsProperty kmwsProperty, SnmpDeviceController snmpDeviceController, KmwsDeviceController wsdlController) {
            _wsdlController = wsdlController;
            _kmwsProperty = kmwsProperty;
            _snmpDeviceController = snmpDeviceController;
            // The map is rebuilt on every call, so a second Initialize drops earlier entries.
            SupportedParameters = new Dictionary<int, List<string>>();
            if (kmwsProperty.SupportedParametersIds != null && kmwsProperty.SupportedParametersIds.Count > 0) {
                foreach (var idProperty in kmwsProperty.SupportedParametersIds) {
                    var resultGetter = (RequestResult) snmpDeviceController.GetProperty(idProperty);
                    // An error result skips the id, which then stays absent from the map.
                    if (!resultGetter.isError()) {
                        // A vector result wins, with one string per element; otherwise a non-empty
                        // StringValue gives a one-item list, and neither leaves the id out.
                        if (resultGetter.VectorValue != null) {
                            List<string> todos = new List<string>();
                            foreach (var value in resultGetter.VectorValue) {
                                todos.Add(value.ToString());
                            }
                            // Dictionary.Add throws if the same id appears twice in
                            // SupportedParametersIds.
                            SupportedParameters.Add(idProperty,todos);
                        } else if (!string.IsNullOrEmpty(resultGetter.StringValue)) {
                            List<string> todos = new List<string>();
                            todos.Add(resultGetter.StringValue);
                            SupportedParameters.Add(idProperty, todos);
                        }
                    }
                }
            }
        }
    }
}
