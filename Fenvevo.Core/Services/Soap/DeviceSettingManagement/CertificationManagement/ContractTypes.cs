/*
 * Declares the enums, entries, and request and response classes that the certificate_management
 * client exchanges with the device. Requests aimed at one device certificate area derive from
 * DeviceAreaRequest and inherit installation_area. Replies derive from CertificateResponse for
 * result, and those carrying certificate or signing-request bytes derive from DataResponse for
 * data. CertificateManagementService.Call turns every public property of a request, inherited ones
 * included, into a parameter, so these members are exactly what gets sent. Several enums list one
 * meaning under more than one name, some as aliases sharing a value and some as distinct values.
 */
using System;
using System.Xml.Serialization;

namespace Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement
{
    // The device's certificate_management web-service contract types (/ws/km-wsdl/setting/certificate_management)
    // that 069's windows and 073's SoapCertificateController call and nothing declares, written from their use
    // (only the members called). Values are read and written by local name (Fenvevo.Core.Adaptors.Soap).

    public enum RESULT_CODE_TYPE
    {
        /// <summary>
        /// SUCCESS is 0, so a response whose result is never filled reads as SUCCESS.
        /// </summary>
        SUCCESS, FAILURE, ALREADY_EXISTED, NOT_EXISTED, INVALID_VALUE,
        INVALID_BINARY_DATA_TYPE_FILE_MISMATCH, INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE,
    }

    public enum DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE
    {
        /// <summary>
        /// device_1 through device_5 are 0 to 4, and the named areas continue from EMPTY at 5, so
        /// inserting a member shifts every later number.
        /// </summary>
        device_1, device_2, device_3, device_4, device_5,
        EMPTY, NONE, UNKNOWN, IEEE802_1x, PROXY_CLIENT, TLS_WLAN, USER_SSL_CLIENT_AND_TARGET_HOST, VSS,
    }

    public enum ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE
    {
        /// <summary>
        /// root_1 is 0, so it is the area the root certificate requests name when theirs is not
        /// set; those requests do not derive from DeviceAreaRequest.
        /// </summary>
        root_1, root_2, root_3, root_4, root_5,
    }

    public enum CERTIFICATE_STATUS_TYPE
    {
        /// <summary>
        /// NOT_EXISTED is 0, so an unset status also equals DEFAULT and AVAILABLE, and a test for
        /// VALID is the same test as one for ACTIVE.
        /// </summary>
        NOT_EXISTED, ACTIVE, CA_ISSUED, EMPTY, NONE,
        // 069's windows name an empty area, which takes an import, DEFAULT or AVAILABLE and an installed
        // certificate VALID
        DEFAULT = NOT_EXISTED,
        AVAILABLE = NOT_EXISTED,
        VALID = ACTIVE,
    }

    public enum DEVICE_CERTIFICATE_CATEGORY_TYPE
    {
        DEVICE_ISSUED, CA_ISSUED,
    }

    public enum ASSIGNMENT_PROTOCOL_TYPE
    {
        /// <summary>
        /// NONE (0), None (1) and NA (2) are three separate values, so a test against one does not
        /// match the others.
        /// </summary>
        NONE, None, NA, HTTPS, IPPS, ENHANCED_WSD_OVER_SSL, LDAP_OVER_SSL, SMTP_OVER_SSL, POP3_OVER_SSL,
        FTP_OVER_SSL, SMIME, PDF_DIGITAL_SIGN, THIN_PRINT, UG_33, WIFI, WIFI_DIRECT, DSM, DSM_SCAN, ESCL,
        ESCL_OVER_SSL, REST_OVER_SSL, VNC_OVER_SSL, ENHANCED_VNC_OVER_SSL, XJMF,
        // the SCEP enrollment of a device certificate (016's CertificateAssignmentProtocolConvertor)
        SCEP,
    }

    public enum SCEP_ENROLLMENT_STATUS_TYPE
    {
        /// <summary>
        /// Lowercase none is 0 and uppercase NONE is 13, so an unset scep_enrollment_status reads
        /// none and never equals NONE.
        /// </summary>
        none, executing, completed, completed_partially, completed_renew, unsolicited_request, unsolicited_download,
        server_connection_error, enroll_request_error, cert_download_error, reced_max_retry,
        cert_auth_for_pki_operation_failed, disconnected,
        NONE, IDLE, REQUESTED, PENDING, ISSUED, NOT_ENROLLED, ENROLL_RUNNING, ENROLL_ISSUED, ENROLL_COMPLETED,
        ENROLL_CANCELLING, CERTIFICATE_INSTALLED, CERTIFICATE_ISSUED_TO_DEVICE, ISSUED_WITH_RBF_CHANGE_NOT_COMPLETED,
        CONNECT_ERROR, SERVER_ERROR, SETTING_ERROR, TRANSFER_ERROR, USER_CANCEL_ERROR, VERIFY_CHECK_ERROR, OTHER_ERROR,
        FAILED_CA_REJECTED, FAILED_EXPIRED, FAILED_INTERNAL_ERROR, FAILED_INVALID_CA, FAILED_MAX_POLLING_TIME_REACHED,
        FAILED_MOUNTING_POINT_ACCESS_DENIED, FAILED_NO_CERT_RETURNED,
    }

    public enum VALIDATE_STATUS_TYPE
    {
        /// <summary>
        /// error is 0, so a check_revocationResponse whose status is never set reads error, not
        /// NONE.
        /// </summary>
        error, NONE, OK, STARTING, VALIDATING, EXPIRE, REVOKED, UNKNOWN, FAILED, VERIFY_FAILED, CANCELING, CANCELED,
        CANCEL_FAILED,
    }

    public enum SANS_TYPE
    {
        /// <summary>
        /// SANS_TYPE and SUBJECT_ALTERNATIVE_NAME_TYPE list the same names in the same order, so
        /// their values match from NOT_SPECIFIED (0) to SENDTO (4). They are still distinct types
        /// and need a cast or a name lookup between them.
        /// </summary>
        NOT_SPECIFIED, DNS, IPV4, IPV6, SENDTO,
    }

    public enum CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE
    {
        /// <summary>
        /// BIT_1024 is 0, so it is the key_length of any CSR_SETTING that does not set one.
        /// </summary>
        BIT_1024, BIT_2048, BIT_4096,
    }

    public enum DEVICE_CERTIFICATION_TYPE
    {
        NONE, VALIDATITY, CHAIN, REVOCATIONCHECK,
    }

    public enum SCEP_REVOCATION_CHECK_TYPE
    {
        ocsp, ocsp_crl,
    }

    public enum SUBJECT_ALTERNATIVE_NAME_TYPE
    {
        NOT_SPECIFIED, DNS, IPV4, IPV6, SENDTO,
    }

    public class BINARY_DATA_TYPE
    {
        /// <summary>
        /// With XmlText, XmlSerializer writes the byte array as base64 text directly inside the
        /// element, not as a child element.
        /// </summary>
        [XmlText]
        public byte[] Value { get; set; }
    }

    public class SANS_ENTRY
    {
        public SANS_TYPE type { get; set; }
        /// <summary>
        /// When typeSpecified is false, XmlSerializer's convention leaves type out, so an unset
        /// type is omitted rather than sent as NOT_SPECIFIED.
        /// </summary>
        [XmlIgnore]
        public bool typeSpecified { get; set; }
        public string value { get; set; }
    }

    public class CSR_SETTING
    {
        public string country_code { get; set; }
        public string state_province { get; set; }
        public string locality_name { get; set; }
        public string organization_name { get; set; }
        public string organization_unit_name { get; set; }
        public string common_name { get; set; }
        public string email_address { get; set; }
        public CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE key_length { get; set; }
    }

    /// <summary>
    /// This class adds nothing to CSR_SETTING; only its type differs.
    /// </summary>
    public class CREATE_CSR_ENTRY : CSR_SETTING
    {
    }

    public class ENROLL_CERTIFICATE_ENTRY : CSR_SETTING
    {
        [XmlElement("sans")]
        public SANS_ENTRY[] sans { get; set; }
    }

    public class DEVICE_CERTIFICATE_STATUS_ENTRY
    {
        public DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installation_area { get; set; }
        public CERTIFICATE_STATUS_TYPE status { get; set; }
        public DEVICE_CERTIFICATE_CATEGORY_TYPE category { get; set; }
        [XmlIgnore]
        public bool categorySpecified { get; set; }
        /// <summary>
        /// expiration is a non-nullable DateTime, so an entry that never sets it holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime expiration { get; set; }
        [XmlElement("assignment_protocol")]
        public ASSIGNMENT_PROTOCOL_TYPE[] assignment_protocol { get; set; }
        public SCEP_ENROLLMENT_STATUS_TYPE scep_enrollment_status { get; set; }
    }

    public class ROOT_CERTIFICATE_STATUS_ENTRY
    {
        public ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE installation_area { get; set; }
        public CERTIFICATE_STATUS_TYPE status { get; set; }
        public DateTime expiration { get; set; }
    }

    public class CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY
    {
        public DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certificate { get; set; }
        /// <summary>
        /// Each protocol for the area appears as a repeated protocol element, and
        /// assign_device_certificate_to_protocol sends one such entry per information parameter.
        /// </summary>
        [XmlElement("protocol")]
        public ASSIGNMENT_PROTOCOL_TYPE[] protocol { get; set; }
    }

    public class CertificateResponse
    {
        public RESULT_CODE_TYPE result { get; set; }
    }

    public class DataResponse : CertificateResponse
    {
        public BINARY_DATA_TYPE data { get; set; }
    }

    public class DeviceAreaRequest
    {
        /// <summary>
        /// Because this is an enum, Call always sends it, even when the caller never set it.
        /// </summary>
        public DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installation_area { get; set; }
    }

    public class import_ca_issued_certificateRequest : DeviceAreaRequest
    {
        public BINARY_DATA_TYPE data { get; set; }
        /// <summary>
        /// A null password is left out of the call entirely, because Call skips null properties.
        /// </summary>
        public string password { get; set; }
    }
    public class import_ca_issued_certificateResponse : CertificateResponse { }

    public class import_root_certificateRequest
    {
        public ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE installation_area { get; set; }
        public BINARY_DATA_TYPE data { get; set; }
    }
    public class import_root_certificateResponse : CertificateResponse { }

    /// <summary>
    /// This request has no properties, so the call carries only the operation name; the same holds
    /// for get_root_certificate_statusRequest and get_default_certificate_parameterRequest.
    /// </summary>
    public class get_device_certificate_statusRequest { }
    public class get_device_certificate_statusResponse : CertificateResponse
    {
        [XmlElement("information")]
        public DEVICE_CERTIFICATE_STATUS_ENTRY[] information { get; set; }
    }

    public class get_root_certificate_statusRequest { }
    public class get_root_certificate_statusResponse : CertificateResponse
    {
        [XmlElement("information")]
        public ROOT_CERTIFICATE_STATUS_ENTRY[] information { get; set; }
    }

    public class get_root_certificate_view_dataRequest
    {
        public ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE installation_area { get; set; }
    }
    public class get_root_certificate_view_dataResponse : DataResponse { }

    public class get_ca_issued_certificate_view_dataRequest : DeviceAreaRequest { }
    public class get_ca_issued_certificate_view_dataResponse : DataResponse { }

    public class export_self_certificateRequest : DeviceAreaRequest { }
    public class export_self_certificateResponse : DataResponse { }

    public class export_csrRequest : DeviceAreaRequest { }
    public class export_csrResponse : DataResponse { }

    public class delete_self_certificateRequest : DeviceAreaRequest { }
    public class delete_self_certificateResponse : CertificateResponse { }

    public class delete_ca_issued_certificateRequest : DeviceAreaRequest { }
    public class delete_ca_issued_certificateResponse : CertificateResponse { }

    public class delete_root_certificateRequest
    {
        public ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE installation_area { get; set; }
    }
    public class delete_root_certificateResponse : CertificateResponse { }

    public class delete_csrRequest : DeviceAreaRequest { }
    public class delete_csrResponse : CertificateResponse { }

    public class cancel_enrollmentRequest : DeviceAreaRequest { }
    public class cancel_enrollmentResponse : CertificateResponse { }

    public class renewal_certificateRequest : DeviceAreaRequest { }
    public class renewal_certificateResponse : CertificateResponse { }

    public class check_revocationRequest : DeviceAreaRequest { }
    public class check_revocationResponse : CertificateResponse
    {
        public VALIDATE_STATUS_TYPE status { get; set; }
    }

    public class assign_device_certificate_to_protocolResponse : CertificateResponse { }

    public class create_csrRequest : DeviceAreaRequest
    {
        /// <summary>
        /// The CREATE_CSR_ENTRY is sent as one nested parameter, and Call does not look inside it,
        /// so its null fields are not skipped by Call.
        /// </summary>
        public CREATE_CSR_ENTRY information { get; set; }
    }
    public class create_csrResponse : CertificateResponse { }

    public class enroll_certificateRequest : DeviceAreaRequest
    {
        public ENROLL_CERTIFICATE_ENTRY information { get; set; }
    }
    public class enroll_certificateResponse : CertificateResponse { }

    public class get_default_certificate_parameterRequest { }
    public class get_default_certificate_parameterResponse : CertificateResponse
    {
        /// <summary>
        /// Unlike DataResponse's data, this data is a CSR_SETTING holding subject fields and a key
        /// length, not bytes.
        /// </summary>
        public CSR_SETTING data { get; set; }
    }
}
