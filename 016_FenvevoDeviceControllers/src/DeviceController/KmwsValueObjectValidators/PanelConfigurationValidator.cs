/*
 * Checks a set_panel_configurationRequest against the device and returns the IDs of the properties
 * it drops. InitParameters must run first, because it builds the property getter that
 * ValidateFunctionKeySetting queries. Validate then unwraps the request and hands it, with a
 * shared list, to that check. When no fax board is reported, the check clears the fax flag in
 * place and records the function-key property as skipped.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.DeviceController.SoapDeviceController.KmwsValueObjectValidators;

namespace Fenvevo.Device.Controllers.DeviceController.KmwsValueObjectValidators
{
    class PanelConfigurationValidator : BaseValidator
    {
        BaseDevicePropertyGetter _devicePropertyGetter;

        public override List<int> Validate(object parameter)
        {
            var skipedProperties = new List<int>();
            var request = parameter as set_panel_configurationRequest;

            // A request of another type, or null, yields an empty list and is left untouched.
            if (request == null) return skipedProperties;
            if (request.panel_configuration == null) return skipedProperties;

            ValidateFunctionKeySetting(request, skipedProperties);

            return skipedProperties;
        }

        public void InitParameters(IDeviceController controller)
        {
            if (controller == null) throw new ArgumentNullException("controller");
            _devicePropertyGetter = new BaseDevicePropertyGetter(controller);
        } 

        void ValidateFunctionKeySetting(set_panel_configurationRequest request, ICollection<int> skippedProperties)
        {
            if (request == null)
                return;
            if (!_devicePropertyGetter.IsFaxBoardInstalled())
            {
                if (request.panel_configuration != null && 
                    request.panel_configuration.function_key_setting != null)
                {
                    request.panel_configuration.function_key_setting.faxSpecified = false;
                    skippedProperties.Add((int) PropID.ePropKM_PANEL_CONFIGURATION_FUNC_KEY);
                }
            }
        }
    }
}
