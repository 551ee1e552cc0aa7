using System;
using System.Text;
using System.Collections.Generic;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Device.Controllers.DeviceVMBController.Operators
{
    /// <summary>
    /// Represents the basic class for SNMP operations (base class for query and control)
    /// </summary>
    public class BaseSnmpOperator
    {
        /// <summary>
        /// Holds the SNMP target and the parent controller for the derived query and control
        /// operators; every request goes through the shared adaptor to the current Target.
        /// </summary>
        private Target target;              //The target to send commands
        private VMBController _parent;   //Represents the parent console
        /// <summary>
		/// The target to send commands
		/// </summary>
        public Target Target
		{
			get { return target ; }
			set { target = value; }
		}

        protected VMBController Parent
        {
            get { return _parent; }
        }

        /// <summary>
        /// -1 means no original timeout or retry count has been captured yet; setTimeoutSettings
        /// fills both on its first call.
        /// </summary>
        private int originalTimeOut = -1;
        private int originalRetries = -1;

        /// <summary>
        /// Ctor
        /// </summary>
        protected BaseSnmpOperator(VMBController Parent)
		{
			this._parent = Parent;
		}

        /// <summary>
		/// Sends set message
		/// </summary>
		/// <param name="oid">OID - object identifier</param>
		/// <param name="message">Message to sens</param>
		/// <returns>true, if message have been accepted; otherwise false</returns>
		protected bool SendSetMessage(string oid, byte[] message)
        {
	        SnmpValue val = new SnmpValue();
	        val.Type = SnmpValue.Types.Octet;
	        val.SetValue(message);            	                        
            // The cast throws if Target holds a target that is not an SnmpTarget. A timeout
            // becomes an exception, and any other device error only makes the method return false.
            SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, val);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
			{
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
			}
	        return (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR);
        }

        /// <summary>
		/// Sends set message
		/// </summary>
		/// <param name="oid">OID - object identifier</param>
        /// <param name="index">The index in oid array</param>
		/// <param name="message">Message to sens</param>
		/// <returns>true, if message have been accepted; otherwise false</returns>
		protected bool SendSetMessage(string oid, byte[] message, int index)
        {
            SnmpValue val = new SnmpValue();
            val.Type = SnmpValue.Types.Octet;
            val.SetValue(message);
            oid = oid + "." + index;
            SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, val);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            return (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR);
        }

        /// <summary>
		/// Sends set message
		/// </summary>
		/// <param name="oid">OID - object identifier</param>
		/// <param name="message">Message to sens</param>
		/// <returns>true, if message have been accepted; otherwise false</returns>
		protected bool SendSetMessage(string oid, string message)
        {           
	        SnmpValue val = new SnmpValue();
	        val.Type = SnmpValue.Types.Octet;
	        val.SetValue(message);            	                        
            SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, val);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
			{
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
			}
	        return (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR);
        }

        /// <summary>
		/// Sends set message
		/// </summary>
		/// <param name="oid">OID - object identifier</param>
        /// <param name="index">The index in oid array</param>
		/// <param name="message">Message to sens</param>
		/// <returns>true, if message have been accepted; otherwise false</returns>
		protected bool SendSetMessage(string oid, string message, int index)
        {
            SnmpValue val = new SnmpValue();
            val.Type = SnmpValue.Types.Octet;
            val.SetValue(message);
            oid = oid + "." + index;
            SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, val);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            return (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR);
		}

        /// <summary>
		/// Sends set message
		/// </summary>
		/// <param name="oid">OID - object identifier</param>
		/// <param name="message">Message to sens</param>
		/// <returns>true, if message have been accepted; otherwise false</returns>
		protected bool SendSetMessage(string oid, int message)
        {           
	        SnmpValue val = new SnmpValue();
	        val.Type = SnmpValue.Types.Numeric;
	        // The int is widened to long and sent as a Numeric value, not an Octet string.
	        val.SetValue(message);            	                        
            SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, val);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
			{
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
			}
	        return (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR);
        }

        /// <summary>
		/// Sends set message
		/// </summary>
		/// <param name="oid">OID - object identifier</param>
        /// <param name="index">The index in oid array</param>
		/// <param name="message">Message to sens</param>
		/// <returns>true, if message have been accepted; otherwise false</returns>
		protected bool SendSetMessage(string oid, int message, int index)
        {
            SnmpValue val = new SnmpValue();
            val.Type = SnmpValue.Types.Numeric;
            val.SetValue(message);
            oid = oid + "." + index;
            SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, val);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            return (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR);
        }

        /// <summary>
		/// Get message for given OID 
		/// </summary>
		/// <param name="oid">oid</param>
		/// <returns>Requested SNMP value</returns>
		protected string SendGetMessage(string oid)
        {            
            string retVal = string.Empty;
            System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();

            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
	        if (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
	        {                
		        SnmpValue val = data.ToValue(0);
		        if (val != null)
		        {
			        byte[] bytes = val.Octet;
			        if (bytes != null)
			        {
				        // GetEncoding(0) decodes with the system default code page, while the
				        // other string reads here decode as UTF-8.
				        retVal = ASCIIEncoding.GetEncoding(0).GetString(bytes);
                        // A value holding only a single NUL byte is treated as empty.
                        if (retVal.Equals("\0")) retVal = string.Empty;
			        }
		        }
	        }
	        return retVal;
        }

        /// <summary>
		/// Get message for given OID 
		/// </summary>
		/// <param name="oids">oid</param>
		/// <returns>Requested SNMP value</returns>
		protected string[] SendGetMessage(List<string> oids)
        {                        
            // All OIDs go in one request. The result keeps the order of oids and has exactly one
            // entry per OID, with an empty string wherever no value was read.
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oids.ToArray());
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            List<string> result = new List<string>();
	        if (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
	        {
                System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
                for (int i = 0; i < oids.Count; i++)
		        {
                    SnmpValue val = data.ToValue(i);
			        if (val != null)
			        {
                        // Numeric values come back as their decimal text, and octet values are
                        // decoded as UTF-8.
                        if (val.Type == SnmpValue.Types.Numeric)
                        {
                            result.Add(val.Num.ToString());
                        }
                        else
                        {
                            byte[] bytes = val.Octet;
				            if (bytes != null)
				            {
                                string res = enc.GetString(bytes);
                                if (res.Equals("\0")) result.Add(string.Empty);
					            else result.Add(res);
				            }
                            else result.Add(string.Empty);                            
                        }
			        }
                    else result.Add(string.Empty);
		        }
	        }
            else
            {
                // When the batch request reports an error, each OID is fetched on its own so that
                // one failing OID only blanks its own entry. A timeout on any single fetch throws
                // and drops the results gathered so far.
                System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
                foreach (string oid in oids)
                {
                    SnmpData d = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
                    if (d.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
                    {
                        throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
                    }
                    if (d.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
                    {                        
                        SnmpValue val = d.ToValue(0);
                        if (val != null)
                        {
                            if (val.Type == SnmpValue.Types.Numeric)
                            {
                                result.Add(val.Num.ToString());
                            }
                            else
                            {
                                byte[] bytes = val.Octet;
                                if (bytes != null)
                                {
                                    string res = enc.GetString(bytes);
                                    if (res.Equals("\0")) result.Add(string.Empty);
                                    else result.Add(res);
                                }
                                else result.Add(string.Empty);
                            }
                        }
                        else result.Add(string.Empty);
                    }
                    else result.Add(string.Empty);
                }
            }
            return result.ToArray();
        }


        /// <summary>
		/// Get message for given OID 
		/// </summary>
		/// <param name="oid">oid</param>
		/// <returns>Requested SNMP value</returns>
		protected byte[] SendGetBytesMessage(string oid)
        {
            // Returns null when the device reports an error or returns no value. Otherwise it
            // returns the raw octets, which may also be null.
            byte[] retVal = null;
            System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();

            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            if (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
            {
                SnmpValue val = data.ToValue(0);
                if (val != null)
                {
                    retVal = val.Octet;
                }
            }
            return retVal;
        }

        /// <summary>
		/// Get message for given OID 
		/// </summary>
		/// <param name="oid">oid</param>
		/// <returns>Requested SNMP value</returns>
		protected string SendGetMessage(string oid, int index)
        {
            string retVal = string.Empty;
            System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
            oid = oid + "." + index;
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            if (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
            {
                SnmpValue val = data.ToValue(0);
                if (val != null)
                {
                    byte[] bytes = val.Octet;
                    if (bytes != null)
                    {
                        retVal = enc.GetString(bytes);
                        if (retVal.Equals("\0")) retVal = string.Empty;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
		/// Get message for given OID 
		/// </summary>
		/// <param name="oid">oid</param>
		/// <returns>Requested SNMP value</returns>
		protected int SendGetIntMessage(string oid)
        {
            // -1 is returned when the device reports an error or returns no value.
            int retVal = -1;            
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            if (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
            {
                SnmpValue val = data.ToValue(0);
                if (val != null)
                {                    
                    retVal = (int)val.Num;                    
                }
            }
            return retVal;
        }

        /// <summary>
		/// Get message for given OID 
		/// </summary>
		/// <param name="oid">oid</param>
		/// <returns>Requested SNMP value</returns>
		protected int SendGetNextIntMessage(string oid)
        {
            int retVal = -1;
            // Reads the value of the item that follows oid, not of oid itself.
            SnmpData data = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            if (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
            {
                SnmpValue val = data.ToValue(0);
                if (val != null)
                {
                    retVal = (int)val.Num;
                }
            }
            return retVal;
        }

        /// <summary>
		/// Get message for given OID 
		/// </summary>
		/// <param name="oid">oid</param>
		/// <returns>Requested SNMP value</returns>
		protected int SendGetIntMessage(string oid, int index)
        {
            int retVal = -1;            
            oid = oid + "." + index;            
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            if (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
            {
                SnmpValue val = data.ToValue(0);
                if (val != null)
                {                    
                    retVal = (int)val.Num;                    
                }
            }
            return retVal;
        }

        /// <summary>
		/// Get unsigned integer message for given OID 
		/// </summary>
		/// <param name="oid">oid</param>
		/// <returns>Requested SNMP value</returns>
		protected long SendGetUIntMessage(string oid)
        {
		    long retVal = -1;            
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);            

            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }

            if (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
	        {
                SnmpValue val = data.ToValue(0);
		        if (val != null)
		        {
                    // A negative reading is taken as a 32-bit unsigned value that was read as
                    // signed, which adds 2^32: -1 gives 4294967295 and -2 gives 4294967294. Every
                    // converted value is non-negative, so -1 can only mean that no value was read.
                    if (val.Num >= 0) retVal = val.Num;
                    else retVal = 4294967295L + val.Num + 1;
		        }
	        }
            return retVal;
        }

        /// <summary>
		/// Get unsigned integer message for given OID 
		/// </summary>
		/// <param name="oid">oid</param>
		/// <returns>Requested SNMP value</returns>
		protected long SendGetUIntMessage(string oid, int index)
        {
            long retVal = -1;            
            oid = oid + "." + index;            
            SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            if (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
            {
                SnmpValue val = data.ToValue(0);
                if (val != null)
                {
                    if (val.Num >= 0) retVal = val.Num;
                    else retVal = 4294967295L + val.Num + 1;
                }
            }
            return retVal;
        }


        /// <summary>
		/// Get next oid
		/// </summary>
		/// <param name="oid">oid</param>
		/// <returns>Requested SNMP value</returns>
		protected string SendGetNextOidMessage(string oid)
        {
            string retVal = "";            
            SnmpData data = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, oid);
            if (data.OpStatus == SnmpWrapper.OperationStatus.OPERATION_TIMEOUT)
            {
                throw new Exceptions.VMBControllerException(ResourceService.GetString("vmbc_timeout"));
            }
            if (data.ErrorStatus == (int)SnmpWrapper.ErrorStatuses.NO_ERROR)
            {
                // Returns the OID of the next item, which lets callers walk a table one GetNext at
                // a time. It is an empty string when the device reports an error.
                retVal = data.GetOid(0);
            }
            return retVal;
        }
        
        /// <summary>
        /// Gets Fenvevo.Core.SNMPAdaptor
        /// </summary>
        protected static ISnmpAdaptor GetSnmpAdaptor()
        {
            // The adaptor is looked up from the factory singleton on every call and is never
            // cached in the operator.
            AdaptorFactory factory = AdaptorFactory.Instance;
            return factory.GetSnmpAdaptor();
        }

        /// <summary>
        /// Changes values of timeout for connection to device
        /// </summary>
        /// <param name="pTimeOut">Timeout of SNMP request to device</param>
        /// <param name="pRetries">Retries count of SNMP request to device</param>
        protected void setTimeoutSettings(int pTimeOut, int pRetries)
        {
            SnmpTarget tg = target as SnmpTarget;
            if (tg != null)//this command doesn't have a sense with TCP target
            {
                // The originals are captured only once and restoreTimeoutSettings never clears
                // them. Repeated calls therefore keep the values from the target seen on the first
                // call.
                if (originalTimeOut == -1)//this means if we call this function after the call a restore function before
                {
                    originalTimeOut = tg.Timeout;
                    originalRetries = tg.Retry;
                }
                // Math.Max means the settings can only grow beyond the originals. With an original
                // timeout of 1000, a request of 500 leaves it at 1000, and a request of 5000 sets
                // it to 5000. Retries follow the same rule.
                tg.Timeout = Math.Max(pTimeOut, originalTimeOut);
                tg.Retry = Math.Max(pRetries, originalRetries);
            }
        }

        /// <summary>
        /// Restores values of origianl timeout for connection to device
        /// </summary>        
        protected void restoreTimeoutSettings()
        {
            SnmpTarget tg = target as SnmpTarget;
            if (tg != null)//this command doesn't have a sense with TCP target
            {
                // If setTimeoutSettings was never called, there is nothing to restore and the
                // target is left unchanged.
                if (originalTimeOut != -1)//this means if we call this function before the call a setup function
                {
                    tg.Timeout = originalTimeOut;
                    tg.Retry = originalRetries;
                }
            }
        }
    }
}
