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
        private string address = Setting("Address", "localhost");
        private int port = int.Parse(Setting("Port", "8080"));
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

        /// <summary>
        /// The setting from the program's configuration file itself: under Mono, once a SOAP client
        /// (System.Web.Services) has run in an AppDomain other than the process's first (the program
        /// hosted in a domain of its own), ConfigurationManager.AppSettings is the web configuration's
        /// and no longer holds the program's settings.
        /// </summary>
        private static string Setting(string name, string otherwise)
        {
            var setting = settings["Device.Controllers.FirmwareController.HttpServer." + name];
            return setting != null ? setting.Value : otherwise;
        }

        // the configuration file read once, not once a setting
        private static readonly System.Configuration.KeyValueConfigurationCollection settings =
            System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings;
    }
}
