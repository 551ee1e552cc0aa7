using System;
using System.Collections;

namespace Fenvevo.Core.Adaptors
{
    /// <summary>
    /// Base of every device transport (SNMP, TCP, FTP). AdaptorName ("Snmp", "Tcp", "Ftp") names the
    /// message and context classes that go with the adaptor.
    /// </summary>
    public abstract class Adaptor
    {
        public const string SNMP = "Snmp";
        public const string TCP = "Tcp";
        public const string FTP = "Ftp";

        public abstract string AdaptorName { get; }
    }

    /// <summary>
    /// Where a request goes: the device address and the settings of the adaptor's protocol.
    /// </summary>
    public class Target
    {
        protected Hashtable attributes = new Hashtable();

        public Target() { }

        public Target(Hashtable attributes)
        {
            if (attributes != null)
                this.attributes = (Hashtable)attributes.Clone();
        }

        public virtual string Address
        {
            get { return attributes["address"] as string ?? Convert.ToString(attributes["address"]); }
            set { attributes["address"] = value; }
        }

        public virtual Hashtable ToHashtable()
        {
            return (Hashtable)attributes.Clone();
        }

        internal static T Get<T>(Hashtable h, string key, T def)
        {
            if (h == null || h[key] == null)
                return def;
            object v = h[key];
            try
            {
                if (typeof(T).IsEnum)
                    return (T)Enum.ToObject(typeof(T), v is string ? Enum.Parse(typeof(T), (string)v, true) : Convert.ToInt32(v));
                return (T)Convert.ChangeType(v, typeof(T));
            }
            catch (Exception)
            {
                return def;
            }
        }
    }

    /// <summary>
    /// Message types of the adaptor messages.
    /// </summary>
    public class AdaptorMessageTypeDef
    {
        public const sbyte MGS_READ = 1;
        public const sbyte MSG_WRITE = 2;
        public const sbyte MSG_WRITEREAD = 3;
    }

    public class AdaptorMessageType
    {
        public const sbyte SERVICE_OPERATION_GET = 1;
        public const sbyte SERVICE_OPERATION_SET = 2;
    }

    public class AdaptorRequestType
    {
        public const sbyte GET = 1;
        public const sbyte SET = 2;
        public const sbyte READ_MULTI_INSTANCE = 4;
    }
}
