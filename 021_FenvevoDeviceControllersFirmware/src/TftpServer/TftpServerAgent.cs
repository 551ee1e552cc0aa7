using System;
using System.Net;

namespace Fenvevo.Device.Controllers.FirmwareController.TftpServer
{
    /// <summary>
    /// Класс, инкапсулирующий работу с TftpServer,
    /// переработанный для работы в многонитевойм режиме (idle, startServer, stopServer)
    /// ***This class wrapped out TftpServer for working in multithreading***
    /// </summary>
    public class TftpServerAgent : ITftpServerAgent
    {
        /// <summary>
        /// The lazy singleton getter has no lock, so first access from two threads at once can
        /// create two agents.
        /// </summary>
        private static TftpServerAgent instance = null;

        private TftpServer server = null;
        private Object counterLocker = new Object();
        /// <summary>
        /// Counts active StartServer calls; the server is stopped only when the count falls back to
        /// zero.
        /// </summary>
        private int startCounter = 0;

        //singleton pattern
        protected TftpServerAgent()
        {
        }

        /// <summary>
        /// Получить текущий инстанс
        /// </summary>
        /// <value>Инстанс</value>
        public static TftpServerAgent Instance
        {
            get
            {
                if (instance == null)
                    instance = new TftpServerAgent();
                return instance;
            }
        }

        /// <summary>
        /// Only the first start builds the server; later calls just raise the count and reuse the
        /// running server, whatever its target.
        /// </summary>
        public void StartServer(IPAddress target)
        {
            lock (counterLocker)
            {
                startCounter++;

                if (server == null)
                {

                    TftpServerBindingParams parameters = new TftpServerBindingParams();
                    server = new TftpServer(parameters);
                    server.Init(target);
                    server.Start();
                }
            }
        }

        public void StartServer(TftpServerBindingParams parameters, IPAddress target)
        {
            lock (counterLocker)
            {
                startCounter++;

                // When the server is already running, the binding parameters passed here are
                // ignored.
                if (server == null)
                {
                    server = new TftpServer(parameters);
                    server.Init(target);
                    server.Start();
                }
            }
        }

        public void StopServer()
        {
            lock (counterLocker)
            {
                // The count never goes below zero, so extra StopServer calls do nothing except on
                // a stopped server.
                if (startCounter > 0)
                    startCounter--;

                if (startCounter == 0)
                {
                    if (server != null)
                        server.Stop();

                    server = null;
                }
            }
        }

        /// <summary>
        /// Доступен ли сервер для работы ли нет?
        /// </summary>
        /// <returns>Возвращает true если доступен</returns>
        public Boolean PingServer()
        {
            return (server != null) ? server.Ping() : false;
        }

        /// <summary>
        /// Получить URL Tftp-сервера
        /// </summary>
        /// <returns>URL, подвергнутый URI-кодированию, или NULL если сервер неактивен</returns>
        public string GetServerUrl()
        {
            return (server != null) ? server.GetServerUrl() : null;
        }

        public string GetServerSubnet()
        {
            return (server != null) ? server.GetServerSubnet() : null;
        }

        /// <summary>
        /// Получить локальную директорию репозитория
        /// </summary>
        /// <returns>Путь к репозиторию, или NULL если сервер неактивен</returns>
        public string GetServerRepositoryPath()
        {
            return (server != null) ? server.GetRepositoryPath() : null;
        }

        /// <summary>
        /// Получить относительный путь к каталогу файла в репозитории по его полному пути
        /// </summary>
        /// <param name="file">Полный путь к файлу</param>
        /// <returns>Релативный путь к каталогу файла с прямыми слэшами</returns>
        public string GetServerFilePath(String file)
        {
            // Returns the file's directory relative to the repository with forward slashes, e.g.
            // repo\a\b\f.bin gives "/a/b"; a file outside the repository gives an empty string.
            String repository = GetServerRepositoryPath();
            if ((repository != null) && file.StartsWith(repository))
            {
                String relative = file.Substring(repository.Length);
                relative = relative.Substring(0, relative.LastIndexOf("\\"));
                return relative.Replace("\\", "/");
            }
            else return String.Empty;
        }
    }
}
