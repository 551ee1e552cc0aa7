/*
 * Holds the address, port and timeout of a raw TCP connection. The attribute-table constructor
 * starts from the defaults and then sets each value from its key.
 */
using System;
using System.Collections;

namespace Fenvevo.Core.Adaptors.Tcp
{
    /// <summary>
    /// Raw TCP printing port settings (port 9100 unless set).
    /// </summary>
    public class TcpParams : BaseParams
    {
        public const int DEFAULT_PORT = 9100;
        /// <summary>
        /// Milliseconds: TcpAdaptor uses it as the connect wait and as the socket's send and
        /// receive timeouts.
        /// </summary>
        public const int DEFAULT_TIMEOUT = 10000;

        public TcpParams(string address) : base(address)
        {
            Port = DEFAULT_PORT;
            Timeout = DEFAULT_TIMEOUT;
        }

        /// <summary>From "address", "tcp-port" and "tcp-timeout".</summary>
        public TcpParams(Hashtable attributes)
            : this(attributes == null ? null : Convert.ToString(attributes["address"]))
        {
            // The chained constructor has already set the defaults; these calls read the table and
            // pass the defaults along to Target.Get.
            Port = Target.Get(attributes, "tcp-port", DEFAULT_PORT);
            Timeout = Target.Get(attributes, "tcp-timeout", DEFAULT_TIMEOUT);
        }

        public int Port { get; set; }
    }
}
