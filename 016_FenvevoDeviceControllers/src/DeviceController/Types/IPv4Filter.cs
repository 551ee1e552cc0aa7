/*
 * Describes an IPv4 filter entry: an address and subnet mask plus one bool flag per protocol name.
 * RegisterProtocol sets a flag by its property name. Equals compares the address, the mask and the
 * nine flags that Init also names. IPSv4FilterComparison.Compare checks whether two filter lists
 * hold the same members, optionally clearing THINPRINT on every element before it compares.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;

    public class IPv4Filter: BaseDeviceControllerType
    {
        private String ipAddress;
        private String subnetMask;
        private bool lpd;
        private bool ftp;
        private bool ipp;
        private bool ipps;
        private bool http;
        private bool https;
        private bool snmp;
        private bool raw_port;
        private bool thinPrint;
  
        public String IPAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        public String SubnetMask
        {
            get { return subnetMask; }
            set { subnetMask = value; }
        }

        public bool LPD
        {
            get { return lpd; }
            set { lpd = value; }
        }

        public bool FTP
        {
            get { return ftp; }
            set { ftp = value; }
        }

        public bool IPP
        {
            get { return ipp; }
            set { ipp = value; }
        }

        public bool IPPS
        {
            get { return ipps; }
            set { ipps = value; }
        }

        public bool HTTP
        {
            get { return http; }
            set { http = value; }
        }

        public bool HTTPS
        {
            get { return https; }
            set { https = value; }
        }

        public bool SNMP
        {
            get { return snmp; }
            set { snmp = value; }
        }

        public bool RAW_PORT
        {
            get { return raw_port; }
            set { raw_port = value; }
        }

        public bool THINPRINT
        {
			get { return thinPrint;  }
            set { thinPrint = value; }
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

        public IPv4Filter() { }

        /// <summary>
        /// Sets only the address and mask; every protocol flag starts false.
        /// </summary>
        public IPv4Filter(String ipAddress, String subnetMask)
        {
            IPAddress = ipAddress;
            SubnetMask = subnetMask;
        }

        /// <summary>
        /// Finds a public bool property whose name equals protocolName exactly and sets it to
        /// register. Matching is case-sensitive, so "HTTPS" sets HTTPS while "https" sets nothing.
        /// Null, empty or unknown names are ignored without error. The later auto-properties such
        /// as ESCL can be set this way too.
        /// </summary>
        public void RegisterProtocol(string protocolName, bool register)
        {
            if (!string.IsNullOrEmpty(protocolName))
            {
                PropertyInfo propertyInfo;
                PropertyInfo[] propertInfos = typeof(IPv4Filter).GetProperties();
                for (int i = 0; i < propertInfos.Length; ++i)
                {
                    propertyInfo = propertInfos[i];
                    if (propertyInfo.PropertyType == typeof(bool) && propertyInfo.Name.Equals(protocolName)) 
                    {
                        propertyInfo.SetValue(this, register, null);
                    }
                }
            }
        }

        /// <summary>
        /// Exact match of address, mask and the nine flags from LPD to THINPRINT, and two null
        /// addresses count as equal. Flags from NETBEUI onward are not compared, so filters that
        /// differ only there are equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            bool result = false;
            if (obj is IPv4Filter)
            {
                IPv4Filter filter = (IPv4Filter)obj;
                result = filter.IPAddress == IPAddress && filter.SubnetMask == SubnetMask
                      && filter.LPD   == LPD  && filter.FTP         == FTP  && filter.IPP       == IPP
                      && filter.IPPS  == IPPS && filter.HTTP        == HTTP && filter.HTTPS     == HTTPS
                      && filter.SNMP  == SNMP && filter.RAW_PORT    == RAW_PORT
                      && filter.THINPRINT == THINPRINT;
            }
            return result;
        }

        /// <summary>
        /// Address, mask and the nine original flags go into the base class's savePropertiesNames;
        /// the later auto-properties are not listed.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("IPAddress");
            savePropertiesNames.Add("SubnetMask");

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

        /// <summary>
        /// The only members besides bools are strings, so nothing is cloned again after base.Clone.
        /// </summary>
        public override object Clone()
        {
            return (IPv4Filter)base.Clone();
        }
    }

    /// <summary>
    /// Compare is static and does not use the inherited list.
    /// </summary>
    public sealed class IPSv4FilterComparison : List<IPv4Filter>
    {
        /// <summary>
        /// Reports whether two lists hold the same filters in any order. Both null gives true, and
        /// one null or different counts give false. Every element of secondCollection must then be
        /// found in firstCollection through Contains, which uses the overridden Equals. Only
        /// membership is tested, so [A, B] against [A, A] passes because A is found both times.
        /// </summary>
        public static bool Compare(IList firstCollection, IList secondCollection, bool isThinPrintSupported)
        {
            if (firstCollection == null && secondCollection == null)
                return true;
            if (firstCollection == null || secondCollection == null)
                return false;
            if (firstCollection.Count != secondCollection.Count)
                return false;
            // When ThinPrint is not supported, THINPRINT is cleared on every IPv4Filter and
            // IPv6Filter in both lists, so that flag cannot cause a mismatch. The callers' own
            // filter objects are changed, not copies.
            if (!isThinPrintSupported)
            {
                for (int i = 0; i < firstCollection.Count; ++i)
                {
                    if (firstCollection[i] is IPv4Filter)
                    {
                        ((IPv4Filter)firstCollection[i]).THINPRINT = false;
                    }
                    if (secondCollection[i] is IPv4Filter)
                    {
                        ((IPv4Filter)secondCollection[i]).THINPRINT = false;
                    }
                    if (firstCollection[i] is IPv6Filter)
                    {
                        ((IPv6Filter)firstCollection[i]).THINPRINT = false;
                    }
                    if (secondCollection[i] is IPv6Filter)
                    {
                        ((IPv6Filter)secondCollection[i]).THINPRINT = false;
                    }
                }
            }
            for (int i = 0; i < firstCollection.Count; ++i)
            {
                if (!firstCollection.Contains(secondCollection[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
