namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// SNMP constants and enums shared by the SNMP adaptor and its callers. The callers were written
    /// against several spellings of the same members; each spelling is kept as an alias of one value.
    /// </summary>
    public class SnmpWrapper
    {
        /// <summary>How a request went at the transport level (the device's answer is in ErrorStatus).</summary>
        public enum OperationStatus
        {
            Success = 0, SUCCESS = 0, NOERROR = 0, snmpOpSucceeded = 0,
            Timeout = 1, TIMEOUT = 1, TimeOut = 1, Timedout = 1, OPERATION_TIMEOUT = 1, OP_TIME_OUT = 1,
            SNMP_OPSTATUS_TIMEOUT = 1, STATUS_TIMEOUT = 1,
            /// <summary>Not sent or not understood, or refused by the v3 security model (see ErrorText).</summary>
            Generrerr = 2,
        }

        /// <summary>The error-status field of a response PDU (RFC 3416).</summary>
        public enum ErrorStatus
        {
            SNMP_ERRORSTATUS_NOERROR = 0, SNMP_ERRORSTATUS_TOOBIG = 1, SNMP_ERRORSTATUS_NOSUCHNAME = 2,
            SNMP_ERRORSTATUS_BADVALUE = 3, SNMP_ERRORSTATUS_READONLY = 4, SNMP_ERRORSTATUS_GENERR = 5,
            SNMP_ERRORSTATUS_NOACCESS = 6, SNMP_ERRORSTATUS_WRONGTYPE = 7, SNMP_ERRORSTATUS_NOTWRITABLE = 17,
        }

        public enum ErrorStatuses { NO_ERROR = 0 }

        public enum Retvals { SNMP_RETVAL_SUCCESS = 0 }

        public enum SecLevel
        {
            noAuthNoPriv = 0, NoAuthNoPriv = 0, NO_AUTH_NO_PRIV = 0, SNMP_3_NOAUTH_NOPRIV = 0, NoAuthorization = 0, None = 0,
            authNoPriv = 1, AuthNoPriv = 1, AUTH_NO_PRIV = 1, SNMP_3_AUTH_NOPRIV = 1, Authorization = 1, Authentication = 1,
            authPriv = 2, AuthPriv = 2, AUTH_PRIV = 2, SNMP_3_AUTH_PRIV = 2, AuthorizationEncryption = 2, Encryption = 2,
        }

        // the values of SnmpParams' AuthProtocol and PrivProtocol, which the connection keeps them as
        public enum AuthProtocol { md5 = 2, MD5 = 2, sha1 = 3, SHA1 = 3 }

        public enum PrivProtocol { privDES = 2, DES = 2, privAES = 4, AES = 4 }

        public enum SnmpType { SNMP_TYPE_INT32 = ASN_TYPE_INTEGER, SNMP_TYPE_OCTETSTR = ASN_TYPE_OCTET_STRING, ASN_OCTET_STR = ASN_TYPE_OCTET_STRING }

        public enum OperationType { Int = ASN_TYPE_INTEGER, OctetString = ASN_TYPE_OCTET_STRING }

        public enum AsnType { TYPE_INTEGER = ASN_TYPE_INTEGER, TYPE_OCTET = ASN_TYPE_OCTET_STRING }

        // BER tags of the SNMP value types
        public const int ASN_TYPE_INTEGER = 0x02;
        public const int ASN_TYPE_OCTET_STRING = 0x04;
        public const int ASN_TYPE_NULL = 0x05;
        public const int ASN_TYPE_OID = 0x06;
        public const int ASN_TYPE_IPADDRESS = 0x40;
        public const int ASN_TYPE_COUNTER32 = 0x41;
        public const int ASN_TYPE_GAUGE32 = 0x42;
        public const int ASN_TYPE_TIMETICKS = 0x43;
        public const int ASN_TYPE_OPAQUE = 0x44;
        public const int ASN_TYPE_COUNTER64 = 0x46;
        public const int ASN_TYPE_NOSUCHOBJECT = 0x80;
        public const int ASN_TYPE_NOSUCHINSTANCE = 0x81;
        public const int ASN_TYPE_ENDOFMIBVIEW = 0x82;
        public const int AsnTypeOctetStr = ASN_TYPE_OCTET_STRING;

        public const int ERR_NOERROR = 0;
        public const int ERR_NOSUCHNAME = 2;
    }

    /// <summary>Value types as the device-controller messages name them.</summary>
    public class SnmpType_Fields
    {
        public const int INTEGER = SnmpWrapper.ASN_TYPE_INTEGER;
        public const int OCTET_STRING = SnmpWrapper.ASN_TYPE_OCTET_STRING;
        public const int DISPLAY_STRING = SnmpWrapper.ASN_TYPE_OCTET_STRING;
        public const int NULL = SnmpWrapper.ASN_TYPE_NULL;
        public const int IP_ADDRESS = SnmpWrapper.ASN_TYPE_IPADDRESS;
    }

    public class AsnType
    {
        public const int INTEGER = SnmpWrapper.ASN_TYPE_INTEGER;
        public const int OCTET_STRING = SnmpWrapper.ASN_TYPE_OCTET_STRING;
    }

    public class SnmpDataType
    {
        public const int BER_INTEGER = SnmpWrapper.ASN_TYPE_INTEGER;
        public const int BER_OCTETSTRING = SnmpWrapper.ASN_TYPE_OCTET_STRING;
    }

    /// <summary>
    /// Gets the answers of an asynchronous (broadcast) request: one call per answering device, then
    /// onClose when the request's session ends.
    /// </summary>
    public interface ISnmpListener
    {
        void onSNMPResponse(SnmpData data);

        void onClose(int reqid);
    }
}
