/*
 * Holds the connection and file details for a SOAP firmware update: host name, IPv4 and IPv6
 * addresses, port, path and master file name. Outside code gets an instance only through Create,
 * which runs the private constructor chain and then sets four of the fields. Every property stays
 * publicly settable afterwards, and ToString renders all six values on one line.
 */
namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders {
    public sealed class SoapFirmwareUpdateParams {
        private string _hostName;
        private string _ipv4Address;
        private string _ipv6Address;
        private int _portNumber;
        private string _path;
        private string _masterFileName;
        public string HostName {
            get {
                return _hostName;
            }
            set {
                _hostName = value;
            }
        }
        public string Ipv4Address {
            get {
                return _ipv4Address;
            }
            set {
                _ipv4Address = value;
            }
        }
        public string Ipv6Address {
            get {
                return _ipv6Address;
            }
            set {
                _ipv6Address = value;
            }
        }
        public int PortNumber {
            get {
                return _portNumber;
            }
            set {
                _portNumber = value;
            }
        }
        public string Path {
            get {
                return _path;
            }
            set {
                _path = value;
            }
        }
        public string MasterFileName {
            get {
                return _masterFileName;
            }
            set {
                _masterFileName = value;
            }
        }
        /// <summary>
        /// Through the constructor chain, an instance made here ends with every string property
        /// equal to string.Empty and PortNumber at 0, so unset strings are empty rather than null.
        /// </summary>
        private SoapFirmwareUpdateParams() : this(string.Empty, 0, string.Empty, string.Empty) {
            // Do nothing
        }
        private SoapFirmwareUpdateParams(string hostName, int portNumber, string path, string masterFileName) : this(string.Empty, string.Empty, string.Empty, 0, string.Empty, string.Empty) {
            // Do nothing
        }
        /// <summary>
        /// Stores each argument through its property setter unchanged, with no validation.
        /// </summary>
        private SoapFirmwareUpdateParams(string hostName, string ipv4, string ipv6, int portNumber, string path, string masterFileName) {
            HostName = hostName;
            Ipv4Address = ipv4;
            Ipv6Address = ipv6;
            PortNumber = portNumber;
            Path = path;
            MasterFileName = masterFileName;
        }
        /// <summary>
        /// HostName and Ipv6Address are not set here, so they keep the empty strings from the
        /// constructor chain; null arguments are stored as null.
        /// </summary>
        public static SoapFirmwareUpdateParams Create(string ipv4, int portNumber, string path, string masterFileName) {
            return new SoapFirmwareUpdateParams {
                Ipv4Address = ipv4,
                PortNumber = portNumber,
                Path = path,
                MasterFileName = masterFileName
            };
        }
        public override string ToString() {
            System.Text.StringBuilder r = new System.Text.StringBuilder();
            r.AppendFormat(" HostName: {0};", HostName ?? "null");
            r.AppendFormat(" Ipv4Address: {0};", Ipv4Address ?? "null");
            r.AppendFormat(" Ipv6Address: {0};", Ipv6Address ?? "null");
            r.AppendFormat(" PortNumber: {0};", PortNumber);
            r.AppendFormat(" Path: {0};", Path ?? "null");
            r.AppendFormat(" MasterFileName: {0};", MasterFileName ?? "null");
            return r.ToString();
        }
    }
}
