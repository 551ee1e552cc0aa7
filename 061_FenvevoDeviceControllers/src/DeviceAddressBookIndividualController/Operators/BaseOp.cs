/*
 * Wraps SNMP get, get-next and set requests against one device target for the address book
 * operators that derive from it. Each helper fetches the shared adaptor from the factory, sends
 * one request to the stored Target cast to SnmpTarget, and turns the reply into a bool, string,
 * int, byte array or OID string. On some paths a timeout throws an
 * IndvAddressBookControllerException carrying the localized "ab_timeout" text, while other paths
 * fall back to an empty or sentinel value. Target must be assigned before any request, and timeout
 * and retry values can be raised and later restored on that same target object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;


namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.Operators {
	/// <summary>
	/// Provides basic SNMP functionality for the specialized Operator classes.
	/// </summary>
	public class BaseOp {

		/// <summary>
		/// Used by every request, cast to SnmpTarget; a target of another type makes those casts
		/// throw InvalidCastException, while setTimeoutSettings and restoreTimeoutSettings just
		/// skip it.
		/// </summary>
		private Target target;
		/// <summary>
		/// Controller that owns this operator, set once by the constructor and only readable by
		/// derived classes.
		/// </summary>
		private IDeviceIndvAddressBookController _parent;

		public Target Target {
			get { return target; }
			set { target = value; }
		}

		protected IDeviceIndvAddressBookController Parent {
			get { return _parent; }
		}

		/// <summary>
		/// -1 marks that no original settings have been captured yet; setTimeoutSettings fills both
		/// fields on its first call against an SnmpTarget.
		/// </summary>
		private int originalTimeOut = -1;
		private int originalRetries = -1;

		/// <summary>
		/// Only the parent is stored here; Target has to be set through its property before any
		/// Send call.
		/// </summary>
		protected BaseOp(IDeviceIndvAddressBookController Parent) {
			_parent = Parent;
		}

		#region SNMP basis functions
		protected bool SendSetMessage(string oid, byte[] message) {
			SnmpValue term = new SnmpValue();
			// Type 4 sends the bytes as an octet string; the int overloads use type 2.
			term.Type = 4;
			term.SetValue(message);
			SnmpData ret = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, term);
			// Only a transport timeout throws; any other failure comes back as false.
			if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut)
			{
				throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
			}
			return ret.ErrorStatus == SnmpData.NoError;
		}

        /// <summary>
        /// Same as the byte overload, but the target timeout is lifted to at least minTimeout for
        /// this one request.
        /// </summary>
        protected bool SendSetMessage(int minTimeout, string oid, byte[] message)
        {
            SnmpValue term = new SnmpValue();
            term.Type = 4;
            term.SetValue(message);

            // Example: with a timeout of 5000 and a minTimeout of 30000 the request uses 30000;
            // with 40000 it stays 40000. The finally block puts the old value back even when the
            // timeout exception is thrown.
            int oldTimeout = ((SnmpTarget)target).Timeout;
            ((SnmpTarget)target).Timeout = (((SnmpTarget)target).Timeout < minTimeout) ? minTimeout : ((SnmpTarget)target).Timeout;
            try
            {
                SnmpData ret = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, term);
                if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
                }
                return ret.ErrorStatus == SnmpData.NoError;
            }
            finally
            {
                ((SnmpTarget)target).Timeout = oldTimeout;
            }
        }

        protected bool SendSetMessage(string oid, byte[] message, int index) {
			SnmpValue term = new SnmpValue();
			term.Type = 4;
			term.SetValue(message);
			oid = oid + "." + index.ToString();
			SnmpData ret = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, term);
			if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut) {
				throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
			}
			return ret.ErrorStatus == SnmpData.NoError;
		}

		protected bool SendSetMessage(string oid, string message) {
			SnmpValue term = new SnmpValue();
			term.Type = 4;
			term.SetValue(message);
			SnmpData ret = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, term);
			if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut) {
				throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
			}
			return ret.ErrorStatus == SnmpData.NoError;
		}

		protected bool SendSetMessage(string oid, string message, int index) {
			SnmpValue term = new SnmpValue();
			term.Type = 4;
			term.SetValue(message);
			oid = oid + "." + index.ToString();
			SnmpData ret = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, term);
			if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut) {
				throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
			}
			return ret.ErrorStatus == SnmpData.NoError;
		}

		/// <summary>
		/// SendSetMessage
		/// </summary>
		/// <param name="oid">at which place in snmp-tree the value must be written</param>
		/// <param name="message">the value which should be written</param>
		protected bool SendSetMessage(string oid, int message) {
			SnmpValue term = new SnmpValue();
			term.Type = 2;
			term.SetValue(message);
			SnmpData ret = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, term);
			if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut) {
				throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
			}
			return ret.ErrorStatus == SnmpData.NoError;
		}

		protected bool SendSetMessage(string oid, int message, int index) {
			SnmpValue term = new SnmpValue();
			term.Type = 2;
			term.SetValue(message);
			oid = oid + "." + index.ToString();
			SnmpData ret = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, term);
			if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut) {
				throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
			}
			return ret.ErrorStatus == SnmpData.NoError;
		}

		//checks if the oid is supported
		protected bool SendCheckGetMessage(string oid) {
			// OpStatus is not checked, so a timeout does not throw here; the result is true only
			// when the device reports no error.
			SnmpData ret = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (ret.ErrorStatus == SnmpData.NoError) {
				return true;
			}
			return false;
		}

		protected string SendGetMessage(string oid) {
			string toReturn = string.Empty;
			UTF8Encoding textconvert = new UTF8Encoding();
			// No timeout check: any failure, a missing value or a non-octet value yields an empty
			// string.
			SnmpData ret = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (ret.ErrorStatus == SnmpData.NoError) {
				SnmpValue tmpValue = ret.ToValue(0);
				if (tmpValue != null) {
					if (tmpValue.Octet != null) {
						toReturn = textconvert.GetString(tmpValue.Octet);
						// A reply that holds a single NUL character is treated the same as an
						// empty value.
						if (toReturn.Equals("\0")) {
							toReturn = string.Empty;
						}
					}
				}
			}
			return toReturn;
		}

		/// <summary>
		/// Returns one string per requested OID, in request order, so the array length always
		/// equals oids.Count.
		/// </summary>
		protected string[] SendGetMessage(List<string> oids) {
			SnmpData ret = GetSnmpAdaptor().SendGet((SnmpTarget)target, oids.ToArray());
			List<string> toReturn = new List<string>();
			if (ret.ErrorStatus == SnmpData.NoError) {
				UTF8Encoding textconvert = new UTF8Encoding();
				for (int i = 0; i < oids.Count; i++) {
					SnmpValue tmpValue = ret.ToValue(i);
					if (tmpValue != null) {
						// Integer values become their decimal text, octet strings are decoded as
						// UTF-8, and anything else becomes an empty string.
						if (tmpValue.Type == 2) {
							toReturn.Add(tmpValue.Num.ToString());
						} else if (tmpValue.Octet != null) {
							string tmpOut = textconvert.GetString(tmpValue.Octet);
							if (tmpOut.Equals("\0")) {
								toReturn.Add(string.Empty);
							} else {
								toReturn.Add(tmpOut);
							}
						} else {
							toReturn.Add(string.Empty);
						}
					} else {
						toReturn.Add(string.Empty);
					}
				}
			} else {
				//Retrieve each oid individually
				UTF8Encoding textconvert = new UTF8Encoding();
				// When the combined GET fails, each OID is fetched on its own so that one failing
				// OID does not blank the others; each failure adds an empty string at that
				// position.
				foreach (string oid in oids) {
					ret = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
					if (ret.ErrorStatus == SnmpData.NoError) {
						SnmpValue tmpValue = ret.ToValue(0);
						if (tmpValue != null) {
							if (tmpValue.Type == 2) {
								toReturn.Add(tmpValue.Num.ToString());
							} else if (tmpValue.Octet != null) {
								string tmpOut = textconvert.GetString(tmpValue.Octet);
								if (tmpOut.Equals("\0")) {
									toReturn.Add(string.Empty);
								} else {
									toReturn.Add(tmpOut);
								}
							} else {
								toReturn.Add(string.Empty);
							}
						} else {
							toReturn.Add(string.Empty);
						}
					} else {
						toReturn.Add(string.Empty);
					}
				}
			}
			return toReturn.ToArray();
		}

		/// <summary>
		/// Returns the raw octets with no decoding, or null when the request failed or returned no
		/// value.
		/// </summary>
		protected byte[] SendGetBytesMessage(string oid) {
			byte[] data = null;
			UTF8Encoding textconvert = new UTF8Encoding();
			SnmpData ret = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (ret.ErrorStatus == SnmpData.NoError) {
				SnmpValue tmpValue = ret.ToValue(0);
				if (tmpValue != null) {
					data = tmpValue.Octet;
				}
			}
			return data;
		}

		/// <summary>
		/// Unlike the single-OID string overload, this one throws on timeout before looking at the
		/// error status.
		/// </summary>
		protected string SendGetMessage(string oid, int index) {
			string toReturn = string.Empty;
			UTF8Encoding textconvert = new UTF8Encoding();
			oid = oid + "." + index.ToString();
			SnmpData ret = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut)
			{
				throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
			}
			if (ret.ErrorStatus == SnmpData.NoError)
			{
				SnmpValue tmpValue = ret.ToValue(0);
				if (tmpValue != null) {
					if (tmpValue.Octet != null) {
						toReturn = textconvert.GetString(tmpValue.Octet);
						if (toReturn.Equals("\0")) {
							toReturn = string.Empty;
						}
					}
				}
			}
			return toReturn;
		}

		protected int SendGetIntMessage(string oid) {
			// -1 is returned for an error or a missing value, so a device value of -1 cannot be
			// told apart from a failure.
			int toReturn = -1;
			SnmpData ret = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut)
			{
				throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
			}
			if (ret.ErrorStatus == SnmpData.NoError) {
				SnmpValue tmpValue = ret.ToValue(0);
				if (tmpValue != null) {
					toReturn = (int)tmpValue.Num;
				}
			}
			return toReturn;
		}

		protected int SendGetIntMessage(string oid, int index) {
			int toReturn = -1;
			oid = oid + "." + index.ToString();
			SnmpData ret = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut)
			{
				throw new  IndvAddressBookControllerException (ResourceService.GetString("ab_timeout"));
			}
			if (ret.ErrorStatus == SnmpData.NoError) {
				SnmpValue tmpValue = ret.ToValue(0);
				if (tmpValue != null) {
					toReturn = (int)tmpValue.Num;
				}
			}
			return toReturn;
		}

		/// <summary>
		/// Uses GETNEXT to fetch the OID after the oid parameter.  This is used to find out what the next
		/// available index of an object is on the target device, Eg ndStName.*, ndPageCount.*.
		/// </summary>
		/// <param name="oid">The OID to GETNEXT from.</param>
		/// <returns>An OID string.</returns>
		protected string SendGetNextOidMessage(string oid) {
			string toReturn = "";
			// Returns the OID of the first object after the given one, or an empty string when the
			// device reports an error.
			SnmpData ret = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, oid);
			if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut) {
				throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
			}
			if (ret.ErrorStatus == SnmpData.NoError) {
				toReturn = ret.GetOid(0);
			}
			return toReturn;
		}

        /// <summary>
        /// Uses GETNEXT to fetch the OID after the oid parameter.  This is used to find out what the next
        /// available index of an object is on the target device, Eg ndStName.*, ndPageCount.*.
        /// </summary>
        /// <param name="oid">The OID to GETNEXT from.</param>
        /// <returns>An OID string.</returns>
        protected string SendGetNextOidMessage(string oid, int minTimeout)
        {
            // The timeout is raised to at least minTimeout and restored in finally, the same way
            // as in the minTimeout set overload.
            string toReturn = "";
            int oldTimeout = ((SnmpTarget)target).Timeout;
            ((SnmpTarget)target).Timeout = (((SnmpTarget)target).Timeout < minTimeout) ? minTimeout : ((SnmpTarget)target).Timeout;
            try
            {
                SnmpData ret = GetSnmpAdaptor().SendGetNext((SnmpTarget)target, oid);
                if (ret.OpStatus == SnmpWrapper.OperationStatus.TimeOut)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("ab_timeout"));
                }
                if (ret.ErrorStatus == SnmpData.NoError)
                {
                    toReturn = ret.GetOid(0);
                }
                return toReturn;
            }
            finally
            {
                ((SnmpTarget)target).Timeout = oldTimeout;
            }
        }

		/// <summary>
		/// Uses a plain GET to check if an OID is valid.
		/// </summary>
		protected string SendGetOidMessage(string oid) {
            // Returns null rather than an empty string on failure, so callers can tell a failed
            // lookup from an empty value; a successful reply is rendered with the value's
            // ToString.
            string toReturn = null;
            SnmpData ret = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
            if (ret.ErrorStatus == SnmpData.NoError) {
                SnmpValue tmpValue = ret.ToValue(0);
                if (tmpValue != null) {
                    toReturn = tmpValue.ToString();
                }
            } 

            return toReturn;
        }

		#endregion

		protected static ISnmpAdaptor GetSnmpAdaptor() {
			// A new lookup is made on the factory singleton on each call; no adaptor is cached in
			// this class.
			return AdaptorFactory.Instance.GetSnmpAdaptor();
		}

		/// <summary>
		/// Raises timeout and retries but never lowers them below the first captured values.
		/// Example: original 5000 ms and 2 retries, a call with (20000, 5) sets 20000 and 5, and a
		/// later call with (1000, 1) sets 5000 and 2.
		/// </summary>
		protected void setTimeoutSettings(int pTimeOut, int pRetries) {
			SnmpTarget st = target as SnmpTarget;
			if (st != null) {

				// Only store the original once.
				if (originalTimeOut == -1) {
					originalTimeOut = st.Timeout;
					originalRetries = st.Retry;
				}

				// Always apply the new settings, unless above the max already.
				st.Timeout = Math.Max(pTimeOut, originalTimeOut);
				st.Retry = Math.Max(pRetries, originalRetries);
			}
		}

		/// <summary>
		/// Does nothing if setTimeoutSettings never captured values. The captured originals are
		/// kept afterwards, so a later setTimeoutSettings still compares against them.
		/// </summary>
		protected void restoreTimeoutSettings() {
			SnmpTarget st = target as SnmpTarget;
			if (st != null && originalTimeOut != -1) {
				st.Timeout = originalTimeOut;
				st.Retry = originalRetries;
			}
		}
	}
}
