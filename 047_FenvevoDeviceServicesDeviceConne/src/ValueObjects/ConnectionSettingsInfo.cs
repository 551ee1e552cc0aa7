/*
 * Holds one NIC's connection settings as a mutable property bag: the constructor fills in
 * defaults, callers overwrite properties, ToString renders every property as text and Clone gives
 * an independent copy. Setters store values as given and never check ranges or relate one setting
 * to another, so V3 fields keep their values even while IsUseSnmpV3 is false.
 */
using System;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Services.DeviceConnection.ValueObjects
{
    /// <summary>
    /// SNMP and TCP settings of one device NIC (the DEV_CONNECTION_PARAMS row). Secrets are kept
    /// in plain text here; ConnectionDB protects them when it stores them.
    /// </summary>
    public class ConnectionSettingsInfo : System.ICloneable
    {
        /// <summary>
        /// A new instance has port 9100, a 5 s timeout with 3 retries, "public" for both
        /// communities and empty, not null, V3 and Command Center strings. The three bools start
        /// false and both protocol enums at their zero value.
        /// </summary>
        public ConnectionSettingsInfo()
        {
            TcpIpPort = 9100;
            SnmpTimeout = 5;
            SnmpRetries = 3;
            ReadCommunity = "public";
            WriteCommunity = "public";
            V3Username = String.Empty;
            V3Password = String.Empty;
            CommandCenterPassword = String.Empty;
        }

        public int TcpIpPort { get; set; }

        /// <summary>Seconds.</summary>
        public int SnmpTimeout { get; set; }

        public int SnmpRetries { get; set; }

        public bool IsUseSnmpV3 { get; set; }

        public string ReadCommunity { get; set; }

        public string WriteCommunity { get; set; }

        public string V3Username { get; set; }

        public string V3Password { get; set; }

        public bool V3Authentication { get; set; }

        public SnmpParams.AuthProtocol V3AuthenticationMethod { get; set; }

        public bool V3Encryption { get; set; }

        public SnmpParams.PrivProtocol V3EncryptionType { get; set; }

        public string CommandCenterPassword { get; set; }

        /// <summary>
        /// Each line reads "settings.&lt;name&gt; = value" followed by Environment.NewLine, so the
        /// text ends with a newline. Bools print as True/False, enums by member name or as a number
        /// if undefined, and a null string as nothing.
        /// </summary>
        public override string ToString()
        {
            string res = String.Empty;
            res += "settings.tcpIpPort = " + TcpIpPort + Environment.NewLine;
            res += "settings.snmpTimeout = " + SnmpTimeout + Environment.NewLine;
            res += "settings.snmpRetries = " + SnmpRetries + Environment.NewLine;
            res += "settings.isUseSnmpV3 = " + IsUseSnmpV3 + Environment.NewLine;
            res += "settings.readCommunity = " + ReadCommunity + Environment.NewLine;
            res += "settings.writeCommunity = " + WriteCommunity + Environment.NewLine;
            res += "settings.v3Username = " + V3Username + Environment.NewLine;
            res += "settings.v3Password = " + V3Password + Environment.NewLine;
            res += "settings.v3Authentication = " + V3Authentication + Environment.NewLine;
            res += "settings.v3AuthenticationMethod = " + V3AuthenticationMethod + Environment.NewLine;
            res += "settings.v3Encryption = " + V3Encryption + Environment.NewLine;
            res += "settings.v3EncryptionType = " + V3EncryptionType + Environment.NewLine;
            res += "settings.commandCenterPassword = " + CommandCenterPassword + Environment.NewLine;
            return res;
        }

        /// <summary>
        /// MemberwiseClone copies every property, and all of them are value types or immutable
        /// strings, so later changes to the copy never reach the original. Callers cast the object
        /// result back.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
