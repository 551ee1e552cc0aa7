using System.Net;

namespace Fenvevo.Device.Controllers.FirmwareController.HttpServer
{
    /// <summary>
    /// The program's local HTTP server that a device pulls firmware files from.
    /// </summary>
    public interface IHttpServerAgent
    {
        void StartServer(IPAddress target);

        void StartServer(HttpServerBindingParams parameters, IPAddress target);

        void StopServer();

        bool PingServer();

        string GetServerUrl();

        string GetServerRepositoryPath();

        string GetServerFilePath(string file);
    }

    /// <summary>
    /// Where the local HTTP server binds: "localhost" lets it pick the address that reaches the
    /// device (the first free port from Port on); another address binds that address and port. The
    /// settings Device.Controllers.FirmwareController.HttpServer.Address and .Port give them.
    /// </summary>
    public class HttpServerBindingParams
    {
        private string address = System.Configuration.ConfigurationManager.AppSettings["Device.Controllers.FirmwareController.HttpServer.Address"] ?? "localhost";
        private int port = int.Parse(System.Configuration.ConfigurationManager.AppSettings["Device.Controllers.FirmwareController.HttpServer.Port"] ?? "8080");
        private int maxLengthOfQueue = 10;
        private int listenerTimeout = 1000000;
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

        public int MaxLengthOfQueue
        {
            get { return maxLengthOfQueue; }
            set { maxLengthOfQueue = value; }
        }

        public int ListenerTimeout
        {
            get { return listenerTimeout; }
            set { listenerTimeout = value; }
        }

        public string RepositoryPath
        {
            get { return repositoryPath; }
            set { repositoryPath = value; }
        }
    }
}
