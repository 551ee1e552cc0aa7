/*
 * Wraps SNMP get, get-next and set requests against one Target for derived operators, turning
 * responses into strings, integers, byte arrays or success flags. Each helper fetches the adaptor
 * from AdaptorFactory, casts Target to SnmpTarget and sends one request. A TIMEOUT status throws
 * StoredJobsControllerException with the localized "stored_jobsc_timeout" text, while any other
 * error status yields a fallback value instead. Overloads taking an index append it to the OID as
 * a last arc. setTimeoutSettings raises the target's timeout and retry count, and
 * restoreTimeoutSettings puts the first-saved values back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fenvevo.Device.Controllers.DeviceStoredJobsController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceStoredJobsController.Exceptions;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DeviceStoredJobsController.ModelHandling;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.Operators
{
    /// <summary>
    /// Holds the Target used by every request, the controller given at construction and the timeout
    /// values saved by setTimeoutSettings.
    /// </summary>
    public class BaseSnmpOperator
    {
        /// <summary>
        /// Every helper casts this with (SnmpTarget), so a Target of another type makes each
        /// request throw InvalidCastException.
        /// </summary>
        private Target target;

        /// <summary>
        /// -1 means "not yet saved". The first setTimeoutSettings call on an SnmpTarget replaces
        /// both values with the target's own settings, and nothing sets them back to -1 afterwards.
        /// </summary>
        private int originalTimeOut = -1;
        private int originalRetries = -1;

        public Target Target
        {
            get { return target; }
            set { target = value; }
        }

        private StoredJobsController _parent;
        /// <summary>
        /// The controller passed to the constructor, readable by derived classes only.
        /// </summary>
        protected StoredJobsController Parent
        {
            get { return _parent; }
        }

        protected BaseSnmpOperator(StoredJobsController Parent)
        {
            this._parent = Parent;
        }

        #region Protected Helper Methods

        /// <summary>
        /// Sends the bytes as an OCTET STRING set. Returns true when the agent reports error status
        /// 0 and false for any other error status, while a TIMEOUT throws instead of returning.
        /// </summary>
        protected bool SendSetMessage(string oid, Byte[] message)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = SnmpDataType.BER_OCTETSTRING;
            snmpValue.SetValue(message);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }

            return snmpData.ErrorStatus == 0;
        }

        /// <summary>
        /// Same as the byte overload but addresses a table instance: oid "a.b" with index 3 is sent
        /// as "a.b.3".
        /// </summary>
        protected bool SendSetMessage(string oid, Byte[] message, int index)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = SnmpDataType.BER_OCTETSTRING;
            snmpValue.SetValue(message);

            oid = oid + "." + index;

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }

            return snmpData.ErrorStatus == 0;
        }

        /// <summary>
        /// String form of the OCTET STRING set; turning the string into bytes is left to
        /// SnmpValue.SetValue.
        /// </summary>
        protected bool SendSetMessage(string oid, string message)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = SnmpDataType.BER_OCTETSTRING;
            snmpValue.SetValue(message);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }

            return snmpData.ErrorStatus == 0;
        }

        /// <summary>
        /// Indexed string set; the index is appended to the OID as in the byte overload.
        /// </summary>
        protected bool SendSetMessage(string oid, string message, int index)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = SnmpDataType.BER_OCTETSTRING;
            snmpValue.SetValue(message);

            oid = oid + "." + index;

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }

            return snmpData.ErrorStatus == 0;
        }

        /// <summary>
        /// Sends the number as an INTEGER set, with the same true, false and throw outcomes as the
        /// octet-string overloads.
        /// </summary>
        protected bool SendSetMessage(string oid, int message)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = SnmpDataType.BER_INTEGER;
            snmpValue.SetValue(message);

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }

            return snmpData.ErrorStatus == 0;
        }

        /// <summary>
        /// Indexed INTEGER set: oid "a.b" with index 3 targets "a.b.3".
        /// </summary>
        protected bool SendSetMessage(string oid, int message, int index)
        {
            SnmpValue snmpValue = new SnmpValue();
            snmpValue.Type = SnmpDataType.BER_INTEGER;
            snmpValue.SetValue(message);

            oid = oid + "." + index;

            SnmpData snmpData = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, snmpValue);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }

            return snmpData.ErrorStatus == 0;
        }

        /// <summary>
        /// A timeout throws; any other failure just yields an empty string.
        /// </summary>
        protected string SendGetMessage(string oid)
        {
            // Starts empty, so an error status, a missing value or missing octets all return
            // string.Empty rather than null.
            string toReturn = string.Empty;
            UTF8Encoding encoder = new UTF8Encoding();

            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }

            if (snmpData.ErrorStatus == 0)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    byte[] octet = value.Octet;

                    if (octet != null)
                    {
                        // The octets are decoded through Encoding.GetEncoding(0).
                        toReturn = System.Text.Encoding.GetEncoding(0).GetString(octet);

                        // The printer returns no null, only empty characters
                        if (toReturn.Equals("\0"))
                        {
                            toReturn = string.Empty;
                        }
                    }
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Fetches several OIDs and returns one string per OID in the same order, in both the
        /// batched path and the fallback path. Integers become decimal text, and a lone "\0",
        /// missing octets or a missing value become empty.
        /// </summary>
        protected string[] SendGetMessage(List<string> oids)
        {
            // Asks for all OIDs in one request first. A nonzero error status discards that whole
            // response in favour of the per-OID loop below.
            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oids.ToArray());

            List<string> toReturn = new List<string>();

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }
            if (snmpData.ErrorStatus == 0)
            {
                UTF8Encoding encoder = new UTF8Encoding();

                // Responses are read by position, so value i is taken as the answer for oids[i].
                for (int i = 0; i < oids.Count; i++)
                {
                    SnmpValue value = snmpData.ToValue(i);

                    if (value != null)
                    {
                        if (value.Type == SnmpDataType.BER_INTEGER)
                        {
                            toReturn.Add(value.Num.ToString());
                        }
                        else
                        {
                            byte[] octet = value.Octet;
                            if (octet != null)
                            {
                                String result = System.Text.Encoding.GetEncoding(0).GetString(octet);

                                if (result.Equals("\0"))
                                    toReturn.Add(String.Empty);
                                else
                                    toReturn.Add(result);
                            }
                            else
                            {
                                toReturn.Add(String.Empty);
                            }
                        }
                    }
                    else
                    {
                        toReturn.Add(String.Empty);
                    }
                }
            }
            else
            {
                // Lets try to see if this is a invalid OID error and try one by one and fill it with blanks

                UTF8Encoding encoder = new UTF8Encoding();
                // Each OID is fetched alone, so one rejected OID yields an empty entry while the
                // others still get values. For three OIDs where only the second is rejected, the
                // result is {v1, "", v3}. A timeout on any single request throws, and the values
                // collected so far are lost.
                foreach(string oid in oids)
                {
                    SnmpData sData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

                    if (sData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
                    {
                        throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
                    }
                    if (sData.ErrorStatus == 0)
                    {
                        SnmpValue value = sData.ToValue(0);

                        if (value != null)
                        {
                            if (value.Type == SnmpDataType.BER_INTEGER)
                            {
                                toReturn.Add(value.Num.ToString());
                            }
                            else
                            {
                                byte[] octet = value.Octet;
                                if (octet != null)
                                {
                                    string result = System.Text.Encoding.GetEncoding(0).GetString(octet);

                                    if (result.Equals("\0"))
                                        toReturn.Add(String.Empty);
                                    else
                                        toReturn.Add(result);
                                }
                                else
                                {
                                    toReturn.Add(String.Empty);
                                }
                            }
                        }
                        else
                        {
                            toReturn.Add(String.Empty);
                        }
                    }
                    else
                    {
                        toReturn.Add(String.Empty);
                    }   
                }                
            }
            return toReturn.ToArray();
        }


        /// <summary>
        /// Returns null rather than empty on any failure other than a timeout, which throws.
        /// </summary>
        protected byte[] SendGetBytesMessage(string oid)
        {
            // Null, not an empty array, signals an error status or a missing value. The octets
            // come back as received, without the "\0" handling the string getters apply.
            byte[] toReturn = null;
            UTF8Encoding encoder = new UTF8Encoding();


            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }

            if (snmpData.ErrorStatus == 0)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    toReturn = value.Octet;
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Indexed form of the single-OID string getter: oid "a.b" with index 3 reads "a.b.3", with
        /// the same empty-string fallbacks.
        /// </summary>
        protected string SendGetMessage(string oid, int index)
        {
            string toReturn = string.Empty;
            UTF8Encoding encoder = new UTF8Encoding();

            oid = oid + "." + index;

            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }

            if (snmpData.ErrorStatus == 0)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    byte[] octet = value.Octet;

                    if (octet != null)
                    {
                        toReturn = System.Text.Encoding.GetEncoding(0).GetString(octet);

                        // The printer returns no null, only empty characters
                        if (toReturn.Equals("\0"))
                        {
                            toReturn = string.Empty;
                        }
                    }
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Returns the value cast to int, or -1 on an error status or a missing value, so a device
        /// value of -1 reads the same as a failure.
        /// </summary>
        protected int SendGetIntMessage(string oid)
        {
            int toReturn = -1;

            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }
            if (snmpData.ErrorStatus == 0)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    toReturn = (int)value.Num;
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Uses GetNext, so the number returned belongs to the first object after oid, not to oid
        /// itself. Returns -1 on an error status or a missing value.
        /// </summary>
        protected int SendGetNextIntMessage(string oid)
        {
            int toReturn = -1;

            SnmpData snmpData = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, oid);

            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }
            if (snmpData.ErrorStatus == 0)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    toReturn = (int)value.Num;
                }
            }

            return toReturn;
        }


        /// <summary>
        /// Indexed integer read: oid "a.b" with index 3 reads "a.b.3", and -1 marks a failure.
        /// </summary>
        protected int SendGetIntMessage(string oid, int index)
        {
            int toReturn = -1;

            oid = oid + "." + index;

            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }
            if (snmpData.ErrorStatus == 0)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    toReturn = (int)value.Num;
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Reads a 32-bit unsigned value that may arrive as a negative signed number and maps it
        /// back into 0..4294967295. -1 remains the failure value, which no mapped result can equal.
        /// </summary>
        protected long SendGetUIntMessage(string oid)
        {
            long toReturn = -1;

            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }
            if (snmpData.ErrorStatus == 0)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    // Adds 2^32 to negative values: Num -1 gives 4294967295 + (-1) + 1 =
                    // 4294967295, and Num -2147483648 gives 2147483648. Non-negative values pass
                    // through unchanged.
                    if (value.Num < 0)
                        toReturn = 4294967295 + value.Num + 1;
                    else
                        toReturn = value.Num;
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Indexed form of the unsigned read, with the same negative-to-unsigned mapping and the
        /// same -1 on failure.
        /// </summary>
        protected long SendGetUIntMessage(string oid, int index)
        {
            long toReturn = -1;

            oid = oid + "." + index;

            SnmpData snmpData = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }
            if (snmpData.ErrorStatus == 0)
            {
                SnmpValue value = snmpData.ToValue(0);

                if (value != null)
                {
                    if (value.Num < 0)
                        toReturn = 4294967295 + value.Num + 1;
                    else
                        toReturn = value.Num;
                }
            }

            return toReturn;
        }


        /// <summary>
        /// Returns the OID name of the object that follows oid, not its value, so repeated calls
        /// can step through a table. Returns an empty string on an error status.
        /// </summary>
        protected string SendGetNextOidMessage(string oid)
        {
            string toReturn = "";

            SnmpData snmpData = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, oid);


            if (snmpData.OpStatus == SnmpWrapper.OperationStatus.TIMEOUT)
            {
                throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
            }
            if (snmpData.ErrorStatus == 0)
            {
                toReturn = snmpData.GetOid(0);
            }

            return toReturn;
        }

        /// <summary>
        /// Looks up the adaptor from AdaptorFactory.Instance on every call instead of caching it in
        /// the instance.
        /// </summary>
        protected static ISnmpAdaptor GetSnmpAdaptor()
        {
            AdaptorFactory factory = AdaptorFactory.Instance;

            return factory.GetSnmpAdaptor();
        }

        /// <summary>
        /// Raises the timeout and retries for later requests, never below the values saved on the
        /// first call. With a saved timeout of 2000, a request of 5000 sets 5000 and a request of
        /// 1000 keeps 2000. Does nothing when Target is not an SnmpTarget.
        /// </summary>
        protected void setTimeoutSettings(int pTimeOut, int pRetries)
        {
            SnmpTarget snmpTarget = target as SnmpTarget;

            if (snmpTarget != null)
            {
                // Saves the originals only once, so repeated calls without a restore still compare
                // against the first values seen rather than ones already raised.
                if (originalTimeOut == -1)
                {
                    originalTimeOut = snmpTarget.Timeout;
                    originalRetries = snmpTarget.Retry;
                }
                snmpTarget.Timeout = Math.Max(pTimeOut, originalTimeOut);
                snmpTarget.Retry = Math.Max(pRetries, originalRetries);
            }
        }

        /// <summary>
        /// Puts back the values saved by the first setTimeoutSettings call, and changes nothing if
        /// no values were saved. The saved values stay, so a later setTimeoutSettings compares
        /// against them again.
        /// </summary>
        protected void restoreTimeoutSettings()
        {
            SnmpTarget snmpTarget = target as SnmpTarget;

            if (snmpTarget != null)
            {
                if (originalTimeOut != -1)
                {
                    snmpTarget.Timeout = originalTimeOut;
                    snmpTarget.Retry = originalRetries;
                }
            }
        }
        #endregion
    }
}
