/*
 * Holds one IPv6 access filter entry: an address, an optional prefix length and a set of
 * per-protocol on/off flags. RegisterProtocol switches any bool flag by its property name through
 * reflection, so callers can pass protocol names as text. Equals and the list of saved names built
 * in Init both cover the address, the prefix and the ten flags from LPD through THINPRINT. The
 * auto-properties from NETBEUI on are reachable through RegisterProtocol and their own accessors.
 */
using System;
using System.Reflection;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// Summary description for IPv6Filter.
    /// </summary>
    public class IPv6Filter : BaseDeviceControllerType
    {
        private string ipAddress;

        public string IPAddress
        {
            get
            {
                return ipAddress;
            }
            set
            {
                ipAddress = value;
            }
        }

        /// <summary>
        /// null means no prefix; Equals treats two null prefixes as equal.
        /// </summary>
        private int? prefix;

        public int? Prefix
        {
            get
            {
                return prefix;
            }
            set
            {
                prefix = value;
            }
        }

        private bool lpd;

        public bool LPD
        {
            get
            {
                return lpd;
            }
            set
            {
                lpd = value;
            }
        }

        private bool ftp;

        public bool FTP
        {
            get
            {
                return ftp;
            }
            set
            {
                ftp = value;
            }
        }

        private bool ipp;

        public bool IPP
        {
            get
            {
                return ipp;
            }
            set
            {
                ipp = value;
            }
        }

        private bool ipps;

        public bool IPPS
        {
            get
            {
                return ipps;
            }
            set
            {
                ipps = value;
            }
        }

        private bool http;

        public bool HTTP
        {
            get
            {
                return http;
            }
            set
            {
                http = value;
            }
        }

        private bool https;

        public bool HTTPS
        {
            get
            {
                return https;
            }
            set
            {
                https = value;
            }
        }

        private bool snmp;

        public bool SNMP
        {
            get
            {
                return snmp;
            }
            set
            {
                snmp = value;
            }
        }

        private bool raw_port;

        public bool RAW_PORT
        {
            get
            {
                return raw_port;
            }
            set
            {
                raw_port = value;
            }
        }

        private bool thinPrint;

        public bool THINPRINT
        {
            get
            {
                return thinPrint;
            }
            set
            {
                thinPrint = value;
            }
        }

        // the protocols of a later revision of the filter that InetProtocolFilterValidator checks against the model
        public bool NETBEUI { get; set; }
        public bool KM_WSDL { get; set; }
        public bool KM_WSDL_SSL { get; set; }
        public bool ESCL { get; set; }
        public bool ESCL_SSL { get; set; }
        public bool REST { get; set; }
        public bool REST_SSL { get; set; }
        public bool RFB { get; set; }
        public bool RFB_SSL { get; set; }
        public bool ENHANCED_RFB_SSL { get; set; }
        public bool GCP_LOCAL_PRINT { get; set; }
        public bool BONJOUR { get; set; }
        public bool WSD { get; set; }
        public bool XJMF { get; set; }
        public bool XJMF_TLS { get; set; }

        public IPv6Filter()
        {
        }

        /// <summary>
        /// All protocol flags start false.
        /// </summary>
        public IPv6Filter(String ipAddress, int? prefix)
        {
            IPAddress = ipAddress;
            Prefix = prefix;
        }

        /// <summary>
        /// The name must match a bool property exactly, case included: RegisterProtocol("HTTPS",
        /// true) sets HTTPS, while "https" or an unknown name changes nothing. A null or empty name
        /// is ignored.
        /// </summary>
        public void RegisterProtocol(string protocolName, bool register)
        {
            if (!string.IsNullOrEmpty(protocolName))
            {
                //Get property info
                PropertyInfo propertyInfo;
                // GetProperties lists the public properties, auto-properties included, so every
                // flag up to XJMF_TLS can be set by name.
                PropertyInfo[] pis = typeof(IPv6Filter).GetProperties();
                //Set value to object
                for (int i = 0; i < pis.Length; i++)
                {
                    propertyInfo = pis[i];
                    // Limiting the match to bool keeps IPAddress and Prefix out of reach even when
                    // their names are passed.
                    if (propertyInfo.PropertyType == typeof(bool))
                    {
                        if (propertyInfo.Name.Equals(protocolName))
                        {
                            propertyInfo.SetValue(this, register, null);
                        }
                    }
                }
            }
        }

        public override bool Equals(object obj)
        {
            var result = false;
            if (obj is IPv6Filter)
            {
                var item = (IPv6Filter)obj;
                // String == compares by value, so two null addresses count as equal.
                result = item.IPAddress == IPAddress
                         && item.Prefix == Prefix
                         && item.LPD == LPD
                         && item.FTP == FTP
                         && item.IPP == IPP
                         && item.IPPS == IPPS
                         && item.HTTP == HTTP
                         && item.HTTPS == HTTPS
                         && item.SNMP == SNMP
                         && item.RAW_PORT == RAW_PORT
                         && item.THINPRINT == THINPRINT;
            }
            return result;
        }

        protected override void Init()
        {
            // The names go into savePropertiesNames from BaseDeviceControllerType and must match
            // the property names exactly.
            savePropertiesNames.Add("IPAddress");
            savePropertiesNames.Add("Prefix");

            savePropertiesNames.Add("LPD");
            savePropertiesNames.Add("FTP");
            savePropertiesNames.Add("IPP");
            savePropertiesNames.Add("IPPS");
            savePropertiesNames.Add("HTTP");
            savePropertiesNames.Add("HTTPS");
            savePropertiesNames.Add("SNMP");
            savePropertiesNames.Add("RAW_PORT");
            savePropertiesNames.Add("THINPRINT");
        }

        public override object Clone()
        {
            // Copying is left entirely to BaseDeviceControllerType.Clone.
            return base.Clone();
        }
    }
}
