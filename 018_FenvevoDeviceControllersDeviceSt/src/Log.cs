using System;
using System.Text;

using log4net;
using Fenvevo.Core.Security.Protection;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController
{
    /// <summary>
    /// Logger. 
    /// </summary>
    internal class Log
    {
        /// <summary>
        /// Logger to use in project.
        /// </summary>
        internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        
        /// <summary>
        /// Log with DEBUG level.
        /// </summary>
        /// <param name="message">message</param>
        public static void Debug(string message)
        {
            log.Debug(message);
        }
        
        /// <summary>
        /// Log with DEBUG level with format.
        /// </summary>
        /// <param name="message">message format</param>
        /// <param name="args">parameters for format</param>
        public static void DebugFormat(string message, params object[] args)
        {
            log.DebugFormat(message, args);
        }
        
        /// <summary>
        /// Log Hastable.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="info"></param>
        public static void DebugHastableInfo(string message, System.Collections.Hashtable info)
        {
            StringBuilder sb = new StringBuilder(message);
            foreach (System.Collections.DictionaryEntry de in info)
            {
                sb.AppendLine().AppendFormat("Key: {0}, Value: {1}", de.Key, LogProtector.Protect(de.Value));
            }
            log.Debug(sb.ToString());
        }
        
        /// <summary>
        /// Log object. 
        /// </summary>
        /// <param name="message"></param>
        /// <param name="o"></param>
        public static void DebugObject(string message, object o)
        {
            StringBuilder sb = new StringBuilder(message);
            sb.AppendLine("Debug object: " + o.GetType().ToString());
            sb.Append("Properties:");
            System.Reflection.PropertyInfo[] pis = o.GetType().GetProperties();
            foreach(System.Reflection.PropertyInfo p in pis)
            {
                // A property whose getter throws is logged as unreadable, so one bad property does
                // not stop the dump.
                try
                {
                    sb.AppendLine().AppendFormat("Property {0} has value {1}.", p.Name, LogProtector.Protect(p.GetValue(o, null)));


                } catch (Exception)
                {
                    sb.AppendLine().AppendFormat("Cannot get value for property {0}", p.Name);
                }
            }
            log.Debug(sb.ToString());
        }
    }
}
