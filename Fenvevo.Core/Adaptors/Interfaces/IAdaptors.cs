using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Core.Adaptors.Interfaces
{
    /// <summary>SNMP get, get-next and set; an asynchronous get answers through a listener.</summary>
    public interface ISnmpAdaptor
    {
        SnmpData SendGet(SnmpTarget target, string oid);

        SnmpData SendGet(SnmpTarget target, string[] oids);

        /// <summary>Sends a get (also to a broadcast address) and returns the session's request id at
        /// once; every answer goes to listener.onSNMPResponse, and onClose ends the session.</summary>
        int SendGet(SnmpTarget target, string oid, ISnmpListener listener);

        SnmpData SendGetNext(SnmpTarget target, string oid);

        SnmpData SendSet(SnmpTarget target, string oid, SnmpValue value);

        void StopAsyncSession(int reqid);
    }

    /// <summary>Raw TCP to the device's printing port.</summary>
    public interface ITcpAdaptor
    {
        int Connect(TcpParams parameters);

        TcpData Write(string data);

        TcpData Read();

        TcpData WriteRead(string data);

        void Disconnect();
    }

    /// <summary>FTP to the device.</summary>
    public interface IFtpAdaptor
    {
        bool TryConnect(FtpParams parameters);

        int Put(FtpParams parameters, byte[] data, string path);
    }
}
