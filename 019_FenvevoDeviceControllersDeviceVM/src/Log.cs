/*
 * Static helpers that write debug messages to the shared "fenvevo.log" log4net logger. Two of them
 * expand a Hashtable, or an object's public properties, into one multi-line message, and every
 * value passes through LogProtector.Protect before it is written.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Text;

using Fenvevo.Core.PrintingSystem.Printables;

using Fenvevo.Core.Security.Protection;

using log4net;

namespace Fenvevo.Device.Controllers.DeviceVMBController
{
	/// <summary>
	/// Thin wrapper over the "fenvevo.log" log4net logger. VMBValue also writes to the logger
	/// field directly.
	/// </summary>
	class Log
	{
		/// <summary>
		/// Internal so that other classes in the assembly, such as VMBValue, can log errors through
		/// it directly.
		/// </summary>
		internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        public static void Debug(string message)
        {
            log.Debug(message);
        }

        public static void DebugFormat(string message, params object[] args)
        {
            log.DebugFormat(message, args);
        }
        
        public static void DebugHastableInfo(string message, Hashtable info)
        {
            StringBuilder logInfo = new StringBuilder(message);
            foreach (DictionaryEntry item in info)
            {
                // Keys are written unchanged; only the values pass through LogProtector.
                logInfo.AppendLine().AppendFormat("Key: {0}, Value: {1}",  item.Key, LogProtector.Protect(item.Value));
            }
            log.Debug(logInfo.ToString());
        }
        
        public static void DebugObject(string message, object o)
        {
            StringBuilder obj = new StringBuilder(message);
            obj.AppendLine("Debug object: " + o.GetType().ToString());
            obj.Append("Properties:");
            foreach (PropertyInfo propInfo in o.GetType().GetProperties())
            {
                // A getter that throws, or an indexed property read here without arguments, is
                // logged as unreadable, so one property cannot stop the whole dump.
                try
                {
                    obj.AppendLine().AppendFormat("Property {0} has value {1}.", propInfo.Name, LogProtector.Protect(propInfo.GetValue(o, null)));
                }
                catch(Exception)
                {
                    obj.AppendLine().AppendFormat("Cannot get value for property {0}", propInfo.Name);
                }
            }
            log.Debug(obj.ToString());
        }
	}
}
