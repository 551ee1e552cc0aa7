/*
 * Key fragments for discovery settings held in a parameter hashtable; callers join them with ':'
 * into paths such as "snmp-discovery:range-start".
 */
namespace Fenvevo.Device.Services.SnmpDiscovery {
    public static class XMLDefine {
        public const string SNMP_DISCOVERY = "snmp-discovery";
        public const string FILTER = "filter";
        public const string COLLECTOR = "collector";
        public const string BROADCAST = "broadcast";
        public const string UNICAST = "unicast";
        public const string INIT_DELAY = "init-delay";
        public const string FILTER_THREAD_COUNT = "filter-thread-count";
        public const string FILTER_CLASS = "class";
        public const string RECEIVE_BUFFER_SIZE = "receive-buffer-size";
        public const string REQUEST_RETRY = "request-retry";
        public const string REQUEST_TIMEOUT = "request-timeout";
        public const string REQUEST_INTERVAL = "request-interval";
        /// <summary>
        /// Read by the unicast collector under "snmp-discovery:collector:unicast:thread-count" as
        /// its limit on probe threads.
        /// </summary>
        public const string THREAD_COUNT = "thread-count";
        public const string ADDRESS = "address";
        public const string NET_MASK = "netmask";
        /// <summary>
        /// When both range-start and range-end are non-empty, the unicast collector uses them in
        /// place of network-address and netmask.
        /// </summary>
        public const string RANGE_START = "range-start";
        public const string RANGE_END = "range-end";
        public const string NETWORK_ADDRESS = "network-address";
        public const string DOMAIN_NAME = "domain-name";
        public const string COMMAND_CENTER_PASSWORD = "command-center-password";
        public const string USER_LIST_LOGIN = "device-user-login";
        public const string USER_LIST_PASSWORD = "device-user-password";
        public const string TCPIP_PORT = "tcp-port";
        public const string DOMAIN = "domain";
        public const string NETWORK_ID = "network-id";
        public const string IS_USE_SSL = "soap-is-use-ssl";
        public const string AUTHENTICATION_MODE = "auth-mode";
        public const string BROADCAST_ADDRESSES = "broadcast-addresses";
    }
}
