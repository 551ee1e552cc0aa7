using System;
using System.Collections;
using System.Reflection;
using System.Text;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Core.Adaptors
{
    /// <summary>
    /// A request to an adaptor: a key (for SNMP, the OID), up to five index parts, a type (GET, SET)
    /// and a value. create() picks the adaptor's own message class by the adaptor's name.
    /// </summary>
    public abstract class AdaptorMessage
    {
        public const sbyte GET = 1;
        public const sbyte SET = 2;
        public const sbyte INTERACTIVE = 3;
        public const sbyte MAX_INDEX_LENGTH = 5;
        public const int MSG_NO_ERROR = 0;
        public const int MSG_INVALID_PARAMETER = 33833024;

        internal const string CONTROLLER_PACKAGE_NAME = "Fenvevo.Device.Controllers.DeviceController";

        protected string key = null;
        protected int[] indexArray = new int[MAX_INDEX_LENGTH];
        protected int indexCount = 0;
        protected object value_Renamed = null;
        protected sbyte type;
        protected bool isValid_Renamed_Field = false;

        public virtual bool isValid() { return isValid_Renamed_Field; }

        public virtual object Value
        {
            get { return value_Renamed; }
            set { value_Renamed = value; }
        }

        public virtual int[] IndexArray
        {
            get
            {
                int[] array = new int[indexCount];
                Array.Copy(indexArray, array, indexCount);
                return array;
            }
        }

        public virtual string Key
        {
            set { key = value; }
        }

        /// <summary>
        /// The message class named after the adaptor, e.g. "Snmp" gives
        /// Fenvevo.Device.Controllers.DeviceController.SnmpMessage; null when there is none.
        /// </summary>
        public static AdaptorMessage create(Adaptor adaptor)
        {
            return AdaptorContext.CreateByName(adaptor, "Message") as AdaptorMessage;
        }

        public virtual int addIndex(int index)
        {
            if (indexCount >= MAX_INDEX_LENGTH)
                return MSG_INVALID_PARAMETER;
            indexArray[indexCount++] = index;
            return MSG_NO_ERROR;
        }

        public virtual int setParameter(Hashtable param) { return MSG_NO_ERROR; }

        public virtual sbyte getType() { return type; }

        public virtual void setType(sbyte type) { this.type = type; }

        protected AdaptorMessage() { }
    }

    /// <summary>
    /// Sends adaptor messages and keeps what came back (cxData) and the error (errObj). create()
    /// picks the adaptor's own context class by name (e.g. TcpContext); the base class itself
    /// serves SNMP: the message gives the OID (Oid), the type (getType(): GET or SET) and, for a
    /// SET, the value (toSnmpValue()).
    /// </summary>
    public class AdaptorContext
    {
        // The operators' result codes (Operator_Fields); an SNMP error status e gives 0x2030000 + e.
        public const int OP_NO_ERROR = 0;
        public const int OP_TIMEOUT = 16912392;
        public const int OP_INVALID_PARAMETER = 33701893;
        public const int SNMP_ERROR_BASE = 0x2030000;
        public const int SNMP_BAD_VALUE = 0x2034003;

        protected ContextData cxData = null;
        protected ErrorObject errObj = new ErrorObject(OP_NO_ERROR);

        public ContextData CXData { get { return cxData; } }

        public ErrorObject getError() { return errObj; }

        public static AdaptorContext create(Adaptor adaptor)
        {
            if (adaptor == null)
                return null;
            return CreateByName(adaptor, "Context") as AdaptorContext ?? new AdaptorContext();
        }

        internal static object CreateByName(Adaptor adaptor, string suffix)
        {
            if (adaptor == null)
                return null;
            string name = AdaptorMessage.CONTROLLER_PACKAGE_NAME + "." + adaptor.AdaptorName + suffix;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = asm.GetType(name, false);
                if (t != null && !t.IsAbstract)
                {
                    try { return Activator.CreateInstance(t); }
                    catch (Exception) { return null; }
                }
            }
            return null;
        }

        public virtual ContextData sendMessage(Adaptor adaptor, Target target, object message)
        {
            // A context class of the adaptor that takes its own message type handles the message.
            MethodInfo own = GetType().GetMethod("sendMessage", new Type[] { typeof(Adaptor), typeof(Target), message != null ? message.GetType() : typeof(object) });
            if (own != null && own.DeclaringType != typeof(AdaptorContext))
                return (ContextData)own.Invoke(this, new object[] { adaptor, target, message });

            ISnmpAdaptor snmp = adaptor as ISnmpAdaptor;
            SnmpTarget snmpTarget = target as SnmpTarget;
            if (snmp == null || snmpTarget == null || message == null)
            {
                errObj = new ErrorObject(OP_INVALID_PARAMETER);
                return cxData;
            }
            Type mt = message.GetType();
            string oid = Convert.ToString(mt.GetProperty("Oid").GetValue(message, null));
            sbyte type = (sbyte)mt.GetMethod("getType", Type.EmptyTypes).Invoke(message, null);
            SnmpData data;
            if (type == AdaptorMessage.SET)
            {
                MethodInfo conv = mt.GetMethod("toSnmpValue", Type.EmptyTypes);
                SnmpValue value = conv != null ? (SnmpValue)conv.Invoke(message, null) : null;
                if (value == null)
                {
                    errObj = new ErrorObject(OP_INVALID_PARAMETER);
                    return cxData;
                }
                data = snmp.SendSet(snmpTarget, oid, value);
            }
            else
            {
                data = snmp.SendGet(snmpTarget, oid);
                // An OID without its instance names a table column: its rows are read instead.
                if (data.OpStatus == SnmpWrapper.OperationStatus.Success && (data.ErrorStatus == SnmpWrapper.ERR_NOSUCHNAME
                    || (data.ErrorStatus == SnmpData.NoError && data.Count == 1 && data.ToValue(0).IsEndOfView)))
                    data = Walk(snmp, snmpTarget, oid);
            }
            return Keep(data, oid);
        }

        private static SnmpData Walk(ISnmpAdaptor snmp, SnmpTarget target, string column)
        {
            string prefix = column.Trim('.') + ".";
            SnmpData rows = new SnmpData(SnmpWrapper.OperationStatus.Success);
            for (string at = column; ;)
            {
                SnmpData next = snmp.SendGetNext(target, at);
                if (next.OpStatus != SnmpWrapper.OperationStatus.Success)
                    return next;
                if (next.ErrorStatus != SnmpData.NoError || next.Count == 0 || !next.GetOid(0).StartsWith(prefix) || next.ToValue(0).IsEndOfView)
                    break;
                at = next.GetOid(0);
                rows.Add(at, next.ToValue(0));
            }
            if (rows.Count == 0)
                rows.ErrorStatus = SnmpWrapper.ERR_NOSUCHNAME;
            return rows;
        }

        private ContextData Keep(SnmpData data, string oid)
        {
            if (data.OpStatus != SnmpWrapper.OperationStatus.Success)
            {
                errObj = new ErrorObject(OP_TIMEOUT);
                return cxData;
            }
            if (data.ErrorStatus != SnmpData.NoError)
            {
                errObj = new ErrorObject(data.ErrorStatus == 3 ? SNMP_BAD_VALUE : SNMP_ERROR_BASE + data.ErrorStatus);
                return cxData;
            }
            ContextData cx = new ContextData();
            for (int i = 0; i < data.Count; i++)
            {
                SnmpValue v = data.ToValue(i);
                if (v.IsEndOfView)
                {
                    errObj = new ErrorObject(SNMP_ERROR_BASE + SnmpWrapper.ERR_NOSUCHNAME);
                    return cxData;
                }
                string got = data.GetOid(i), asked = oid.Trim('.');
                object sub = got.StartsWith(asked + ".") ? (object)got.Substring(asked.Length + 1) : i;
                int n;
                if (sub is string && int.TryParse((string)sub, out n))
                    sub = n;
                if (v.Type == SnmpWrapper.ASN_TYPE_OCTET_STRING)
                    cx.add((sbyte[])(Array)(v.Octet ?? new byte[0]), sub);
                else if (v.Type == SnmpWrapper.ASN_TYPE_OID || v.Type == SnmpWrapper.ASN_TYPE_IPADDRESS)
                    cx.add(v.ToString(), sub);
                else
                    cx.add((int)v.Num, sub);
            }
            cxData = cx;
            errObj = new ErrorObject(OP_NO_ERROR);
            return cxData;
        }
    }
}
