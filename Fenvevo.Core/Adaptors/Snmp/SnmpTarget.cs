/*
 * Pairs a device's UDP endpoint with its SnmpParams and keeps the two in step. Every address
 * change goes through SetAddress, which writes the IP string and port back into the parameters so
 * that ToHashtable and Clone see them. UdpAddress resolves a host name once, when it is built, and
 * SnmpTarget builds one from the parameters' address and port at construction.
 */
using System;
using System.Collections;
using System.Net;

namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// A UDP endpoint: an IP address and a port.
    /// </summary>
    public class UdpAddress
    {
        public UdpAddress(string address) : this(address, SnmpParams.DEFAULT_PORT) { }

        public UdpAddress(string address, int port)
            : this(Parse(address), port) { }

        public UdpAddress(IPAddress address, int port)
        {
            Address = address;
            Port = port;
        }

        public IPAddress Address { get; set; }

        public int Port { get; set; }

        public IPAddress GetInetAddress() { return Address; }

        public IPEndPoint ToEndPoint() { return new IPEndPoint(Address, Port); }

        /// <summary>
        /// A literal IPv4 or IPv6 string is used as is. Otherwise the name is resolved and the
        /// first IPv4 result is taken; a name with no result leaves Address null, which the target
        /// then carries on as a null string.
        /// </summary>
        private static IPAddress Parse(string address)
        {
            IPAddress ip;
            if (IPAddress.TryParse(address, out ip))
                return ip;
            string[] resolved = Dns.Dns.ResolveIPv4(address);
            return resolved.Length > 0 ? IPAddress.Parse(resolved[0]) : null;
        }

        public override string ToString()
        {
            return Address + "/" + Port;
        }
    }

    /// <summary>
    /// Where an SNMP request goes and how: the device's UDP address and the SNMP settings
    /// (SnmpParams) it is asked with.
    /// </summary>
    public class SnmpTarget : Target
    {
        private SnmpParams parameters;
        private UdpAddress address;

        public SnmpTarget(Hashtable attributes) : base(attributes)
        {
            parameters = new SnmpParams(attributes);
            address = new UdpAddress(parameters.Address, parameters.Port);
        }

        public SnmpTarget(SnmpParams parameters) : this(parameters.ToHashtable()) { }

        /// <summary>
        /// The empty table gives the default parameters, whose address and port SetAddress then
        /// replaces with the given endpoint.
        /// </summary>
        public SnmpTarget(UdpAddress address) : this(new Hashtable())
        {
            SetAddress(address);
        }

        public SnmpParams Params { get { return parameters; } }

        public int Timeout
        {
            get { return parameters.Timeout; }
            set { parameters.Timeout = value; }
        }

        public int Retry
        {
            get { return parameters.Retry; }
            set { parameters.Retry = value; }
        }

        public IPAddress InetAddress { get { return address.Address; } }

        public override string Address
        {
            get { return address.Address == null ? null : address.Address.ToString(); }
            // Keeps the current port, or uses port 161 when no endpoint has been set yet, and
            // resolves the new string through UdpAddress.
            set { SetAddress(new UdpAddress(value, address == null ? SnmpParams.DEFAULT_PORT : address.Port)); }
        }

        public UdpAddress GetAddress() { return address; }

        public void SetAddress(UdpAddress address)
        {
            this.address = address;
            parameters.Address = address.Address == null ? null : address.Address.ToString();
            parameters.Port = address.Port;
        }

        public void SetAddress(IPAddress address)
        {
            SetAddress(new UdpAddress(address, this.address.Port));
        }

        public override Hashtable ToHashtable()
        {
            return parameters.ToHashtable();
        }

        /// <summary>
        /// The parameters are copied through a table, then the copy gets its own UdpAddress built
        /// from the already resolved IP, so changing one target's endpoint leaves the other
        /// unchanged.
        /// </summary>
        public SnmpTarget Clone()
        {
            SnmpTarget copy = new SnmpTarget(parameters.ToHashtable());
            copy.SetAddress(new UdpAddress(address.Address, address.Port));
            return copy;
        }

        public override string ToString()
        {
            return "SnmpTarget(" + address + ", " + parameters.Protocol + ")";
        }
    }
}
