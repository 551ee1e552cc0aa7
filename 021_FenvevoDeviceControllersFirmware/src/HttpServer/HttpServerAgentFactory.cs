/*
 * Hands out HTTP server agents. A static constructor sets up one shared log4net logger, and each
 * GetHttpServerAgent call logs and returns a new HttpServerAgent.
 */
using log4net;

namespace Fenvevo.Device.Controllers.FirmwareController.HttpServer
{
    public class HttpServerAgentFactory
    {
        private static readonly ILog log;
        static HttpServerAgentFactory()
        {
            log = LogManager.GetLogger("FUPD." + typeof(HttpServer));
            log.Info("Init Agent factory.");
        }

        #region public methods

        public static IHttpServerAgent GetHttpServerAgent()
        {
            log.Info("Try  to get server agent.");
            return new HttpServerAgent();
        }


        #endregion
    }
}
