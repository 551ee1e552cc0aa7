using System;
using System.Collections.Generic;
using System.Text;

namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// One SNMP value: its BER type (Type) and either a number (Num), bytes (Octet, also for an OID
    /// or an IP address) or nothing (NULL and the v2 exceptions).
    /// </summary>
    public class SnmpValue
    {
        public static class Types
        {
            public const int Numeric = SnmpWrapper.ASN_TYPE_INTEGER;
            public const int Octet = SnmpWrapper.ASN_TYPE_OCTET_STRING;
        }

        public const int INTEGER = SnmpWrapper.ASN_TYPE_INTEGER;
        public const int TEXTSTRING = SnmpWrapper.ASN_TYPE_OCTET_STRING;

        public SnmpValue() : this(SnmpWrapper.ASN_TYPE_NULL) { }

        public SnmpValue(int type)
        {
            Type = type;
        }

        public SnmpValue(int type, long num) : this(type)
        {
            Num = num;
        }

        public SnmpValue(int type, byte[] octet) : this(type)
        {
            Octet = octet;
        }

        public int Type { get; set; }

        public long Num { get; set; }

        public byte[] Octet { get; set; }

        /// <summary>An OID value as dotted text, e.g. "1.3.6.1.4.1.1347".</summary>
        public string Oid { get; set; }

        internal bool IsEndOfView
        {
            get { return Type == SnmpWrapper.ASN_TYPE_NOSUCHOBJECT || Type == SnmpWrapper.ASN_TYPE_NOSUCHINSTANCE || Type == SnmpWrapper.ASN_TYPE_ENDOFMIBVIEW; }
        }

        /// <summary>Text as UTF-8 bytes; the type becomes OCTET STRING unless one was set.</summary>
        public void SetValue(string value)
        {
            SetValue(value == null ? new byte[0] : Encoding.UTF8.GetBytes(value));
        }

        public void SetValue(byte[] value)
        {
            if (Type == SnmpWrapper.ASN_TYPE_NULL)
                Type = SnmpWrapper.ASN_TYPE_OCTET_STRING;
            Octet = value;
        }

        /// <summary>A number; the type becomes INTEGER unless one was set.</summary>
        public void SetValue(long value)
        {
            if (Type == SnmpWrapper.ASN_TYPE_NULL)
                Type = SnmpWrapper.ASN_TYPE_INTEGER;
            Num = value;
        }

        public override string ToString()
        {
            switch (Type)
            {
                case SnmpWrapper.ASN_TYPE_OCTET_STRING:
                case SnmpWrapper.ASN_TYPE_OPAQUE:
                    return Octet == null ? "" : Encoding.UTF8.GetString(Octet);
                case SnmpWrapper.ASN_TYPE_OID:
                    return Oid;
                case SnmpWrapper.ASN_TYPE_IPADDRESS:
                    return Octet == null ? "" : string.Join(".", Array.ConvertAll(Octet, b => b.ToString()));
                case SnmpWrapper.ASN_TYPE_NULL:
                case SnmpWrapper.ASN_TYPE_NOSUCHOBJECT:
                case SnmpWrapper.ASN_TYPE_NOSUCHINSTANCE:
                case SnmpWrapper.ASN_TYPE_ENDOFMIBVIEW:
                    return "";
                default:
                    return Num.ToString();
            }
        }
    }

    /// <summary>
    /// The answer to one SNMP request: how it went (OpStatus), the device's error status and index,
    /// and the OIDs and values of the variable bindings. Target is the device that answered.
    /// </summary>
    public class SnmpData
    {
        public const int NoError = 0;

        private readonly List<string> oids = new List<string>();
        private readonly List<SnmpValue> values = new List<SnmpValue>();

        public SnmpData(SnmpWrapper.OperationStatus status)
        {
            OpStatus = status;
        }

        public SnmpWrapper.OperationStatus OpStatus { get; set; }

        public int ErrorStatus { get; set; }

        public int ErrorIndex { get; set; }

        /// <summary>Why OpStatus is not Success, or the name of ErrorStatus.</summary>
        public string ErrorText { get; set; }

        public int RequestId { get; set; }

        public SnmpTarget Target { get; set; }

        public System.Net.IPEndPoint RemoteAddress { get; set; }

        public int Count { get { return values.Count; } }

        public void Add(string oid, SnmpValue value)
        {
            oids.Add(oid);
            values.Add(value);
        }

        public string GetOid(int index)
        {
            return index < oids.Count ? oids[index] : null;
        }

        public SnmpValue ToValue(int index)
        {
            return index < values.Count ? values[index] : null;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("SnmpData(" + OpStatus + ", error " + ErrorStatus + "/" + ErrorIndex);
            for (int i = 0; i < values.Count; i++)
                sb.Append(", ").Append(oids[i]).Append('=').Append(values[i]);
            return sb.Append(')').ToString();
        }
    }
}
