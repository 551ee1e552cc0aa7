/*
 * Checks a set_system_setting request against what the device reports and drops settings the
 * device cannot take. Validate runs three checks in a fixed order. Each check looks only at a
 * field whose Specified flag is set and queries the device through the getter built in
 * InitParameters. On failure it clears that flag on the request itself and records a device
 * property id. InitParameters must therefore run before Validate meets any set flag, and the
 * caller gets back the list of skipped ids, empty when nothing was removed.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController.SoapDeviceController.KmwsValueObjectValidators;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.KmwsValueObjectValidators
{
    internal class SystemSettingValidator : BaseValidator
    {
        /// <summary>
        /// Created by InitParameters from the controller; every check reads device values through
        /// it, so it is null until that call.
        /// </summary>
        private BaseDevicePropertyGetter _devicePropertyGetter;

        public override List<int> Validate(object parameter)
        {
            // A parameter of any other type, or one with no information block, yields an empty
            // list and leaves the request untouched.
            var request = parameter as set_system_settingRequest;
            var skippedProperties = new List<int>();

            if (request != null && request.information != null)
            {
                // Each check changes the request in place, so the caller passes on the same object
                // with the skipped settings no longer marked as specified.
                ValidateAdjustmentSetting(request, skippedProperties);
                ValidateAfterTreatmentNotificationSetting(request, skippedProperties);
                ValidateJobLogSetting(request, skippedProperties);
            }
            return skippedProperties;
        }

        public void InitParameters(IDeviceController controller)
        {
            if (controller == null)
                throw new ArgumentNullException("controller");
            // A later call replaces the getter, so checks after it query the new controller.
            _devicePropertyGetter = new BaseDevicePropertyGetter(controller);
        }

        /// <summary>
        /// if paper source capacity < 1500 then skip priority_feeder_automatic_change property
        /// </summary>
        /// <param name="skippedProperties">list of skipped properties</param>
        private void ValidateAdjustmentSetting(set_system_settingRequest request, ICollection<int> skippedProperties)
        {
            if (request.information.adjustment_setting != null)
            {
                if (request.information.adjustment_setting.priority_feeder_automatic_changeSpecified)
                {
                    // The device is queried only when the request actually sets this flag.
                    var capacity = _devicePropertyGetter.GetDefaultInputTrayCapacity();
                    var msg = String.Format("ValidateAdjustmentSetting. Device property [{0}]. Default input tray capacity is {1}", 20200, capacity);
                    // The comparison is strict: a capacity of 500 skips property 20200, while
                    // exactly 1500 keeps it.
                    if (capacity < 1500)
                    {
                        request.information.adjustment_setting.priority_feeder_automatic_changeSpecified = false;
                        skippedProperties.Add(20200);
                        msg += "(skip property from request)";
                        // Here the message is written only when the property is skipped; the other
                        // two checks log in both cases.
                        log.DebugFormat(msg);
                    }
                }
            }
        }

        /// <summary>
        /// if finisher is not attached then skip offset_each_job property
        /// </summary>
        private void ValidateAfterTreatmentNotificationSetting(set_system_settingRequest request, List<int> skippedProperties)
        {
            if (request.information.after_treatment_notification_setting != null)
            {
                if (request.information.after_treatment_notification_setting.offset_each_jobSpecified)
                {
                    var isFinisherAttached = _devicePropertyGetter.IsFinisherAttached();
                    var msg = String.Format("ValidateAfterTreatmentNotificationSetting. Device property [{0}]. Is finisher attached = {1}", 20300, isFinisherAttached);
                    // When no finisher is reported, offset_each_job is dropped and id 20300 is
                    // recorded; with a finisher attached the request keeps it.
                    if (!isFinisherAttached)
                    {
                        request.information.after_treatment_notification_setting.offset_each_jobSpecified = false;
                        skippedProperties.Add(20300);
                        msg += "(skip property from request)";
                    }
                    log.DebugFormat(msg);
                }
            }
        }

        /// <summary>
        /// if maximum_number_of_job_log > max job log from device then skip property
        /// </summary>
        private void ValidateJobLogSetting(set_system_settingRequest request, List<int> skippedProperties)
        {
            if (request.information.job_log_setting != null)
            {
                if (request.information.job_log_setting.maximum_number_of_job_logSpecified)
                {
                    // The device maximum is widened to long before it is compared with the
                    // requested count.
                    var maxJobLog = (long)_devicePropertyGetter.GetMaximumNumberJobLog();
                    var msg = String.Format("ValidateJobLogSetting. Device property [{0}]. Maximum number of job log = {1}", 30503, maxJobLog);
                    // Only a request above the device maximum is skipped. With a maximum of 1000,
                    // a request for 2000 clears the flag and records 30503, while a request for
                    // 1000 passes.
                    if (maxJobLog < request.information.job_log_setting.maximum_number_of_job_log)
                    {
                        request.information.job_log_setting.maximum_number_of_job_logSpecified = false;
                        skippedProperties.Add(30503);
                        msg += "(skip property from request)";
                    }
                    log.DebugFormat(msg);
                }
            }
        }
    }
}
