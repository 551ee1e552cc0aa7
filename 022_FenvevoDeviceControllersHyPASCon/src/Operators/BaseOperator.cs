/*
 * Base for operators that read and write printer values over SNMP through the adaptor from
 * AdaptorFactory. Callers pass symbolic keys; each method resolves the key through mibDictionary
 * to an OID, optionally appends a row index, sends a GET, GETNEXT or SET to Target, and turns the
 * reply into a bool, string or int. Target must be assigned before any call and must be an
 * SnmpTarget, because every send casts it. Every method except the single-key string get turns a
 * timeout status into HyPASControllerException; other failures come back as false, empty results
 * or -1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Device.Controllers.HyPASController.Exceptions;

namespace Fenvevo.Device.Controllers.HyPASController.Operators
{
    public class BaseOperator
    {
        #region Constants

        /// <summary>
        /// These are keys into mibDictionary, not OIDs; each must exist there or the lookup throws
        /// KeyNotFoundException when a message is sent.
        /// </summary>
        protected const string PRINTER_DETECTED_ERROR_STATE = "hrPrinterDetectedErrorState";
        protected const string PRINTER_STATUS = "hrPrinterStatus";
        protected const string DEVICE_STATUS = "hrDeviceStatus";
        protected const string USER_LIST_SECURITY_LOCK = "kmUserListSecurtyLock";

        #region KMnativeApplicationTable
        protected const string OID_APPLICATION_ID = "KmApplicationID";
        protected const string OID_APPLICATION_NAME = "KmApplicationName";
        protected const string OID_APPLICATION_VERSION = "KmApplicationVersion";
        protected const string OID_APPLICATION_STATE = "KmApplicationState";
        #endregion

        #endregion

        #region Variables

        /// <summary>
        /// Shared by all sends of this operator; the timeout-raising set overload changes its
        /// Timeout for the length of one call.
        /// </summary>
        protected Target target;

        /// <summary>
        /// Maps symbolic keys to dotted OID strings; the constructor keeps the reference it is
        /// given.
        /// </summary>
        protected Dictionary<string, string> mibDictionary;

        #endregion

        #region Ctors

        protected BaseOperator(Dictionary<string, string> mibDictionary)
        {
            this.mibDictionary = mibDictionary;
        }

        #endregion

        #region Public properties

        public Target Target
        {
            get { return target; }
            set { target = value; }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Rejects a null or empty key with ArgumentException; a key absent from the map makes the
        /// indexer throw KeyNotFoundException.
        /// </summary>
        private string GetOid(string key)
        {
            if (key == null || key.Equals(string.Empty))
            {
                throw new ArgumentException("key");
            }

            return mibDictionary[key];
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Sends one octet-string SET to the key's OID and returns true only when the agent's error
        /// status is no-error; a timeout throws instead of returning false.
        /// </summary>
        protected bool SendSetMessage(string key, byte[] message)
        {
            SnmpValue value = new SnmpValue();

            value.Type = SnmpWrapper.ASN_TYPE_OCTET_STRING;
            value.SetValue(message);


            string oid = GetOid(key);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, value);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            return snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR;
        }
        /// <summary>
        /// Like the plain byte overload, but makes the target wait at least minTimeout for this
        /// call. With Timeout 5000 and minTimeout 30000 the SET runs at 30000; with Timeout 40000
        /// it stays at 40000.
        /// </summary>
        protected bool SendSetMessage(int minTimeout, string key, byte[] message)
        {
            SnmpValue value = new SnmpValue();

            value.Type = SnmpWrapper.ASN_TYPE_OCTET_STRING;

            value.SetValue(message);


            string oid = GetOid(key);

            // Saved so the finally block restores it whether the SET returns or throws; without
            // that, the raised value would stay on the shared target.
            int orgTimeout = ((SnmpTarget)target).Timeout;

            ((SnmpTarget)target).Timeout = ((SnmpTarget)target).Timeout < minTimeout ? minTimeout : ((SnmpTarget)target).Timeout; 

            try
            {

                SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, value);


                if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
                {
                    throw new HyPASControllerException("exc_timeout");
                }

                return snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR;
            }
            finally
            {
                ((SnmpTarget)target).Timeout = orgTimeout; 
            }
        }

        /// <summary>
        /// The row index is appended to the column OID, so OID 1.2.3 with index 4 becomes 1.2.3.4.
        /// </summary>
        protected bool SendSetMessage(string key, byte[] message, int index)
        {
            SnmpValue value = new SnmpValue();

            value.Type = SnmpWrapper.ASN_TYPE_OCTET_STRING;

            value.SetValue(message);

            string oid = GetOid(key);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, string.Concat(oid, ".", index), value);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            return snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR;
        }

        /// <summary>
        /// String counterpart of the byte overload, using the key's OID without an index; an empty
        /// string is passed through as is, unlike the indexed string overload.
        /// </summary>
        protected bool SendSetMessage(string key, string message)
        {
            SnmpValue value = new SnmpValue();

            value.Type = SnmpWrapper.ASN_TYPE_OCTET_STRING;

            value.SetValue(message);

            string oid = GetOid(key);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, value);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            return snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR;
        }

        protected bool SendSetMessage(string key, string message, int index)
        {
            SnmpValue value = new SnmpValue();

            value.Type = SnmpWrapper.ASN_TYPE_OCTET_STRING;
            // An empty string is sent as a single NUL character; the indexed get overloads map a
            // read-back "\0" to an empty string, so the two round-trip.
            if (string.Empty.Equals(message)) message = "\0";
            value.SetValue(message);

            string oid = GetOid(key);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, string.Concat(oid, ".", index), value);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            return snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR;
        }

        /// <summary>
        /// Integer SETs use the ASN integer type so the agent receives a number rather than text.
        /// </summary>
        protected bool SendSetMessage(string key, int message)
        {
            SnmpValue value = new SnmpValue();

            value.Type = SnmpWrapper.ASN_TYPE_INTEGER;

            value.SetValue(message);

            string oid = GetOid(key);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, value);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            return snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR;
        }

        /// <summary>
        /// Indexed integer SET; the OID is built the same way as in the indexed octet overloads.
        /// </summary>
        protected bool SendSetMessage(string key, int message, int index)
        {
            SnmpValue value = new SnmpValue();

            value.Type = SnmpWrapper.ASN_TYPE_INTEGER;

            value.SetValue(message);

            string oid = GetOid(key);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, String.Concat(oid, ".", index), value);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            return snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR;
        }

        /// <summary>
        /// Reads one value and decodes its octets as UTF-8. OpStatus is not checked here, so a
        /// timeout is not turned into an exception; the result depends only on ErrorStatus, and any
        /// reply that is not no-error, or lacks a value or octets, yields an empty string.
        /// </summary>
        protected string SendGetMessage(string key)
        {
            string returnValue = string.Empty;

            UTF8Encoding utf8 = new UTF8Encoding();

            string oid = GetOid(key);

            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    byte[] message = value.Octet;
                    if (message != null)
                    {
                        returnValue = utf8.GetString(message);
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Indexed string read; unlike the unindexed overload it throws on timeout, and a lone NUL
        /// from the agent comes back as an empty string.
        /// </summary>
        protected string SendGetMessage(string key, int index)
        {
            string returnValue = string.Empty;

            UTF8Encoding utf8 = new UTF8Encoding();

            string oid = string.Concat(GetOid(key), ".", index);

            // sending..
            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            if (snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    byte[] message = value.Octet;
                    if (message != null)
                    {
                        returnValue = utf8.GetString(message);

                        if (returnValue.Equals("\0"))
                            returnValue = string.Empty;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Reads several columns of the same row in one GET, e.g. keys [name, state] with index 3
        /// request name.3 and state.3. Integer values come back as decimal text, others as UTF-8
        /// with a lone NUL mapped to empty.
        /// </summary>
        protected string[] SendGetMessage(List<string> keys, int index)
        {
            List<string> returnList = new List<string>();

            List<string> oids = new List<string>();
            foreach(string key in keys) oids.Add(string.Concat(GetOid(key), ".", index));

            // sending..
            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oids.ToArray());

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            if (snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR)
            {
                UTF8Encoding utf8 = new UTF8Encoding();

                // Replies are read by position, matching the order of keys; a null value or null
                // octets adds nothing, so the array can be shorter than keys. An error status
                // returns an empty array.
                for (int i = 0; i < keys.Count; i++)
                {
                    SnmpValue value = snmpData.ToValue(i);

                    if (value != null)
                    {
                        if (value.Type == SnmpWrapper.ASN_TYPE_INTEGER)
                        {
                            returnList.Add(value.Num.ToString());
                        }
                        else
                        {
                            byte[] message = value.Octet;
                            if (message != null)
                            {
                                string text = utf8.GetString(message);

                                if (text.Equals("\0"))
                                    text = string.Empty;

                                returnList.Add(text);
                            }
                        }
                    }
                }
            }

            return returnList.ToArray();
        }

        /// <summary>
        /// Looks the key up directly in mibDictionary, skipping GetOid's empty-key check, and
        /// returns the value's Num cast to int; -1 comes back when the error status is not no-error
        /// or no value is present.
        /// </summary>
        protected int SendGetIntMessage(string key)
        {
            int returnValue = -1;
            string key2 = mibDictionary[key];

            // sending..
            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, key2);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }
            
            if (snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    returnValue = (int)value.Num;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// GETNEXT returns the value of the first OID after the given one, so a column OID yields
        /// its first row's value without knowing the index; results follow the same -1 rules as
        /// SendGetIntMessage.
        /// </summary>
        protected int SendGetNextIntMessage(string key)
        {
            int returnValue = -1;
            string key2 = mibDictionary[key];

            // sending..
            SnmpData snmpData = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, key2);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            if (snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    returnValue = (int)value.Num;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Like SendGetNextIntMessage, but an octet-string reply is decoded as an integer from its
        /// leading bytes.
        /// </summary>
        protected int SendGetNextIntMessageHEX(string key)
        {
            int returnValue = -1;
            string key2 = mibDictionary[key];

            // sending..
            SnmpData snmpData = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, key2);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            if (snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    if (value.Type == SnmpWrapper.ASN_TYPE_OCTET_STRING)
                    {
                        // Four or more bytes: the first four go through BitConverter in host byte
                        // order, so 01 00 00 00 gives 1 on a little-endian host and later bytes
                        // are ignored. Two or three bytes: the first two form an Int16,
                        // sign-extended, so FF FF gives -1. One byte gives its unsigned value;
                        // zero bytes leave -1.
                        byte[] buffer = value.Octet;
                        if (buffer.Length >= 4)
                        {
                            byte[] buf = new byte[4];
                            buf[0] = buffer[0];
                            buf[1] = buffer[1];
                            buf[2] = buffer[2];
                            buf[3] = buffer[3];
                            returnValue = BitConverter.ToInt32(buf, 0);
                        }
                        else if (buffer.Length >= 2)
                        {
                            byte[] buf = new byte[2];
                            buf[0] = buffer[0];
                            buf[1] = buffer[1];
                            returnValue = BitConverter.ToInt16(buf, 0);
                        }
                        else if (buffer.Length > 0)
                            returnValue = buffer[0];
                    }
                    else
                        returnValue = (int)value.Num;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Indexed integer GET; builds OID.index from mibDictionary directly and returns -1 under
        /// the same conditions as the unindexed version.
        /// </summary>
        protected int SendGetIntMessage(string key, int index)
        {
            int returnValue = -1;
            string key2 = String.Concat(mibDictionary[key], ".", index);

            // sending..
            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, key2);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new HyPASControllerException("exc_timeout");
            }

            if (snmpData.ErrorStatus == SnmpWrapper.ERR_NOERROR)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    returnValue = (int)value.Num;
                }
            }

            return returnValue;
        }

        #endregion

        #region Utility methods

        /// <summary>
        /// Fetched from the factory singleton on every send rather than held by the operator.
        /// </summary>
        protected static ISnmpAdaptor GetSnmpAdaptor()
        {
            AdaptorFactory adaptorFactory = AdaptorFactory.Instance;
            return adaptorFactory.GetSnmpAdaptor();
        }

        #endregion
    }
}
