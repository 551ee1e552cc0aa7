/*
 * Holds one device's SNMP settings and converts them to and from a Hashtable of string-keyed
 * target attributes. The address constructor sets the defaults. The Hashtable constructor runs it
 * first, then overrides each setting only where the table supplies one, passing the current value
 * as the fallback. ToHashtable writes back under the same keys the Hashtable constructor reads,
 * which lets SnmpTarget rebuild and copy its settings through a table.
 */
using System;
using System.Collections;

namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// SNMP settings of a device: version, communities, the v3 user and its security, port, retries
    /// and timeout (milliseconds). ToHashtable gives the target attributes ("snmp-*").
    /// </summary>
    public class SnmpParams : BaseParams
    {
        /// <summary>
        /// Several names share one value, so any alias gives the same version; the values 0, 2 and
        /// 3 match the numbers the Hashtable constructor maps from snmp-version.
        /// </summary>
        public enum ProtocolVersion
        {
            SNMP_V1 = 0, V1 = 0, Snmp1 = 0,
            SNMP_V2C = 2, V2C = 2, Snmp2 = 2,
            SNMP_V3 = 3, V3 = 3, SNMPV3 = 3, Snmp3 = 3,
        }

        /// <summary>
        /// As with ProtocolVersion, the aliases are equal values, so comparisons hold whichever
        /// name a caller used.
        /// </summary>
        public enum SecLevel
        {
            noAuthNoPriv = 0, NoAuthNoPriv = 0, NO_AUTH = 0, SEC_NOAUTHNOPRIV = 0,
            authNoPriv = 1, AuthNoPriv = 1, AUTH_NO_PRIV = 1, SEC_AUTHNOPRIV = 1,
            authPriv = 2, AuthPriv = 2, AUTH_PRIV = 2, SEC_AUTHPRIV = 2,
        }

        // the values 014's communication settings map its combo boxes to (MD5 2, SHA 3; DES 2, AES 4)
        public enum AuthProtocol { MD5 = 2, AUTH_MD5 = 2, SHA = 3, SHA_1 = 3, AUTH_SHA = 3 }

        public enum PrivProtocol { DES = 2, PRIV_DES = 2, AES = 4, AES128 = 4, AES_128 = 4, PRIV_AES = 4 }

        public const int DEFAULT_PORT = 161;

        /// <summary>
        /// Version and security level are not set here, so they keep their zero values, which are
        /// SNMP_V1 and noAuthNoPriv.
        /// </summary>
        public SnmpParams(string address) : base(address)
        {
            Port = DEFAULT_PORT;
            Timeout = 5000;
            Retry = 1;
            ReadCommunity = "public";
            WriteCommunity = "private";
            ReceiveBufferSize = 65535;
        }

        /// <summary>From target attributes; missing ones keep the defaults.</summary>
        public SnmpParams(Hashtable h) : this(h == null ? null : Convert.ToString(h["address"]))
        {
            // Each Get receives the value the address constructor just set, so a key missing from
            // the table leaves that default in place; a null table has already produced a null
            // address.
            Port = Target.Get(h, "snmp-port", Port);
            Timeout = Target.Get(h, "snmp-timeout", Timeout);
            Retry = Target.Get(h, "snmp-retry", Retry);
            ReceiveBufferSize = Target.Get(h, "receive-buffer-size", ReceiveBufferSize);
            ReadCommunity = Target.Get(h, "snmp-readcomm", ReadCommunity);
            WriteCommunity = Target.Get(h, "snmp-writecomm", WriteCommunity);
            // 0 and 1 are both v1 (callers count from either), 2 is v2c, 3 is v3.
            int version = Target.Get(h, "snmp-version", 0);
            // Anything other than 2 or 3 falls to v1, so a stray value such as 7 also selects v1
            // rather than failing.
            Protocol = version == 3 ? ProtocolVersion.SNMP_V3 : version == 2 ? ProtocolVersion.SNMP_V2C : ProtocolVersion.SNMP_V1;
            Level = Target.Get(h, "snmp-v3-level", SecLevel.noAuthNoPriv);
            User = Target.Get<string>(h, "snmp-v3-usr", null);
            Password = Target.Get<string>(h, "snmp-v3-pwd", null);
            Hash = Target.Get(h, "snmp-v3-hash", AuthProtocol.MD5);
            Encryption = Target.Get(h, "snmp-v3-encryption", PrivProtocol.DES);
        }

        public int Port { get; set; }
        public int Retry { get; set; }
        public int ReceiveBufferSize { get; set; }
        public string ReadCommunity { get; set; }
        public string WriteCommunity { get; set; }
        public ProtocolVersion Protocol { get; set; }
        public SecLevel Level { get; set; }
        public string User { get; set; }
        /// <summary>The v3 user's password, for authentication and privacy alike.</summary>
        public string Password { get; set; }
        public AuthProtocol Hash { get; set; }
        public PrivProtocol Encryption { get; set; }

        /// <summary>
        /// Protocol, Level, Hash and Encryption are stored as enum values, not strings, and a null
        /// User or Password is stored as a null entry rather than left out.
        /// </summary>
        public Hashtable ToHashtable()
        {
            Hashtable h = new Hashtable();
            h["address"] = Address;
            h["snmp-port"] = Port;
            h["snmp-timeout"] = Timeout;
            h["snmp-retry"] = Retry;
            h["receive-buffer-size"] = ReceiveBufferSize;
            h["snmp-readcomm"] = ReadCommunity;
            h["snmp-writecomm"] = WriteCommunity;
            h["snmp-version"] = Protocol;
            h["snmp-v3-level"] = Level;
            h["snmp-v3-usr"] = User;
            h["snmp-v3-pwd"] = Password;
            h["snmp-v3-hash"] = Hash;
            h["snmp-v3-encryption"] = Encryption;
            return h;
        }
    }
}
