/*
 * Static debug-logging helpers that all write to one log4net logger. Two pass text or format
 * arguments straight through. The other two build a single multi-line message from a Hashtable's
 * entries or an object's public properties, passing each value through LogProtector.Protect before
 * logging.
 */
using System;
using System.Collections;
using System.Text;

using log4net;
using Fenvevo.Core.Security.Protection;
using System.Reflection;


namespace Fenvevo.Device.Controllers.DevicePACController
{
    internal class Log
    {
        internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        public static void Debug(string message)
        {
            log.Debug(message);
        }
        public static void DebugFormat(string message, params Object[] args)
        {
            log.DebugFormat(message, args);
        }
        public static void DebugHastableInfo(string message, Hashtable info)
        {
            StringBuilder tempsb = new StringBuilder(message);
            foreach (DictionaryEntry d in info)
            {

                // Entries appear in Hashtable enumeration order, which is not insertion order.
                tempsb.AppendLine().AppendFormat("Key: {0}, Value: {1}", d.Key, LogProtector.Protect(d.Value));

            }
            log.Debug(tempsb.ToString());
        }
        public static void DebugObject(string message, object o)
        {
            StringBuilder sb = new StringBuilder(message);
            // A null o throws NullReferenceException here, before anything is logged.
            sb.AppendLine("Debug object: " + o.GetType().ToString());
            sb.Append("Properties:");
            PropertyInfo[] infoProps = o.GetType().GetProperties();

            foreach (PropertyInfo p in infoProps)
            {
                // An indexer property, or a getter that throws, lands in the catch. Only that
                // property is reported as unreadable, and the rest of the message is still built.
                try
                {
                    sb.AppendLine().AppendFormat("Property {0} has value {1}.", p.Name, LogProtector.Protect(p.GetValue(o, null)));
                }
                catch (Exception)
                {

                    sb.AppendLine().AppendFormat("Cannot get value for property {0}", p.Name);
                }

            }
            log.Debug(sb.ToString());
        }
    }
}
