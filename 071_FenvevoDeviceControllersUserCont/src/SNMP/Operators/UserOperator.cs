/*
 * Base class for the SNMP user operators. It holds the key names, the MIB dictionary that maps
 * each key to an OID, and the target device, and wraps SNMP get and set calls into typed helpers.
 * Each helper looks up the OID, appends "." plus the row index for table columns, sends through
 * the adaptor from AdaptorFactory, and turns the response into a bool, a string or an int. Target
 * must be set before any call, since every helper casts it to SnmpTarget. Most helpers throw
 * UserControllerException on timeout, while device errors come back as false, an empty string, 0
 * or -1 for the caller to check.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.UserController.Exceptions;

namespace Fenvevo.Device.Controllers.UserController.SNMP.Operators
{
	internal class UserOperator
	{
		#region Keys
		// User List
		protected const string USER_LIST_VERSION = "kmUserListVersion";
		/// <summary>
		/// Each constant is a key into mibDictionary, not an OID itself.
		/// </summary>
		protected const string USER_LIST_TOTAL_COUNT = "kmUserListTotalCount";
		protected const string USER_LIST_COUNTER_MAX = "kmUserListCounterMax";
		protected const string USER_LIST_NEXT_USER_ID = "kmUserListIDcheckMin";
		protected const string USER_LIST_REMOVE_USER = "kmUserListPurge";
		protected const string USER_LIST_SECURITY_LOCK = "kmUserListSecurtyLock";
		protected const string USER_LIST_SECURITY_MODE = "kmUserListSecurityMode";
		protected const string USER_LIST_SECURITY_CHECK = "kmUserListMemberCheck";
		protected const string USER_LIST_INDEX_MAX = "kmUserListIDindexMax";
		protected const string USER_LIST_START_INDEX = "kmUserListStartIndexNum";
		protected const string USER_LIST_LOGIN_TO_INDEX_SET = "kmUserListLoginIDtoIndexSetLoginID";
		protected const string USER_LIST_LOGIN_TO_GET_INDEX = "kmUserListLoginIDtoIndexGetIndex";
		protected const string USER_LIST_CREATE_USER = "kmUserListCreateUser";
		protected const string USER_LIST_REMOVE_BY_LOGIN = "kmUserListPurgeByLoginID";
		protected const string USER_LIST_UPDATE_COUNT = "kmUserListUpdateCount";

		// User (multiple)
		protected const string USER_ID_INDEX = "kmUserListIDindex";
		protected const string USER_ID_CHECK = "kmUserListIDcheck";
		protected const string USER_NAME = "kmUserListName";
		protected const string USER_LOGIN = "kmUserListLoginID";
		protected const string USER_PASSWORD = "kmUserListLoginPassword";
		protected const string USER_ACCOUNT_CODE = "kmUserListDepartmentCode";
		protected const string USER_AUTHORITY = "kmUsetListAuthority";
		protected const string USER_EMAIL = "kmUsetListEmail";
		protected const string USER_NAME_KANA = "kmUserListNameKana";

		// User authentication
		protected const string USER_AUTH_ENABLE = "kmUserAuthenEnable";
		protected const string USER_AUTH_JOB_PERM = "kmUserAuthenJobPermission";
		protected const string USER_AUTH_DOMAIN_NAME = "kmUserAuthenSvrDomainName";
		protected const string USER_AUTH_HOST_NAME = "kmUserAuthenSvrHostName";
		
		//Account codes List
		protected const string KEY_ACNT_CODE =			"kmGroupAccountNumber";
		protected const string KEY_ACNT_NAME =			"kmGroupAccountName";
		protected const string KEY_ACNT_NUMBER =		"kmGroupEntryNumber";
		protected const string KEY_ACNT_SECURITY_LOCK =	"kmGroupSecurityLock";
		#endregion Keys

		protected Adaptor adaptor;

		/// <summary>
		/// Every helper casts this to SnmpTarget, so it must hold an SnmpTarget instance before any
		/// call.
		/// </summary>
		protected Target target;

		/// <summary>
		/// Maps key constants to OID strings; a key missing from it throws KeyNotFoundException
		/// from the indexer.
		/// </summary>
		protected Dictionary<string, string> mibDictionary;

		protected UserOperator(Dictionary<string, string> mibDictionary)
		{
			this.mibDictionary = mibDictionary;
		}

		#region public properties
		public Target Target
		{
			get { return target; }
			set { target = value;  }
		}
		#endregion public properties

		#region protected methods
		/// <summary>
		/// Returns the device's next free user ID, or 0 when the response has an error status or no
		/// value. Only ErrorStatus is checked here, not OpStatus.
		/// </summary>
		protected int GetNextUserIndex()
		{
			int id = 0;

			// Uses the dictionary indexer directly instead of GetOid, so the empty-key check is
			// bypassed.
			string key = this.mibDictionary[UserOperator.USER_LIST_NEXT_USER_ID];
			SnmpData response = GetSnmpAdaptor().SendGet((SnmpTarget)target, key);

			if (response.ErrorStatus == 0)
			{
				SnmpValue val = response.ToValue(0);
				if (val != null)
				{
					id = (int) val.Num;
				}
			}

			return id;
		}

		/// <summary>
		/// Total number of users on the device, or 0 on an error status or missing value; OpStatus
		/// is not checked.
		/// </summary>
		protected int GetUserCount()
		{
			int count = 0;

			string key = this.mibDictionary[UserOperator.USER_LIST_TOTAL_COUNT];
			SnmpData response = GetSnmpAdaptor().SendGet((SnmpTarget)target, key);

			if (response.ErrorStatus == 0)
			{
				SnmpValue val = response.ToValue(0);
				if (val != null)
				{
					count = (int) val.Num;
				}
			}

			return count;
		}

		/// <summary>
		/// A null or empty key throws ArgumentException before the lookup. Unknown keys throw from
		/// the dictionary indexer.
		/// </summary>
		private string GetOid(string key)
		{
			if (key == null || key.Equals(string.Empty))
			{
				throw new ArgumentException("key");
			}

			string oid = this.mibDictionary[key];
			return oid;
		}

		/// <summary>
		/// Sends raw bytes as an octet string to a scalar OID. Returns false on a device error and
		/// throws only on timeout.
		/// </summary>
		protected bool SendSetMessage(string key, byte[] message)
		{
			SnmpValue val = new SnmpValue();
			val.Type = SnmpValue.TEXTSTRING;
			val.SetValue(message);

			string oid = GetOid(key);

			SnmpData response = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, val);
			
			if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new UserControllerException("exc_timeout");
			}

			return response.ErrorStatus == 0;
		}

		/// <summary>
		/// For this one set the target timeout is raised to at least minTimeout, and the old value
		/// is restored in finally, even when the timeout exception is thrown. For example, target
		/// 2000 with minTimeout 5000 sends with 5000, while target 8000 keeps 8000. The target is
		/// shared, so any other call made during the set sees the raised value.
		/// </summary>
		protected bool SendSetMessage(int minTimeout, string key, byte[] message)
		{
			SnmpValue val = new SnmpValue();
			val.Type = SnmpValue.TEXTSTRING;
			val.SetValue(message);

			string oid = GetOid(key);

			var oldTimeout = ((SnmpTarget)this.target).Timeout;
            ((SnmpTarget)this.target).Timeout = ((SnmpTarget)this.target).Timeout < minTimeout ? minTimeout : ((SnmpTarget)this.target).Timeout;
			try
			{
				SnmpData response = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, val);

				if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
				{
					throw new UserControllerException("exc_timeout");
				}

				return response.ErrorStatus == 0;
			}
			finally
			{
				((SnmpTarget)this.target).Timeout = oldTimeout;
			}
		}

		protected bool SendSetMessage(string key, byte[] message, int index)
		{
			SnmpValue val = new SnmpValue();
			val.Type = SnmpValue.TEXTSTRING;
			val.SetValue(message);

			string oid = GetOid(key);

			// Table columns are addressed as OID + "." + index. Index 3 selects row 3 of the
			// current window.
			SnmpData response = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid + "." + index, val);

			if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new UserControllerException("exc_timeout");
			}

			return response.ErrorStatus == 0;
		}

		protected bool SendSetMessage(string key, string message)
		{
			SnmpValue val = new SnmpValue();
			val.Type = SnmpValue.TEXTSTRING;
			val.SetValue(message);

			string oid = GetOid(key);

			SnmpData response = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, val);

			if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new UserControllerException("exc_timeout");
			}

			return response.ErrorStatus == 0;
		}

		protected bool SendSetMessage(string key, string message, int index)
		{
			SnmpValue val = new SnmpValue();
			val.Type = SnmpValue.TEXTSTRING;
			// An empty string is sent as a single NUL. The indexed getters turn a lone NUL back
			// into an empty string.
			if (string.Empty.Equals(message))
				message = "\0";
			val.SetValue(message);

			string oid = GetOid(key);

			SnmpData response = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid + "." + index, val);

			if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new UserControllerException("exc_timeout");
			}

			return response.ErrorStatus == 0;
		}

		protected bool SendSetMessage(string key, int message)
		{
			SnmpValue val = new SnmpValue();
			val.Type = SnmpValue.INTEGER;
			// The int is widened to long for SetValue and sent with the INTEGER type.
			val.SetValue((long)message);

			string oid = GetOid(key);

			SnmpData response = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, val);

			if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new UserControllerException("exc_timeout");
			}

			return response.ErrorStatus == 0;
		}

		protected bool SendSetMessage(string key, int message, int index)
		{
			SnmpValue val = new SnmpValue();
			val.Type = SnmpValue.INTEGER;
			val.SetValue((long)message);

			string oid = GetOid(key);

			SnmpData response = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid + "." + index, val);

			if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new UserControllerException("exc_timeout");
			}

			return response.ErrorStatus == 0;
		}

		/// <summary>
		/// Decodes the octet value as UTF-8 and returns an empty string on error or a missing
		/// value. Unlike the indexed overload it checks no timeout and keeps a lone NUL as is.
		/// </summary>
		protected string SendGetMessage(string key)
		{
			string res = string.Empty;
			UTF8Encoding encoding = new UTF8Encoding();

			string oid = GetOid(key);

			SnmpData response = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

			if (response.ErrorStatus == 0)
			{
				SnmpValue val = response.ToValue(0);
				if (val != null)
				{
					byte[] bytes = val.Octet;
					if (bytes != null)
					{
						res = encoding.GetString(bytes);
					}
				}
			}

			return res;
		}

		protected string SendGetMessage(string key, int index)
		{
			string res = string.Empty;
			UTF8Encoding encoding = new UTF8Encoding();

			// The row index is appended after the OID lookup, so GetOid still validates the bare
			// key.
			string oid = GetOid(key) + "." + index;

		    SnmpData response = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

            if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new UserControllerException("exc_timeout");
            }

			if (response.ErrorStatus == 0)
			{
				SnmpValue val = response.ToValue(0);
				if (val != null)
				{
					byte[] bytes = val.Octet;
					if (bytes != null)
					{
						res = encoding.GetString(bytes);

						if (res.Equals("\0")) // why this is set by some devices?
							res = string.Empty;
					}
				}
			}

			return res;
		}

		/// <summary>
		/// Values that are null, or that have no octets, are returned as empty strings, so
		/// positions line up with keys. A device error gives an
		/// empty array.
		/// </summary>
		protected string[] SendGetMessage(List<string> keys, int index)
		{
			// All OIDs go out in one get request, each carrying the same row index.
			List<string> oids = new List<string>();
            foreach (string key in keys)
                oids.Add(GetOid(key) +"."+index);

            SnmpData response = GetSnmpAdaptor().SendGet((SnmpTarget)target, oids.ToArray());

            if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
            {
                throw new UserControllerException("exc_timeout");
            }

            List<string> results = new List<string>();

            if (response.ErrorStatus == 0)
            {
            	UTF8Encoding encoding = new UTF8Encoding();
                // Integer-typed values are returned as decimal text rather than decoded as octets.
                for (int i=0; i<keys.Count;++i)
                {
                	SnmpValue val = response.ToValue(i);
                	if (val != null)
                	{
                		if (val.Type == SnmpValue.INTEGER)
                		{
                			results.Add(val.Num.ToString());
                		}
                		else
                		{
                			byte[] bytes = val.Octet;
                			if (bytes != null)
                			{
                				string text = encoding.GetString(bytes);
                				if (text.Equals("\0"))
                					text = string.Empty;
                				results.Add(text);
                			}
                			else
                			{
                				results.Add(string.Empty);
                			}
                		}
                	}
                	else
                	{
                		results.Add(string.Empty);
                	}
                }
            }

			return results.ToArray();
		}

		/// <summary>
		/// Returns -1 on an error status or a missing value; InitIndexing and IsUserUsed treat -1
		/// as failure. The cast from Num truncates values outside int range in the default
		/// unchecked context.
		/// </summary>
		protected int SendGetIntMessage(string key)
		{
			int res = -1;

			// Uses the indexer instead of GetOid, so there is no empty-key check.
			string oid = this.mibDictionary[key];
			SnmpData response = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);

			if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new UserControllerException("exc_timeout");
			}

			if (response.ErrorStatus == 0)
			{
				SnmpValue val = response.ToValue(0);
				if (val != null)
				{
					res = (int) val.Num;
				}
			}

			return res;
		}

		protected int SendGetIntMessage(string key, int index)
		{
			int res = -1;

			string oid = this.mibDictionary[key] + "." + index;

			SnmpData response = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (response.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new UserControllerException("exc_timeout");
			}
			if (response.ErrorStatus == 0)
			{
				SnmpValue val = response.ToValue(0);
				if (val != null)
				{
					res = (int) val.Num;
				}
			}

			return res;
		}


		/// <summary>
		/// Fetched from the factory singleton on every call and not cached in the adaptor field.
		/// </summary>
		protected static ISnmpAdaptor GetSnmpAdaptor()
		{
			AdaptorFactory factory = AdaptorFactory.Instance;
			return factory.GetSnmpAdaptor();
		}
		#endregion protected methods

	}
}
