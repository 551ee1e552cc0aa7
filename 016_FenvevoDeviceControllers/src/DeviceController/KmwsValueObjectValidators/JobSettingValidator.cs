/*
 * Checks a set_job_settingRequest against the device. InitParameters must run first, because it
 * builds the property getter from the controller. Validate then reads the fax system firmware
 * version. If that version is null or empty, it clears continuous_scan_for_faxSpecified on the
 * scan setting entry and reports 20107 in the returned list. Any other request type, or a request
 * without information, yields an empty list.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;

namespace Fenvevo.Device.Controllers.DeviceController.KmwsValueObjectValidators
{
    internal class JobSettingValidator : BaseValidator
    {
        private SoapDeviceController.KmwsValueObjectValidators.BaseDevicePropertyGetter _devicePropertyGetter;

        public void InitParameters(IDeviceController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            _devicePropertyGetter = new SoapDeviceController.KmwsValueObjectValidators.BaseDevicePropertyGetter(controller);
        }

        public override List<int> Validate(object parameter)
        {
            var result = new List<int>();
            var request = parameter as set_job_settingRequest;
            if (request != null)
            {
                if (request.information != null)
                {
                    ValidateFaxBoardDependendProperties(request, result);
                }
            }
            return result;
        }

        private void ValidateFaxBoardDependendProperties(set_job_settingRequest request, ICollection<int> skippedProperties)
        {
            if (request == null)
                return;

            // _devicePropertyGetter is assigned only in InitParameters, so that call must have run
            // before this one.
            var faxBoardFirmwareVersion = _devicePropertyGetter.GetFaxSystemFirmwareVersion();

            if (String.IsNullOrEmpty(faxBoardFirmwareVersion))
            {
                if (request.information != null && request.information.scan_setting_entry != null)
                {
                    // With XmlSerializer, a false Specified flag keeps the value out of the
                    // request; 20107 tells the caller which property was skipped.
                    request.information.scan_setting_entry.continuous_scan_for_faxSpecified = false;
                    skippedProperties.Add(20107);
                }
            }
        }
    }
}
