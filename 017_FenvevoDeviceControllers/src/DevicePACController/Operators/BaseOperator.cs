using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DevicePACController.Operators
{
    /// <summary>
    /// Base operator, that contains general SNMP object methods and fields.
    /// </summary>
    public class BaseOperator
    {
        #region Fields
        /// <summary>
        /// Shared by every request in this class and by the timeout helpers. Each send casts it to
        /// SnmpTarget, so the same value serves both reads and writes.
        /// </summary>
        private Target target;
        private SNMPPACController _parent;
        #endregion
		
		#region Properties
        /// <summary>
        /// Target on wich we're working.
        /// </summary>
        public Target Target
        {
            get { return target; }
            set { target = value; }
        }

        /// <summary>
        /// Controller parent.
        /// </summary>
        protected SNMPPACController Parent
        {
            get { return _parent; }
        }
        #endregion

        #region --------------------------------------------- Constructor -----------------------------------------------

        /// <summary>
        /// Specific constructor for the base operator.
        /// </summary>
        /// <param name="Parent">Controller parent</param>
        protected BaseOperator(SNMPPACController Parent)
        {
            // Parent is stored only here and is read-only afterwards.
            _parent = Parent;
        }
        
        /// <summary>
        /// -1 means the target's original timeout and retry settings have not been captured yet;
        /// setTimeoutSettings fills both on its first effective call.
        /// </summary>
        int originalTimeOut=-1;
        int originalRetries=-1;

        #endregion

        #region --------------------------------------------- PUBLIC/PROTECTED METHODS ----------------------------------

        /// <summary>
        /// Sends a set nessage to the device at a concrete OID.
        /// </summary>
        /// <param name="oid">Snmp oid to set data to.</param>
        /// <param name="message">data to send</param>
        /// <returns>True if the result is OK, false otherwise.</returns>
        protected bool SendSetMessage(string oid, byte[] message)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = (int)SnmpWrapper.SnmpType.SNMP_TYPE_OCTETSTR;
            snmpValue.SetValue(message);

            // The cast throws InvalidCastException when Target holds a target that is not an
            // SnmpTarget.
            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            // A timeout throws instead of returning false, so false means the device answered with
            // an error status.
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("timeoutError"));
            }

            return snmpData.ErrorStatus == (int)SnmpWrapper.ErrorStatus.SNMP_ERRORSTATUS_NOERROR;

        }
        /// <summary>
        /// Sends a set nessage to the device at a concrete OID and with a given index.
        /// The index is appended to the OID after a '.' char.
        /// </summary>
        /// <param name="oid">Snmp oid to set data to.</param>
        /// <param name="message">data to send</param>
        /// <param name="index">Snmp table index.</param>
        /// <returns>True if the result is OK, false otherwise.</returns>
        protected bool SendSetMessage(string oid, byte[] message, int index)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = (int)SnmpWrapper.SnmpType.SNMP_TYPE_OCTETSTR;
            snmpValue.SetValue(message);

            oid += "." + index;            

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            return snmpData.ErrorStatus == (int)SnmpWrapper.ErrorStatus.SNMP_ERRORSTATUS_NOERROR;
        }

        /// <summary>
        /// Sends a set nessage to the device at a concrete OID.
        /// </summary>
        /// <param name="oid">Snmp oid to set data to.</param>
        /// <param name="message">data to send</param>
        /// <returns>True if the result is OK, false otherwise.</returns>
        protected bool SendSetMessage(string oid, string message)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = (int)SnmpWrapper.SnmpType.SNMP_TYPE_OCTETSTR;
            snmpValue.SetValue(message);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            return snmpData.ErrorStatus == (int)SnmpWrapper.ErrorStatus.SNMP_ERRORSTATUS_NOERROR;
        
        }
        /// <summary>
        /// Sends a set nessage to the device at a concrete OID and with a given index.
        /// The index is appended to the OID after a '.' char.
        /// </summary>
        /// <param name="oid">Snmp oid to set data to.</param>
        /// <param name="message">data to send</param>
        /// <param name="index">Snmp table index.</param>
        /// <returns>True if the result is OK, false otherwise.</returns>
        protected bool SendSetMessage(string oid, string message, int index)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = (int)SnmpWrapper.SnmpType.SNMP_TYPE_OCTETSTR;
            snmpValue.SetValue(message);

            oid += "." + index;

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            return snmpData.ErrorStatus == (int)SnmpWrapper.ErrorStatus.SNMP_ERRORSTATUS_NOERROR;
        }

        /// <summary>
        /// Sends a set nessage to the device at a concrete OID.
        /// </summary>
        /// <param name="oid">Snmp oid to set data to.</param>
        /// <param name="message">data to send</param>
        /// <returns>True if the result is OK, false otherwise.</returns>
        protected bool SendSetMessage(string oid, int message)
        {
            SnmpValue snmpValue = new SnmpValue();
            // Integers go out as INT32, unlike the byte and string overloads, which send octet
            // strings.
            snmpValue.Type = (int)SnmpWrapper.SnmpType.SNMP_TYPE_INT32;
            snmpValue.SetValue(message);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            return snmpData.ErrorStatus == (int)SnmpWrapper.ErrorStatus.SNMP_ERRORSTATUS_NOERROR;
        
        }

        /// <summary>
        /// Sends a set nessage to the device at a concrete OID and with a given index.
        /// The index is appended to the OID after a '.' char.
        /// </summary>
        /// <param name="oid">Snmp oid to set data to.</param>
        /// <param name="message">data to send</param>
        /// <param name="index">Snmp table index.</param>
        /// <returns>True if the result is OK, false otherwise.</returns>
        protected bool SendSetMessage(string oid, int message, int index)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = (int)SnmpWrapper.SnmpType.SNMP_TYPE_INT32;
            snmpValue.SetValue(message);

            oid += "." + index;

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            return snmpData.ErrorStatus == (int)SnmpWrapper.ErrorStatus.SNMP_ERRORSTATUS_NOERROR;
        }

        /// <summary>
        /// Sends a get nessage to the device info at a concrete OID.
        /// </summary>
        /// <param name="oid">Snmp oid to get data from.</param>
        /// <returns>Reply from the remote host.</returns>
        protected string SendGetMessage(string oid)
        {
            // An empty string is returned on an error status, a missing value or a value without
            // octet bytes.
            string retVal = string.Empty;
            System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();

            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            if (data.ErrorStatus == (int)SnmpWrapper.Retvals.SNMP_RETVAL_SUCCESS)
            {
                SnmpValue value = data.ToValue(0);
                if (value != null)
                {
                    byte[] resultBytes = value.Octet;
                    if (resultBytes != null)
                    {
                        retVal = encoder.GetString(resultBytes);
                        // A reply holding just one NUL character counts as empty; longer replies
                        // keep any NUL they contain.
                        if (retVal.Equals("\0"))
                        {
                            retVal = string.Empty;
                        }
                    }
                }
            }

            return retVal;
        }
        /// <summary>
        /// Sends a get nessage to the device info at several OIDs.
        /// </summary>
        /// <param name="oids">Snmp oids to get data from.</param>
        /// <returns>Replies from the remote host.</returns>
        protected string[] SendGetMessage(List<string> oids)
        {

            // All OIDs are asked for in one combined request first; a timeout on it throws before
            // any result is built.
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oids.ToArray());
            if (data.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            List<string> retVal = new List<string>();
            if (data.ErrorStatus == (int)SnmpWrapper.Retvals.SNMP_RETVAL_SUCCESS)
            {
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                // The counter matches the position in oids, so results keep the request order.
                for (int counter = 0; counter < oids.Count; counter++)
                {
                    SnmpValue value = data.ToValue(counter);
                    if (value != null)
                    {
                        // INT32 values become decimal text; every other type is read from its
                        // octet bytes as UTF-8.
                        if (value.Type == (int)SnmpWrapper.SnmpType.SNMP_TYPE_INT32)
                        {
                            retVal.Add(value.Num.ToString());
                        }
                        else
                        {
                            byte[] resultBytes = value.Octet;
                            if (resultBytes != null)
                            {
                                string val = encoder.GetString(resultBytes);
                                if (val.Equals("\0"))
                                {
                                    retVal.Add(string.Empty);
                                }
                                else
                                {
                                    retVal.Add(val);
                                }
                            }
                            else
                            {
                                retVal.Add(string.Empty);
                            }
                        }
                    }
                    else
                    {
                        retVal.Add(string.Empty);
                    }
                }
            }
            else
            {
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                // Fallback when the combined request failed: each OID is asked for alone, so one
                // failing OID yields an empty entry instead of emptying every entry. A timeout on
                // any single request throws and drops the values already read.
                foreach (string oid in oids)
                {
                    data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
                    if (data.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
                    {
                        throw new PACControllerException(ResourceService.GetString("pac_timeout"));
                    }

                    if (data.ErrorStatus == (int)SnmpWrapper.Retvals.SNMP_RETVAL_SUCCESS)
                    {
                        SnmpValue value = data.ToValue(0);
                        if (value != null)
                        {
                            if (value.Type == (int)SnmpWrapper.SnmpType.SNMP_TYPE_INT32)
                            {
                                retVal.Add(value.Num.ToString());
                            }
                            else
                            {
                                byte[] resultBytes = value.Octet;
                                if (resultBytes != null)
                                {
                                    string val = encoder.GetString(resultBytes);
                                    if (val.Equals("\0"))
                                    {
                                        retVal.Add(string.Empty);
                                    }
                                    else
                                    {
                                        retVal.Add(val);
                                    }
                                }
                                else
                                {
                                    retVal.Add(string.Empty);
                                }
                            }
                        }
                        else
                        {
                            retVal.Add(string.Empty);
                        }
                    }
                    else
                    {
                        retVal.Add(string.Empty);
                    }
                }
            }
            // Both branches add exactly one entry per OID, so the array length always equals
            // oids.Count; an empty list gives an empty array.
            return retVal.ToArray();
        }

        /// <summary>
        /// Sends a get nessage to the device info at a concrete OID.
        /// </summary>
        /// <param name="oid">Snmp oid to get data from.</param>
        /// <returns>Reply from the remote host in byte[] format.</returns>
        protected byte[] SendGetBytesMessage(string oid)
        {
            // Null is returned when the status is not success or no value came back; an empty byte
            // array is returned as is.
            byte[] retVal = null;
            System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            if (data.ErrorStatus == (int)SnmpWrapper.Retvals.SNMP_RETVAL_SUCCESS)
            {
                SnmpValue value = data.ToValue(0);
                if (value != null)
                {
                    retVal = value.Octet;
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// Sends a get nessage to the device info at a concrete OID and with a given index.
        /// The index is appended to the OID after a '.' char.
        /// </summary>
        /// <param name="oid">Snmp oid to get data from.</param>
        /// <param name="index">Snmp table index (if any).</param>
        /// <returns>Reply from the remote host.</returns>
        protected string SendGetMessage(string oid, int index)
        {
            string retVal = string.Empty;
            System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
            oid += "." + index;
            
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            if (data.ErrorStatus == (int)SnmpWrapper.Retvals.SNMP_RETVAL_SUCCESS)
            {
                SnmpValue value = data.ToValue(0);
                if (value != null)
                {
                    byte[] resultBytes = value.Octet;
                    if (resultBytes != null)
                    {
                        retVal = encoder.GetString(resultBytes);
                        if (retVal.Equals("\0"))
                        {
                            retVal = string.Empty;
                        }
                    }
                }
            }

            return retVal;
        }



        /// <summary>
        /// Sends a get nessage to the device info at a concrete OID.
        /// </summary>
        /// <param name="oid">Snmp oid to get data from.</param>
        /// <returns>Reply from the remote host.</returns>
        protected int SendGetIntMessage(string oid)
        {
            // -1 is returned on an error status or missing value, so a device value of -1 cannot
            // be told apart from a failed read.
            int retVal = -1;
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            if (data.ErrorStatus == (int)SnmpWrapper.Retvals.SNMP_RETVAL_SUCCESS)
            {
                SnmpValue value = data.ToValue(0);
                if (value != null)
                {
                    retVal = (int)value.Num;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sends a get nessage to the device info at a concrete OID and with a given index.
        /// The index is appended to the OID after a '.' char.
        /// </summary>
        /// <param name="oid">Snmp oid to get data from.</param>
        /// <param name="index">Snmp table index (if any).</param>
        /// <returns>Reply from the remote host.</returns>
        protected int SendGetIntMessage(string oid, int index)
        {
            int retVal = -1;
            oid += "." + index;

            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            if (data.ErrorStatus == (int)SnmpWrapper.Retvals.SNMP_RETVAL_SUCCESS)
            {
                SnmpValue value = data.ToValue(0);
                if (value != null)
                {
                    retVal = (int)value.Num;
                }
            }

            return retVal;
        }
        /// <summary>
        /// Sends a get nessage to the device info at a concrete OID.
        /// </summary>
        /// <param name="oid">Snmp oid to get data from.</param>
        /// <returns>Reply from the remote host.</returns>
        protected long SendGetUIntMessage(string oid)
        {
            // -1 is returned on an error status or missing value.
            long retVal = -1;
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            if (data.ErrorStatus == (int)SnmpWrapper.Retvals.SNMP_RETVAL_SUCCESS)
            {
                SnmpValue value = data.ToValue(0);
                if (value != null)
                {
                    // A negative Num is taken as a 32-bit unsigned value that came back signed,
                    // and adding 2^32 restores it. For example, -1 becomes 4294967295 + (-1) + 1 =
                    // 4294967295, and -2147483648 becomes 2147483648. A result of long is needed
                    // because these values do not fit in int.
                    if (value.Num < 0)
                    {
                        retVal = 4294967295 + value.Num + 1;
                    }
                    else
                    {
                        retVal = value.Num;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sends a get nessage to the device info at a concrete OID and with a given index.
        /// The index is appended to the OID after a '.' char.
        /// </summary>
        /// <param name="oid">Snmp oid to get data from.</param>
        /// <param name="index">Snmp table index (if any).</param>
        /// <returns>UInt Reply from the remote host.</returns>
        protected long SendGetUIntMessage(string oid, int index)
        {
            long retVal = -1;
            oid += "." + index;

            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            if (data.ErrorStatus == (int)SnmpWrapper.Retvals.SNMP_RETVAL_SUCCESS)
            {
                SnmpValue value = data.ToValue(0);
                if (value != null)
                {
                    // Same unsigned conversion as the single-OID overload: -1 becomes 4294967295.
                    if (value.Num<0)
                    {
						retVal = 4294967295 + value.Num+1;
					}
					else
					{
						retVal = value.Num;
					}
                }
            }
            return retVal;
        }


        /// <summary>
        /// Sends a get next nessage to the device info at a concrete OID.
        /// </summary>
        /// <param name="oid">Snmp oid to get data from.</param>
        /// <returns>Next OID returned by the remote host.</returns>
		protected string SendGetNextOidMessage(string oid)
		{
            string retVal = "";
            SnmpData data = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.SNMP_OPSTATUS_TIMEOUT)
            {
                throw new PACControllerException(ResourceService.GetString("pac_timeout"));
            }

            if (data.ErrorStatus == (int)SnmpWrapper.Retvals.SNMP_RETVAL_SUCCESS)
            {
                // Returns the OID the device reports next, not its value. An empty string means
                // the status was not success, so a walk loop can stop on it.
                retVal = data.GetOid(0);
            }
            return retVal;
        }
        #endregion



        #region ------------------------------------------ PRIVATE METHODS ----------------------------------------------
        protected static ISnmpAdaptor GetSnmpAdaptor()
        {
            // The adaptor comes from the factory singleton on every call, so it does not depend on
            // this operator's target.
            AdaptorFactory factory = AdaptorFactory.Instance;
            return factory.GetSnmpAdaptor();

        }

        #endregion

        /// <summary>
        /// Raises the target's timeout and retry count for slower operations, to be undone with
        /// restoreTimeoutSettings. This has no effect when Target is not an SnmpTarget.
        /// </summary>
        protected void setTimeoutSettings(int pTimeOut, int pRetries)
        {
            SnmpTarget mySNMPTarget = target as SnmpTarget;
            if (mySNMPTarget != null)
            {
                // Originals are captured only on the first call. A second raise therefore does not
                // record already-raised values as the ones to restore.
                if (originalTimeOut == -1)
                {
                    originalTimeOut = mySNMPTarget.Timeout;
                    originalRetries = mySNMPTarget.Retry;
                }
                // Math.Max means a call can only raise the settings, never lower them below the
                // captured originals. With an original of 3, a request of 10 uses 10 and a request
                // of 1 keeps 3.
                mySNMPTarget.Timeout = Math.Max(pTimeOut, originalTimeOut);
                mySNMPTarget.Retry = Math.Max(pRetries,originalRetries);
            }
        }

        /// <summary>
        /// Puts back the settings captured by the first setTimeoutSettings call.
        /// </summary>
        protected void restoreTimeoutSettings()
        {
            SnmpTarget mySNMPTarget = target as SnmpTarget;
            // Skips when nothing was captured, so a restore without a prior raise leaves the
            // target untouched. The originals are not cleared, so later raises still compare
            // against them.
            if (mySNMPTarget!=null && originalTimeOut!=-1)
            {
                mySNMPTarget.Timeout=originalTimeOut;
                mySNMPTarget.Retry=originalRetries;
            }
        }
    }
}
