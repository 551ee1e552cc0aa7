/*
 * Holds a device's proxy settings as mutable properties whose setters store each value unchanged,
 * with no validation or conversion. The mode enum, the nullable flags, the address and port pairs
 * and the exclusion list are independent of one another. Nothing in the class ties the HTTPS
 * fields or UseSameProxyServer to the value of ProxyEnable, so callers must keep them consistent.
 */
using System;

namespace Device.Controllers.RemoteSettingsController
{
    public class ProxySettingsObj
    {
        #region Private Fields

        /// <summary>
        /// Left unset, this reads Off, the first enum member.
        /// </summary>
        private ProxyModeType proxyEnable;
        /// <summary>
        /// This flag and the other nullable flags start as false rather than null, so a new
        /// instance reads false; null appears only if a caller assigns it.
        /// </summary>
        private Nullable<bool> automaticallyDetect = false;
        private Nullable<bool> configScript = false;
        private string configScriptAddress;
        private string proxyAddressHTTP;
        /// <summary>
        /// Ports start null, meaning none has been given, and no range is enforced on either port.
        /// </summary>
        private Nullable<int> proxyHTTP_port;
        private Nullable<bool> useSameProxyServer = false;
        private string proxyAddressHTTPS;
        private Nullable<int> proxyHTTPS_port;
        /// <summary>
        /// Kept as one string; this class never splits or parses it.
        /// </summary>
        private string doNotUseProxyDomains;



        #endregion

        /// <summary>
        /// Off is 0, so default(ProxyModeType) and a fresh object both read Off, while On_same is 1
        /// and On_different is 2.
        /// </summary>
        public enum ProxyModeType
        {
            Off,
            On_same,
            On_different
        }

        #region Proxy Server Property

        public ProxyModeType ProxyEnable
        {
            get { return proxyEnable; }
            set { proxyEnable = value; }
        }

        public Nullable<bool> AutomaticallyDetect
        {
            get { return automaticallyDetect; }
            set { automaticallyDetect = value; }

        }

        public Nullable<bool> ConfigScript
        {
            get { return configScript; }
            set { configScript = value; }

        }

        public string ConfigScriptAddress
        {
            get { return configScriptAddress; }
            set { configScriptAddress = value; }

        }

        public string ProxyAddressHTTP
        {
            get { return proxyAddressHTTP; }
            set { proxyAddressHTTP = value; }

        }

        public Nullable<int> ProxyHTTP_port
        {
            get { return proxyHTTP_port; }
            set { proxyHTTP_port = value; }
 
        }

        public Nullable<bool> UseSameProxyServer
        {
            get { return useSameProxyServer; }
            set { useSameProxyServer = value; }

        }

        public string ProxyAddressHTTPS
        {
            get { return proxyAddressHTTPS; }
            set { proxyAddressHTTPS = value; }

        }

        public Nullable<int> ProxyHTTPS_port
        {
            get { return proxyHTTPS_port; }
            set { proxyHTTPS_port = value; }

        }

        public string DoNotUseProxyDomains
        {
            get { return doNotUseProxyDomains; }
            set { doNotUseProxyDomains = value; }

        }

        #endregion

    }
}
