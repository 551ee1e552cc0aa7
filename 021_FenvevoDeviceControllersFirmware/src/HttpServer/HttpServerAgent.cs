/*
 * Shares one HttpServer per agent: the first StartServer creates it and runs it on its own thread.
 * Later starts only raise the counter, and any parameters they pass are ignored while a server
 * exists. StopServer shuts it down once the counter is back to zero. The query methods return
 * false or null while no server exists.
 */
using System;
using System.Threading;
using System.Net;

namespace Fenvevo.Device.Controllers.FirmwareController.HttpServer
{
    class HttpServerAgent : IHttpServerAgent
    {
        public void StartServer(IPAddress target)
        {
			startCounter++;
            if (server == null)
            {
                HttpServerBindingParams bindingParams = new HttpServerBindingParams();

                server = new HttpServer(bindingParams);
                server.Init(target);
                Thread serverThread = new Thread(server.Run);
                serverThread.Start();
            }
        }

		public void StartServer(HttpServerBindingParams parameters, IPAddress target)
        {
			startCounter++;
            if (server == null)
            {
                server = new HttpServer(parameters);
                server.Init(target);
                Thread serverThread = new Thread(server.Run);
                serverThread.Start();
            }
        }

        public void StopServer()
        {
			if(startCounter > 0)
				startCounter--;

			if (startCounter == 0)
			{
				if (server != null)
					server.Shutdown();

				server = null;
			}
        }

        public bool PingServer()
        {
			return server != null ? server.Ping() : false;
        }

		public string GetServerUrl()
		{
			return server != null ? server.GetServerUrl() : null;
		}

		public string GetServerRepositoryPath()
		{
			return server != null ? server.GetRepositoryPath () : null;
		}

		/// <summary>
		/// Returns the file's directory below the repository root with '/' separators, e.g. root
		/// 'C:\repo' and file 'C:\repo\fw\a.bin' give '/fw'; files outside the root give an empty
		/// string.
		/// </summary>
		public string GetServerFilePath(string file)
		{
			string path = GetServerRepositoryPath ();
			// Both paths in one form: the full names of files carry '/' where the system has it.
			file = file.Replace ('/', '\\');
			path = path != null ? path.Replace ('/', '\\') : null;
			if (path != null && file.StartsWith (path)) {
				var targetPath = file.Substring (path.Length);
				targetPath = targetPath.Substring (0, targetPath.LastIndexOf("\\"));
				return targetPath.Replace ("\\", "/");
			} else
				return string.Empty;
		}

        private HttpServer server = null;

		private int startCounter = 0;
    }
}
