using System;
using System.Collections;
using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Core.Adaptors
{
    /// <summary>
    /// Hands out the adaptors and their targets, by type or by name ("Snmp", "Tcp", "Ftp", any case).
    /// The SNMP adaptor is shared (it keeps no state per request); each TCP connection gets its own.
    /// </summary>
    public class AdaptorFactory
    {
        public enum ADAPTOR_TYPES { SNMP, TCP, FTP }

        private static readonly AdaptorFactory instance = new AdaptorFactory();
        private readonly SnmpAdaptor snmp = new SnmpAdaptor();

        public static AdaptorFactory Instance { get { return instance; } }

        public ISnmpAdaptor GetSnmpAdaptor() { return snmp; }

        public ITcpAdaptor GetTcpAdaptor() { return new TcpAdaptor(); }

        public IFtpAdaptor GetFtpAdaptor() { return new FtpAdaptor(); }

        public Adaptor GetAdaptor(string type)
        {
            switch (Parse(type))
            {
                case ADAPTOR_TYPES.SNMP: return snmp;
                case ADAPTOR_TYPES.TCP: return new TcpAdaptor();
                default: return new FtpAdaptor();
            }
        }

        public Target GetTarget(string type, Hashtable attributes)
        {
            switch (Parse(type))
            {
                case ADAPTOR_TYPES.SNMP: return new SnmpTarget(attributes);
                case ADAPTOR_TYPES.TCP: return new TcpTarget(attributes);
                default: return new Target(attributes);
            }
        }

        /// <summary>Nothing to free: adaptors hold no connection between requests.</summary>
        public void FreeAdaptor(Adaptor adaptor)
        {
            TcpAdaptor tcp = adaptor as TcpAdaptor;
            if (tcp != null)
                tcp.Disconnect();
        }

        private static ADAPTOR_TYPES Parse(string type)
        {
            return (ADAPTOR_TYPES)Enum.Parse(typeof(ADAPTOR_TYPES), type, true);
        }
    }
}
