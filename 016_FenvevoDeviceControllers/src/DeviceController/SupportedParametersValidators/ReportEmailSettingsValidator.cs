using System.Collections;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators
{
    /// <summary>
    /// Class to validate the constraints for the "ReportEmailSettings" property in the UI
    /// </summary>
    class ReportEmailSettingsValidator : SupportedParametersBaseValidator
    {
        /// <summary>
        /// Check the input ReportEmailSettings input values are valid or not.
        /// </summary>
        /// <param name="value">Values that needs to be validated</param>
        /// <returns>Returns status whether the ReportEmailSettings input values are valid or not.</returns>
        public override bool IsValid (object value)
        {
            //get the value from the UI
            IList reportEmailSettingsList = value as IList;
            // Input that is null or not a list is treated as valid.
            if (reportEmailSettingsList != null)
            {
                // Each element must be a ReportEmailSetting; the foreach cast throws
                // InvalidCastException for any other type.
                foreach (ReportEmailSetting reportEmailSetting in reportEmailSettingsList)
                {
                    if (!Validate(reportEmailSetting))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Check the EventReportItems input values are valid or not.
        /// </summary>
        /// <param name="reportEmailSettings">Values that needs to be validated</param>
        /// <returns>Returns the status of the EventReportItems</returns>
        private bool Validate(ReportEmailSetting reportEmailSettings)
        {
            bool returnValue = true;
            //Set EventReportItems properties value to null if they are not found in the SupportedParameters.
            foreach (Convertors.PropertyMapper property in Convertors.PropertyMapper.EVENT_REPORT_ITEM_PROPERTIES)
            {
                bool? value = property.UIValueGetter(reportEmailSettings.EventReportItems);
                // A null item is left unset and needs no check; only items the UI actually set are
                // checked.
                if (value != null)
                {
                    // Items the device does not list in SupportedParameters are cleared to null
                    // instead of failing validation, so only supported event report items are
                    // kept.
                    if (!SupportedParameters.ContainsKey(property.SupportedParametersPropertyId))
                    {
                        property.UIValueSetter(reportEmailSettings.EventReportItems, null);
                    }
                }
            }
            
            return returnValue;
        }
    }
}
