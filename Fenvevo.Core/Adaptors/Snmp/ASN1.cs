namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>The BER tags of the SNMP values the operators send and read (080's BaseOperator).</summary>
    public static class ASN1
    {
        public static class Tag
        {
            public const int INTEGER = SnmpWrapper.ASN_TYPE_INTEGER;
            public const int OCTETSTRING = SnmpWrapper.ASN_TYPE_OCTET_STRING;
        }
    }
}
