using System;
using System.Net;

namespace Fenvevo.Device.Controllers.FirmwareController.TftpServer
{
    /// <summary>
    /// The program's local TFTP server that a device pulls firmware files from.
    /// </summary>
    public interface ITftpServerAgent
    {
        void StartServer(IPAddress target);

        void StartServer(TftpServerBindingParams parameters, IPAddress target);

        void StopServer();

        Boolean PingServer();

        string GetServerUrl();

        string GetServerSubnet();

        string GetServerRepositoryPath();

        string GetServerFilePath(String file);
    }

    /// <summary>
    /// Where the local TFTP server binds: "localhost" lets it pick the address that reaches the
    /// device; Port 69 is TFTP's own.
    /// </summary>
    public class TftpServerBindingParams
    {
        private string address = "localhost";
        private int port = 69;
        private string repositoryPath;

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public string RepositoryPath
        {
            get { return repositoryPath; }
            set { repositoryPath = value; }
        }
    }
}
