using System;
using System.Collections;
using System.Text;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Sends an AdaptorMessage through an Adaptor to a Target and keeps the answer (ContextData)
    /// and the error of the last send. The context class is found by the adaptor's name:
    /// "Snmp" gives SnmpContext, "Tcp" gives TcpContext.
    /// </summary>
    public class AdaptorContext
    {
        private const string CONTEXT = "Context";

        protected ContextData cxData = new ContextData();
        protected ErrorObject errObj = null;

        public static AdaptorContext create(Adaptor adaptor)
        {
            if (adaptor == null)
            {
                return null;
            }
            Type cls = Type.GetType(typeof(AdaptorContext).Namespace + "." + adaptor.AdaptorName + CONTEXT);
            if (cls == null)
            {
                return null;
            }
            return (AdaptorContext)Activator.CreateInstance(cls);
        }

        public virtual ContextData sendMessage(Adaptor adaptor, Target target, AdaptorMessage message)
        {
            errObj = new ErrorObject(Operator_Fields.OP_NOT_SUPPORTED);
            return cxData;
        }

        /// <summary>The values of the last message sent (null before the first).</summary>
        public ContextData CXData
        {
            get { return cxData; }
        }

        public virtual ErrorObject getError()
        {
            return errObj ?? new ErrorObject(Operator_Fields.OP_NO_ERROR);
        }
    }

    /// <summary>
    /// The values a device returned for one message, in order, each with the last part of its
    /// OID (its sub index).
    /// </summary>
    public class ContextData
    {
        private readonly ArrayList values = new ArrayList();
        private readonly ArrayList subs = new ArrayList();

        public int Count
        {
            get { return values.Count; }
        }

        public void add(object value, int sub)
        {
            values.Add(value);
            subs.Add(sub);
        }

        public void addString(string value)
        {
            add(value, values.Count);
        }

        public ArrayList SubList
        {
            get { return new ArrayList(subs); }
        }

        public ArrayList IntegerList
        {
            get
            {
                ArrayList list = new ArrayList();
                for (int i = 0; i < values.Count; i++)
                {
                    list.Add(getIntegerAt(i));
                }
                return list;
            }
        }

        public ArrayList StringList
        {
            get
            {
                ArrayList list = new ArrayList();
                for (int i = 0; i < values.Count; i++)
                {
                    list.Add(getStringAt(i));
                }
                return list;
            }
        }

        public IEnumerator elements()
        {
            return values.GetEnumerator();
        }

        public object getSubAt(int i)
        {
            return subs[i];
        }

        public int getIntegerAt(int i)
        {
            object v = values[i];
            if (v is byte[] || v is string)
            {
                return Convert.ToInt32(getStringAt(i).Trim('\0', ' '));
            }
            return Convert.ToInt32(v);
        }

        public int getIntAt(int i)
        {
            return getIntegerAt(i);
        }

        public string getStringAt(int i)
        {
            object v = values[i];
            byte[] bytes = v as byte[];
            return bytes != null ? Encoding.UTF8.GetString(bytes) : Convert.ToString(v);
        }

        /// <summary>1 when the device returned numbers, 2 when it returned strings or octets.</summary>
        public int Type
        {
            get { return values.Count > 0 && (values[0] is byte[] || values[0] is string) ? 2 : 1; }
        }

        /// <summary>The whole reply as one string.</summary>
        public string getString()
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < values.Count; i++)
            {
                text.Append(getStringAt(i));
            }
            return text.ToString();
        }

        /// <summary>The bytes of the value an enumerator from elements() stands on.</summary>
        public sbyte[] getBytes(IEnumerator element)
        {
            object v = element.Current;
            byte[] bytes = v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v));
            return (sbyte[])(Array)bytes;
        }

        public sbyte[] getBytesAt(int i)
        {
            object v = values[i];
            byte[] bytes = v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v));
            return (sbyte[])(Array)bytes;
        }
    }

    /// <summary>
    /// An operator or adaptor error. The code holds the severity (bits 24-31; 1 = fatal), the
    /// location (bits 16-23), the type (bits 12-15: 1 timeout, 2 not supported, 4 invalid
    /// parameter, 8 authentication) and the value (bits 0-11); 0 is no error.
    /// </summary>
    public class ErrorObject
    {
        private readonly int code;

        public ErrorObject(int code)
        {
            this.code = code;
        }

        public int Code
        {
            get { return code; }
        }

        public bool Error
        {
            get { return code != Operator_Fields.OP_NO_ERROR; }
        }

        public int Severity
        {
            get { return (code >> 24) & 0xFF; }
        }

        public int Location
        {
            get { return (code >> 16) & 0xFF; }
        }

        public int getType()
        {
            return (code >> 12) & 0xF;
        }

        /// <summary>The device's own error value (bits 0-11; for SNMP the error status, 2 noSuchName).</summary>
        public int Value
        {
            get { return code & 0xFFF; }
        }

        public override string ToString()
        {
            return string.Format("0x{0:X8}", code);
        }
    }
}
