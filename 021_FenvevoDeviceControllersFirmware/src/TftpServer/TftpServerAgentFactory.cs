/*
 * Hands out the TFTP server agent held by TftpServerAgent.Instance and logs each request through a
 * logger that the static constructor creates once, before first use.
 */
using log4net;

namespace Fenvevo.Device.Controllers.FirmwareController.TftpServer
{
    public class TftpServerAgentFactory
    {
        static readonly ILog log;

        static TftpServerAgentFactory()
        {
            log = LogManager.GetLogger("FUPD." + typeof(TftpServer));
            log.Info("Init TFTP Server Agent factory.");
        }

        public static ITftpServerAgent GetTftpServerAgent()
        {
            log.Info("Try to get TFTP server agent.");
            return TftpServerAgent.Instance;
        }
    }
}
