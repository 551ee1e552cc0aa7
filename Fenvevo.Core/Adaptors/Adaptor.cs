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

    /// <summary>
    /// The outcome of one adaptor message: Error tells whether it failed, Code says why.
    /// </summary>
    public class ErrorObject
    {
        public const int SEVERITY_ERROR = 1;

        private readonly int code;

        public ErrorObject(int code)
        {
            this.code = code;
        }

        public int Code { get { return code; } }

        /// <summary>True unless the code is 0 (no error).</summary>
        public bool Error { get { return code != 0; } }

        public string Location { get; set; }

        public int Severity { get { return code != 0 ? SEVERITY_ERROR : 0; } }

        /// <summary>1 for an error, 0 for none.</summary>
        public int getType()
        {
            return Severity;
        }

        public override string ToString()
        {
            return "ErrorObject(" + code + ")";
        }
    }

    /// <summary>
    /// The values one adaptor message brought back: for each returned value its index suffix
    /// (SubList), and its value as integer (IntegerList), string (StringList) or bytes.
    /// </summary>
    public class ContextData
    {
        private readonly ArrayList values = new ArrayList();
        private readonly ArrayList subList = new ArrayList();

        public int Count { get { return values.Count; } }

        public ArrayList SubList { get { return subList; } }

        public ArrayList IntegerList
        {
            get
            {
                ArrayList list = new ArrayList();
                for (int i = 0; i < values.Count; i++)
                    list.Add(getIntegerAt(i));
                return list;
            }
        }

        public ArrayList StringList
        {
            get
            {
                ArrayList list = new ArrayList();
                for (int i = 0; i < values.Count; i++)
                    list.Add(getStringAt(i));
                return list;
            }
        }

        public void add(object value, object sub)
        {
            values.Add(value);
            subList.Add(sub);
        }

        public void addString(string value) { add(value, values.Count); }

        public void addInteger(int value) { add(value, values.Count); }

        public void addBytes(sbyte[] value) { add(value, values.Count); }

        public object getSubAt(int index) { return subList[index]; }

        public object getAt(int index) { return values[index]; }

        public int getIntegerAt(int index)
        {
            object v = values[index];
            if (v is sbyte[])
            {
                sbyte[] b = (sbyte[])v;
                int r = 0;
                foreach (sbyte x in b) r = (r << 8) | (byte)x;
                return r;
            }
            return Convert.ToInt32(v);
        }

        public int getIntAt(int index) { return getIntegerAt(index); }

        public string getStringAt(int index)
        {
            object v = values[index];
            if (v is sbyte[])
                return System.Text.Encoding.UTF8.GetString((byte[])(Array)v);
            return Convert.ToString(v);
        }

        public sbyte[] getBytesAt(int index)
        {
            object v = values[index];
            if (v is sbyte[]) return (sbyte[])v;
            if (v is byte[]) return (sbyte[])(Array)v;
            return (sbyte[])(Array)System.Text.Encoding.UTF8.GetBytes(Convert.ToString(v));
        }
    }
}
