/*
 * Carries out one SNMP request per sendMessage call and returns the values in a fresh ContextData.
 * Each value is keyed by the last number of its OID. Failures are recorded in errObj rather than
 * thrown, and Check turns adaptor results into operator error codes. A get with indexes reads one
 * OID; a get without them walks with GetNext until the replies leave the key's subtree.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// Sends an SnmpMessage through the SNMP adaptor. A get with indexes reads that one instance;
    /// a get without walks the key's OID: a scalar gives its one value, a table column every
    /// row, each with its last OID part as sub index.
    /// A set writes the value to the OID and returns it.
    /// </summary>
    public class SnmpContext : AdaptorContext
    {
        /// <summary>
        /// Caps a walk at 1024 GetNext requests, so an agent that never leaves the subtree cannot
        /// loop forever. A longer column is cut off without an error.
        /// </summary>
        private const int MAX_ROWS = 1024;

        public override ContextData sendMessage(Adaptor adaptor, Target target, AdaptorMessage message)
        {
            SnmpAdaptor snmp = (SnmpAdaptor)adaptor;
            SnmpTarget snmpTarget = (SnmpTarget)target;
            SnmpMessage msg = (SnmpMessage)message;
            // Resetting both fields keeps values and errors from the previous message out of this
            // result.
            cxData = new ContextData();
            errObj = null;
            // Trimming the leading dot lets the prefix test in the walk match OIDs the agent
            // returns without one.
            string oid = msg.Oid.TrimStart('.');
            if (msg.getType() == AdaptorMessage.SET)
            {
                SnmpValue value = msg.toSnmpValue();
                if (value == null)
                {
                    // A value that cannot be converted is rejected before anything is sent.
                    errObj = new ErrorObject(Operator_Fields.OP_INVALID_PARAMETER);
                    return cxData;
                }
                SnmpData data = snmp.SendSet(snmpTarget, oid, value);
                if (Check(data))
                {
                    // The result holds the value that was sent, not one read back from the device.
                    cxData.add(msg.Value, LastPart(oid));
                }
                return cxData;
            }
            if (msg.IndexArray.Length > 0)
            {
                SnmpData data = snmp.SendGet(snmpTarget, oid);
                if (Check(data) && data.Count > 0 && IsValue(data.ToValue(0)))
                {
                    cxData.add(ToObject(data.ToValue(0)), LastPart(oid));
                }
                else if (errObj == null)
                {
                    errObj = new ErrorObject(OperatorImpl.SNMP_NO_SUCH_NAME);
                }
                return cxData;
            }
            string next = oid;
            for (int row = 0; row < MAX_ROWS; row++)
            {
                SnmpData data = snmp.SendGetNext(snmpTarget, next);
                if (!Check(data) || data.Count == 0 || !IsValue(data.ToValue(0)))
                {
                    break;
                }
                string got = data.GetOid(0).TrimStart('.');
                // The appended dot stops a walk of "1.3.6.1.2.1.2.2.1.6" from taking
                // "1.3.6.1.2.1.2.2.1.60.1". A reply equal to the OID just asked for ends the walk
                // instead of repeating it.
                if (got == null || !got.StartsWith(oid + ".") || got == next)
                {
                    break;
                }
                // Walking the scalar "1.3.6.1.2.1.1.3" yields "1.3.6.1.2.1.1.3.0", stored with sub
                // index 0; a table row ending ".3" gets 3.
                cxData.add(ToObject(data.ToValue(0)), LastPart(got));
                next = got;
            }
            // If a walk stops on an error after collecting rows, those rows are returned along
            // with the error Check set.
            if (errObj == null && cxData.Count == 0)
            {
                errObj = new ErrorObject(OperatorImpl.SNMP_NO_SUCH_NAME);
            }
            return cxData;
        }

        private bool Check(SnmpData data)
        {
            if (data == null || data.OpStatus != SnmpWrapper.OperationStatus.Success)
            {
                errObj = new ErrorObject(Operator_Fields.OP_TIMEOUT);
                return false;
            }
            if (data.ErrorStatus != 0)
            {
                int[] codes = { OperatorImpl.SNMP_TOO_BIG, OperatorImpl.SNMP_NO_SUCH_NAME, OperatorImpl.SNMP_BAD_VALUE, OperatorImpl.SNMP_READ_ONLY };
                // SNMP error-status values 1 to 4 map to too-big, no-such-name, bad-value and
                // read-only, and anything above 4 maps to gen-err.
                errObj = new ErrorObject(data.ErrorStatus <= codes.Length ? codes[data.ErrorStatus - 1] : OperatorImpl.SNMP_GEN_ERR);
                return false;
            }
            return true;
        }

        private static bool IsValue(SnmpValue value)
        {
            // These three types are the SNMPv2 exception markers for a missing object, a missing
            // instance and the end of the MIB view.
            return value != null && value.Type != SnmpWrapper.ASN_TYPE_NOSUCHOBJECT
                && value.Type != SnmpWrapper.ASN_TYPE_NOSUCHINSTANCE && value.Type != SnmpWrapper.ASN_TYPE_ENDOFMIBVIEW;
        }

        private static object ToObject(SnmpValue value)
        {
            if (value.Type == SnmpWrapper.ASN_TYPE_OCTET_STRING)
            {
                // A missing octet value becomes an empty array, so readers such as MacAddressOp
                // see length 0 instead of null.
                return value.Octet ?? new byte[0];
            }
            if (value.Type == SnmpWrapper.ASN_TYPE_OID || value.Type == SnmpWrapper.ASN_TYPE_IPADDRESS)
            {
                return value.ToString();
            }
            return (int)value.Num;
        }

        private static int LastPart(string oid)
        {
            // Takes the digits after the last dot: "1.3.6.1.2.1.1.3.0" gives 0. An OID with no dot
            // is parsed whole.
            return int.Parse(oid.Substring(oid.LastIndexOf('.') + 1));
        }
    }
}
