using log4net;

namespace Fenvevo.Core.Common.Logging
{
    /// <summary>Logging of a whole object (see ObjectDumper) after a message.</summary>
    public static class LogExtensions
    {
        public static void InfoObject(this ILog log, string message, object value)
        {
            if (log.IsInfoEnabled)
            {
                log.Info(message + " " + ObjectDumper.Dump(value));
            }
        }
    }
}
