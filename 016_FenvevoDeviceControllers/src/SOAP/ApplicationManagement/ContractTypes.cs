// The hypas_application_management contract types that its proxy and ApplicationManagementTypes.cs use
// and that no file in the build declares, written from their use: the service's interface (what the
// proxy implements), the requests with the members the proxy sends, the responses of the calls whose
// types the file lacks (no caller reads them) and the value lists (as 022's copy of the contract has
// them where it has them; the results as the other copies in 016 SOAP begin them).
namespace Fenvevo.Device.Controllers.SOAP.Common {
}

namespace Fenvevo.Device.Controllers.SOAP.ApplicationManagement {
    using Fenvevo.Device.Controllers.SOAP.Authentication;

    /// <summary>The calls of the hypas_application_management service.</summary>
    public interface IHypasApplicationManagementService {
        /// <summary>
        /// UserToken, Url and Timeout are the only state the interface carries. No call takes a
        /// token, an address or a time limit as an argument, so they are set on the implementing
        /// object before any call, and every later call uses whatever they hold then.
        /// </summary>
        USERTOKEN_ENTRY UserToken { get; set; }
        string Url { get; set; }
        int Timeout { get; set; }
        /// <summary>
        /// Each call takes exactly one request object and returns one response object with the same
        /// stem. A new call therefore needs a matching Request and Response pair.
        /// </summary>
        get_service_informationResponse get_service_information(get_service_informationRequest get_service_informationRequest);
        install_hypas_applicationResponse install_hypas_application(install_hypas_applicationRequest install_hypas_applicationRequest);
        check_hypas_application_install_statusResponse check_hypas_application_install_status(check_hypas_application_install_statusRequest check_hypas_application_install_statusRequest);
        get_hypas_application_countResponse get_hypas_application_count(get_hypas_application_countRequest get_hypas_application_countRequest);
        /// <summary>
        /// The application list is walked over three calls.
        /// destroy_hypas_application_enumerationRequest carries only the int enumeration, so the
        /// caller keeps that value from the walk and passes it back unchanged.
        /// </summary>
        create_hypas_application_enumerationResponse create_hypas_application_enumeration(create_hypas_application_enumerationRequest create_hypas_application_enumerationRequest);
        get_hypas_application_listResponse get_hypas_application_list(get_hypas_application_listRequest get_hypas_application_listRequest);
        destroy_hypas_application_enumerationResponse destroy_hypas_application_enumeration(destroy_hypas_application_enumerationRequest destroy_hypas_application_enumerationRequest);
        activate_hypas_applicationResponse activate_hypas_application(activate_hypas_applicationRequest activate_hypas_applicationRequest);
        deactivate_hypas_applicationResponse deactivate_hypas_application(deactivate_hypas_applicationRequest deactivate_hypas_applicationRequest);
        uninstall_hypas_applicationResponse uninstall_hypas_application(uninstall_hypas_applicationRequest uninstall_hypas_applicationRequest);
        search_hypas_application_by_idResponse search_hypas_application_by_id(search_hypas_application_by_idRequest search_hypas_application_by_idRequest);
        get_hypas_application_maximum_numberResponse get_hypas_application_maximum_number(get_hypas_application_maximum_numberRequest get_hypas_application_maximum_numberRequest);
    }

    /// <summary>
    /// SUCCESS is member 0 and so the default of any field of this type. A response whose result
    /// element is absent deserializes with result reading SUCCESS. Values travel as their
    /// identifier text, so renaming a member changes what is sent and what a reply must match.
    /// </summary>
    [System.SerializableAttribute()]
    public enum RESULT_CODE_TYPE {
        SUCCESS,
        INDIVIDUAL_ERROR,
        ACCESS_ERROR,
        INTERNAL_ERROR,
    }

    [System.SerializableAttribute()]
    public enum PROGRAM_TYPE {
    }

    [System.SerializableAttribute()]
    public enum LICENSE_TYPE {
    }

    [System.SerializableAttribute()]
    public enum TRIAL_LICENSE_ENABLED_TYPE {
    }

    [System.SerializableAttribute()]
    public enum INSTALL_STATUS_TYPE {
    }

    /// <summary>
    /// READY is 0, so an unset state reads as READY. A reply naming any state other than these
    /// three makes XmlSerializer throw while reading the whole response.
    /// </summary>
    [System.SerializableAttribute()]
    public enum APPLICATION_STATE_TYPE {
        READY,
        RUNNING,
        ERROR,
    }

    /// <summary>
    /// NOT_REQUIRED is 0, so a field of this type that is never assigned reads as not required.
    /// </summary>
    [System.SerializableAttribute()]
    public enum ACTIVATION_KEY_REQUIRED_TYPE {
        NOT_REQUIRED,
        REQUIRED,
    }

    [System.SerializableAttribute()]
    public enum APPLICATION_CATEGORY_TYPE {
        ACCOUNTING,
        CAPTURE,
        USABILITY,
        DEVICE_MANAGEMENT,
        SECURITY,
    }

    [System.SerializableAttribute()]
    public enum IMAGE_FILE_FORMAT_TYPE {
        PNG,
    }

    /// <summary>
    /// XmlRoot with an empty namespace lets the type be read as a document root named after the
    /// class, in no namespace. Because IsNullable is false, a null root is not written as an
    /// xsi:nil element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class get_hypas_application_listResponse {
    }

    [System.SerializableAttribute()]
    public class destroy_hypas_application_enumerationRequest {
        /// <summary>
        /// An int with no Specified flag, so it is always written, as 0 when never assigned.
        /// </summary>
        public int enumeration { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class destroy_hypas_application_enumerationResponse {
    }

    [System.SerializableAttribute()]
    public class activate_hypas_applicationRequest {
        /// <summary>
        /// application_number and activation_key are strings, so a null one is left out of the
        /// request entirely. license_type is a value field with no Specified flag and is always
        /// written.
        /// </summary>
        public string application_number { get; set; }
        public LICENSE_TYPE license_type { get; set; }
        public string activation_key { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class activate_hypas_applicationResponse {
    }

    [System.SerializableAttribute()]
    public class deactivate_hypas_applicationRequest {
        public string application_number { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class deactivate_hypas_applicationResponse {
    }

    [System.SerializableAttribute()]
    public class uninstall_hypas_applicationRequest {
        public string application_number { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class uninstall_hypas_applicationResponse {
    }

    [System.SerializableAttribute()]
    public class search_hypas_application_by_idRequest {
        public string application_number { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class search_hypas_application_by_idResponse {
    }

    /// <summary>
    /// Has no members, so the request serializes as an empty element and the call sends no input.
    /// </summary>
    [System.SerializableAttribute()]
    public class get_hypas_application_maximum_numberRequest {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class get_hypas_application_maximum_numberResponse {
    }
}
