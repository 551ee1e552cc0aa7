/*
 * Adds to the device_control SOAP client the calls that read an option kit's state, activate a
 * kit, restart the device or its network, and reset it to factory defaults, along with the
 * request, response and entry types those calls exchange. Each method builds a request for its
 * operation name and adds the request object's members as parameters under the service's prefix
 * and namespace. It then hands the request to the generic Call, which returns the reply typed as
 * that method's response class. The restart and reset calls send only the operation name, because
 * their request classes have no members.
 */
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl
{
    /// <summary>
    /// The device_control calls of the option kits (080's SoapOptionKitService): a kit's state, its
    /// activation, and the restarts and factory reset that may follow.
    /// </summary>
    public partial interface IDeviceControlService
    {
        get_option_kit_informationResponse get_option_kit_information(get_option_kit_informationRequest get_option_kit_informationRequest);
        activate_option_kitResponse activate_option_kit(activate_option_kitRequest activate_option_kitRequest);
        restart_deviceResponse restart_device(restart_deviceRequest restart_deviceRequest);
        restart_networkResponse restart_network(restart_networkRequest restart_networkRequest);
        reset_factory_defaultResponse reset_factory_default(reset_factory_defaultRequest reset_factory_defaultRequest);
    }

    public partial class DeviceControlService
    {
        public get_option_kit_informationResponse get_option_kit_information(get_option_kit_informationRequest get_option_kit_informationRequest)
        {
            SoapRequest request = Request("get_option_kit_information");
            // The type is always sent because an enum cannot be null, so a request created without
            // setting it asks about TYPE_SECURITY_KIT, the value 0.
            request.addParam(prefix, @namespace, "type", get_option_kit_informationRequest.type);
            return Call<get_option_kit_informationResponse>(request);
        }

        public activate_option_kitResponse activate_option_kit(activate_option_kitRequest activate_option_kitRequest)
        {
            SoapRequest request = Request("activate_option_kit");
            request.addParam(prefix, @namespace, "type", activate_option_kitRequest.type);
            // The whole ACTIVATE_INFORMATION_ENTRY goes as one nested parameter, carrying the mode
            // and the code together.
            request.addParam(prefix, @namespace, "activate_information", activate_option_kitRequest.activate_information);
            return Call<activate_option_kitResponse>(request);
        }

        public restart_deviceResponse restart_device(restart_deviceRequest restart_deviceRequest)
        {
            // The restart_deviceRequest argument is never read because the class has no members,
            // so the operation name alone makes the request; restart_network and
            // reset_factory_default below take the same form.
            return Call<restart_deviceResponse>(Request("restart_device"));
        }

        public restart_networkResponse restart_network(restart_networkRequest restart_networkRequest)
        {
            return Call<restart_networkResponse>(Request("restart_network"));
        }

        public reset_factory_defaultResponse reset_factory_default(reset_factory_defaultRequest reset_factory_defaultRequest)
        {
            return Call<reset_factory_defaultResponse>(Request("reset_factory_default"));
        }
    }

    /// <summary>
    /// Values run from 0 (TYPE_SECURITY_KIT) to 12 (OPTION_KIT_IEEE802_1X) in declaration order, so
    /// inserting a member shifts every later number.
    /// </summary>
    public enum OPTION_KIT_TYPE
    {
        TYPE_SECURITY_KIT,
        TYPE_DOCUMENT_GUARD_KIT,
        TYPE_INTERNET_FAX_KIT,
        TYPE_IC_CARD_AUTHENTICATION_KIT,
        TYPE_THINPRINT_KIT,
        TYPE_PRINTER_EMULATION_KIT,
        TYPE_SECURITY_KIT_F,
        TYPE_SERCHABLEPDF_EXTENSION_KIT,
        TYPE_FIPS_140_2_IPSEC_KIT,
        HddInstall,
        SsdInstall,
        SecurityHddInstall,
        OPTION_KIT_IEEE802_1X
    }

    public enum OPTION_KIT_STATUS_TYPE
    {
        TYPE_NOT_INSTALLED,
        TYPE_INSTALLED,
        OPTION_KIT_STATUS_NONE
    }

    /// <summary>
    /// A kit's licence (TYPE_OFFICIAL_MODE, TYPE_TRIAL_MODE) and how it is to be activated: with a
    /// licence key (ACTIVATE_CODE, which the result conversion calls LICENSE_KEY_ACTIVATE) or by
    /// the kit itself, its trial (ACTIVATE_OPTION_KIT, there INSTALL_THIRTY_DAYS_TRIAL).
    /// </summary>
    public enum ACTIVATE_MODE_TYPE
    {
        TYPE_OFFICIAL_MODE,
        TYPE_TRIAL_MODE,
        ACTIVATE_CODE,
        ACTIVATE_OPTION_KIT,
        /// <summary>
        /// The aliases share numbers with the activation members: LICENSE_KEY_ACTIVATE and
        /// ACTIVATE_CODE are both 2, and INSTALL_THIRTY_DAYS_TRIAL and ACTIVATE_OPTION_KIT are both
        /// 3. A test against either name matches the same value, and which of the two names
        /// Enum.ToString gives for 2 or 3 is not fixed.
        /// </summary>
        LICENSE_KEY_ACTIVATE = ACTIVATE_CODE,
        INSTALL_THIRTY_DAYS_TRIAL = ACTIVATE_OPTION_KIT
    }

    /// <summary>A date as the device gives it: years from 1900, months from zero.</summary>
    public class DATE_TIME_ENTRY
    {
        /// <summary>
        /// These are plain integers with no checks or conversion here, so a reader must add 1900 to
        /// year and 1 to month to get calendar values.
        /// </summary>
        public int second { get; set; }
        public int minute { get; set; }
        public int hour { get; set; }
        public int day { get; set; }
        public int month { get; set; }
        public int year { get; set; }
        public int wday { get; set; }
        public int yday { get; set; }
        public int time_zone { get; set; }
    }

    public class OPTION_KIT_INFORMATION_ENTRY
    {
        public OPTION_KIT_STATUS_TYPE status { get; set; }
        public ACTIVATE_MODE_TYPE activate_mode { get; set; }
        /// <summary>
        /// Under XmlSerializer's convention, activate_modeSpecified records whether activate_mode
        /// was present and decides whether it is written, and XmlIgnore keeps the flag itself out
        /// of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool activate_modeSpecified { get; set; }
        /// <summary>
        /// remaining_trial_counters defaults to 0, so only remaining_trial_countersSpecified tells
        /// an absent count from a count of zero.
        /// </summary>
        public int remaining_trial_counters { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool remaining_trial_countersSpecified { get; set; }
        /// <summary>
        /// There is no Specified flag here; the entry stays null unless the reply sets it.
        /// </summary>
        public DATE_TIME_ENTRY expiration_date_of_trial { get; set; }
    }

    public class ACTIVATE_INFORMATION_ENTRY
    {
        public ACTIVATE_MODE_TYPE activate_mode { get; set; }
        public string activate_code { get; set; }
    }

    public class get_option_kit_informationRequest { public OPTION_KIT_TYPE type { get; set; } }
    public class get_option_kit_informationResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
        public OPTION_KIT_INFORMATION_ENTRY information { get; set; }
    }
    public class activate_option_kitRequest
    {
        public OPTION_KIT_TYPE type { get; set; }
        public ACTIVATE_INFORMATION_ENTRY activate_information { get; set; }
    }
    public class activate_option_kitResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class restart_deviceRequest { }
    public class restart_deviceResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class restart_networkRequest { }
    public class restart_networkResponse { public RESULT_CODE_TYPE result { get; set; } }
    public class reset_factory_defaultRequest { }
    public class reset_factory_defaultResponse { public RESULT_CODE_TYPE result { get; set; } }
}
