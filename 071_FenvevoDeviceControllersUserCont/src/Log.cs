/*
 * Static debug wrappers over one shared log4net logger, which the user controller's classes call
 * instead of holding a logger of their own.
 */
using log4net;

namespace Fenvevo.Device.Controllers.UserController
{
	/// <summary>The user controller's log (fenvevo.log).</summary>
	internal class Log
	{
		internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		public static void Debug(string message)
		{
			log.Debug(message);
		}

		public static void DebugFormat(string format, params object[] args)
		{
			log.DebugFormat(format, args);
		}
	}
}
