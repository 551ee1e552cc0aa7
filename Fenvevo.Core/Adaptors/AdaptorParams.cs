/*
 * Holds the connection settings for one device. BaseParams carries the address and timeout that
 * protocol settings share, LoginParams holds the accounts the adaptors log in with, and
 * AdaptorParams holds one settings object per protocol. AdaptorParams is built either from a bare
 * address or from a target's attribute table, and ToHashtable turns part of it back into such a
 * table.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Core.Adaptors
{
    /// <summary>
    /// What every protocol's settings have: the device address and a timeout (milliseconds).
    /// </summary>
    public class BaseParams
    {
        /// <summary>
        /// Leaves Address null and Timeout zero.
        /// </summary>
        public BaseParams() { }

        public BaseParams(string address)
        {
            Address = address;
        }

        public string Address { get; set; }

        public int Timeout { get; set; }
    }

    /// <summary>
    /// The device user and the Command Center (web) administrator the adaptors log in with.
    /// </summary>
    public class LoginParams
    {
        public string UserAccessLogin { get; set; }
        public string UserAccessPassword { get; set; }
        public string UserAccessLoginForAccounting { get; set; }
        public string UserAccessPasswordForAccounting { get; set; }
        public string CommandCenterLogin { get; set; }
        public string CommandCenterPassword { get; set; }
        public string AccountAdministrationCode { get; set; }
        /// <summary>"LocalAuthentication" or "DeviceSetting".</summary>
        public string AuthenticationMode { get; set; }
        public bool IsUseDeviceUserInformation { get; set; }

        /// <summary>
        /// This is an exact, case-sensitive comparison, so a null or differently cased mode reads
        /// as false.
        /// </summary>
        public bool IsLocalAuthentication
        {
            get { return AuthenticationMode == "LocalAuthentication"; }
        }
    }

    /// <summary>
    /// The settings of every protocol for one device.
    /// </summary>
    public class AdaptorParams
    {
        public AdaptorParams(string address)
        {
            AdaptorSnmpParams = new SnmpParams(address);
            AdaptorTcpParams = new TcpParams(address);
            AdaptorFtpParams = new FtpParams(address);
            AdaptorSoapParams = new SoapParams(address);
            AdaptorLoginParams = new LoginParams();
        }

        /// <summary>From a target's attributes ("address", "snmp-*", "tcp-port", ...).</summary>
        public AdaptorParams(Hashtable attributes)
            : this(attributes == null ? null : Convert.ToString(attributes["address"]))
        {
            // The chained constructor has already built all five settings from the address. Only
            // SNMP and TCP are rebuilt from the full attribute table, so FTP, SOAP and login keep
            // their address-only defaults. A null table passes a null address to the chained
            // constructor.
            AdaptorSnmpParams = new SnmpParams(attributes);
            AdaptorTcpParams = new TcpParams(attributes);
        }

        public SnmpParams AdaptorSnmpParams { get; set; }
        public TcpParams AdaptorTcpParams { get; set; }
        public FtpParams AdaptorFtpParams { get; set; }
        public SoapParams AdaptorSoapParams { get; set; }
        public LoginParams AdaptorLoginParams { get; set; }

        public Hashtable ToHashtable()
        {
            // Starts from the SNMP table, or an empty one, and writes the TCP port and the SOAP
            // SSL flag over any keys with the same names. FTP and login settings are never
            // written, so after a round trip through the attribute constructor they come back as
            // defaults.
            Hashtable h = AdaptorSnmpParams != null ? AdaptorSnmpParams.ToHashtable() : new Hashtable();
            if (AdaptorTcpParams != null)
                h["tcp-port"] = AdaptorTcpParams.Port;
            if (AdaptorSoapParams != null)
                h["soap-is-use-ssl"] = AdaptorSoapParams.IsUseSSL;
            return h;
        }
    }
}
