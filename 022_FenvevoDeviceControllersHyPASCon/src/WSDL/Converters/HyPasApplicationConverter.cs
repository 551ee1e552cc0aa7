/*
 * Maps HyPAS application entries from the device's WSDL service to ApplicationValue objects and
 * back. ToDataObject copies number, name and version and turns the license type into an
 * application state through HyPasLicenseStateConverter. ToWsdlObject reverses those four fields
 * and fills the remaining fields of the entry with fixed defaults. Both directions throw
 * ArgumentException on null input.
 */
using System;
using Fenvevo.Device.Controllers.HyPASController.Types;

namespace Fenvevo.Device.Controllers.HyPASController.WSDL.Converters
{
    public sealed class HyPasApplicationConverter : IWsdlHyPasValueConverter<ApplicationValue, HYPAS_APPLICATION_ENTRY>
    {
        /// <summary>
        /// The converter keeps no state, so this one shared instance serves every conversion.
        /// </summary>
        public static readonly IWsdlHyPasValueConverter<ApplicationValue, HYPAS_APPLICATION_ENTRY>
            Converter = new HyPasApplicationConverter();

        public ApplicationValue ToDataObject(HYPAS_APPLICATION_ENTRY entry)
        {
            if (entry == null)
            {
                throw new ArgumentException("entry can not be null");
            }

            ApplicationValue appValue = new ApplicationValue();
            appValue.ApplicationID = entry.application_number;
            appValue.ApplicationName = entry.application_name;
            appValue.ApplicationState = HyPasLicenseStateConverter.Converter.ToDataObject(entry.license_type);
            appValue.ApplicationVersion = entry.version;
            return appValue;
        }

        public HYPAS_APPLICATION_ENTRY ToWsdlObject(ApplicationValue value)
        {
            if (value == null)
            {
                throw new ArgumentException("entry can not be null");
            }

            // Fields with no counterpart in ApplicationValue get fixed values: a user-initiated
            // program type, no activation key required, zero trial counts marked as specified, and
            // a READY state. The remaining fields get a placeholder manufacturer and new empty
            // date, category and icon entries.
            HYPAS_APPLICATION_ENTRY hypasEntry = new HYPAS_APPLICATION_ENTRY()
            {
                application_number = value.ApplicationID,
                application_name = value.ApplicationName,
                version = value.ApplicationVersion,
                program_type = PROGRAM_TYPE.USER_INITIATED,
                license_type = HyPasLicenseStateConverter.Converter.ToWsdlObject(value.ApplicationState),
                activation_key_required = ACTIVATION_KEY_REQUIRED_TYPE.NOT_REQUIRED,
                trial_license_can_be_enabled = TRIAL_LICENSE_ENABLED_TYPE.CAN_BE_ENABLED,
                licensed_date = new DATE_TIME_ENTRY(),
                remaining_trial_counts = 0,
                remaining_trial_countsSpecified = true,
                expiration_date_of_trial = new DATE_TIME_ENTRY(),
                application_state = APPLICATION_STATE_TYPE.READY,
                manufacturer = "manufacturer",
                application_category = new APPLICATION_CATEGORY_TYPE[0],
                icon = new ICON_INFORMATION_ENTRY(),
            };
            return hypasEntry;
        }
    }
}
