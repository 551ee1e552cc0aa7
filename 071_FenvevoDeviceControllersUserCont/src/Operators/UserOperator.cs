/*
 * Base class for the user operators: it turns logical keys into SNMP OIDs through mibDictionary
 * and sends get and set requests to Target through the adaptor from AdaptorFactory. Indexed
 * overloads address a table row by appending "." and the row number to the OID. Set methods return
 * whether the device answered with error status 0, and throw UserControllerException on a
 * time-out. Get methods fall back to an empty string, 0 or -1 when the response has an error
 * status or no value. Target must be assigned before any request, since every call casts it to
 * SnmpTarget.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ICSharpCode.Core;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.UserController.Exceptions;

namespace Fenvevo.Device.Controllers.UserController.Operators
{
	internal class UserOperator
	{
		/// <summary>
		/// These are keys into mibDictionary, not OIDs; each one used must be present in the
		/// dictionary the operator was built with, or the lookup throws KeyNotFoundException.
		/// </summary>
		protected const string USER_LIST_VERSION = "kmUserListVersion";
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

		protected const string USER_ID_INDEX = "kmUserListIDindex";
		protected const string USER_ID_CHECK = "kmUserListIDcheck";
		protected const string USER_NAME = "kmUserListName";
		protected const string USER_LOGIN = "kmUserListLoginID";
		protected const string USER_PASSWORD = "kmUserListLoginPassword";
		protected const string USER_ACCOUNT_CODE = "kmUserListDepartmentCode";
		protected const string USER_AUTHORITY = "kmUsetListAuthority";
		protected const string USER_EMAIL = "kmUsetListEmail";
		protected const string USER_NAME_KANA = "kmUserListNameKana";

		protected const string USER_AUTH_ENABLE = "kmUserAuthenEnable";
		protected const string USER_AUTH_JOB_PERM = "kmUserAuthenJobPermission";
		protected const string USER_AUTH_DOMAIN_NAME = "kmUserAuthenSvrDomainName";
		protected const string USER_AUTH_HOST_NAME = "kmUserAuthenSvrHostName";

		protected const string KEY_ACNT_CODE = "kmGroupAccountNumber";
		protected const string KEY_ACNT_NAME = "kmGroupAccountName";
		protected const string KEY_ACNT_NUMBER = "kmGroupEntryNumber";
		protected const string KEY_ACNT_SECURITY_LOCK = "kmGroupSecurityLock";

		protected Adaptor adaptor;
		protected Target target;

		protected Dictionary<string, string> mibDictionary;

		#region constructor
		protected UserOperator(Dictionary<string, string> mibDictionary)
		{
			this.mibDictionary = mibDictionary;
		}
		#endregion

		#region properties
		/// <summary>
		/// Set by the caller after construction; every request casts it to SnmpTarget, so an
		/// instance of another Target type fails with InvalidCastException.
		/// </summary>
		public Target Target
		{
			get { return target; }
			set { target = value; }
		}
		#endregion

		#region protected methods
		/// <summary>
		/// Метод получения следующего индекса пользователя
		/// </summary>
		protected int GetNextUserIndex()
		{
			// Returns 0 when the response has an error status or no value, so 0 means no next
			// index was read.
			int result = 0;
			string oid = mibDictionary[USER_LIST_NEXT_USER_ID];

			SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (data.ErrorStatus == 0)
			{
				SnmpValue val = data.ToValue(0);
				if (val != null)
					result = (int)val.Num;
			}
			return result;
		}

		/// <summary>
		/// Метод получения количества пользователей
		/// </summary>
		protected int GetUserCount()
		{
			// Follows the same reading pattern as GetNextUserIndex on the total-count key; 0
			// covers both an empty table and a failed read.
			int result = 0;
			string oid = mibDictionary[USER_LIST_TOTAL_COUNT];

			SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (data.ErrorStatus == 0)
			{
				SnmpValue val = data.ToValue(0);
				if (val != null)
					result = (int)val.Num;
			}
			return result;
		}

		private string GetOid(string key)
		{
			// Null or empty keys are rejected with ArgumentException; a key absent from
			// mibDictionary throws KeyNotFoundException from the indexer.
			if (key == null || key.Equals(string.Empty))
			{
				throw new ArgumentException("key");
			}
			return mibDictionary[key];
		}
		#endregion

		#region SendSetMessage Methods
		protected bool SendSetMessage(string key, byte[] message)
		{
			// The byte array overloads pass the octets through as an OCTET STRING with no
			// conversion.
			SnmpValue value = new SnmpValue();
			value.Type = AsnType.OCTET_STRING;
			value.SetValue(message);

			string oid = GetOid(key);
			SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, value);
			// A time-out throws; any other failure reaches the caller only as false.
			if (data.OpStatus == SnmpWrapper.OperationStatus.OP_TIME_OUT)
			{
				throw new UserControllerException(ResourceService.GetString("exc_timeout"));
			}
			return (data.ErrorStatus == 0);
		}

		protected bool SendSetMessage(string key, byte[] message, int index)
		{
			SnmpValue value = new SnmpValue();
			value.Type = AsnType.OCTET_STRING;
			value.SetValue(message);

			string oid = GetOid(key);
			// Row addressing is the key's OID plus "." plus index; for example, index 5 targets
			// row 5 of that column.
			SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid + "." + index, value);
			if (data.OpStatus == SnmpWrapper.OperationStatus.OP_TIME_OUT)
			{
				throw new UserControllerException(ResourceService.GetString("exc_timeout"));
			}
			return (data.ErrorStatus == 0);
		}

		protected bool SendSetMessage(string key, string message)
		{
			SnmpValue value = new SnmpValue();
			value.Type = AsnType.OCTET_STRING;
			value.SetValue(message);

			string oid = GetOid(key);
			SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, value);
			if (data.OpStatus == SnmpWrapper.OperationStatus.OP_TIME_OUT)
			{
				throw new UserControllerException(ResourceService.GetString("exc_timeout"));
			}
			return (data.ErrorStatus == 0);
		}

		protected bool SendSetMessage(string key, string message, int index)
		{
			SnmpValue value = new SnmpValue();
			value.Type = AsnType.OCTET_STRING;
			// Only this indexed string overload replaces an empty string with a single NUL
			// character, so clearing a field sends one character rather than an empty octet
			// string.
			if (string.Empty.Equals(message))
			{
				message = "\x00";
			}
			value.SetValue(message);

			string oid = GetOid(key);
			SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid + "." + index, value);
			if (data.OpStatus == SnmpWrapper.OperationStatus.OP_TIME_OUT)
			{
				throw new UserControllerException(ResourceService.GetString("exc_timeout"));
			}
			return (data.ErrorStatus == 0);
		}

		/// <summary>
		/// Метод установки целочисленного значения
		/// </summary>
		protected bool SendSetMessage(string key, int message)
		{
			SnmpValue value = new SnmpValue();
			// Sent as an ASN.1 INTEGER rather than an octet string; the window start index and the
			// purge request use this form.
			value.Type = AsnType.INTEGER;
			value.SetValue(message);

			string oid = GetOid(key);
			SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid, value);
			if (data.OpStatus == SnmpWrapper.OperationStatus.OP_TIME_OUT)
			{
				throw new UserControllerException(ResourceService.GetString("exc_timeout"));
			}
			return (data.ErrorStatus == 0);
		}

		/// <summary>
		/// Метод установки целочисленного значения
		/// </summary>
		protected bool SendSetMessage(string key, int message, int index)
		{
			SnmpValue value = new SnmpValue();
			value.Type = AsnType.INTEGER;
			value.SetValue(message);

			string oid = GetOid(key);
			SnmpData data = GetSnmpAdaptor().SendSet((SnmpTarget)target, oid + "." + index, value);
			if (data.OpStatus == SnmpWrapper.OperationStatus.OP_TIME_OUT)
			{
				throw new UserControllerException(ResourceService.GetString("exc_timeout"));
			}
			return (data.ErrorStatus == 0);
		}
		#endregion

		#region SendGetMesssage Methods
		protected string SendGetMessage(string key)
		{
			// Decodes the octets as UTF-8; unlike the indexed overload, it keeps a lone NUL
			// character as returned.
			string result = string.Empty;
			UTF8Encoding enc = new UTF8Encoding();

			string oid = GetOid(key);
			SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (data.ErrorStatus == 0)
			{
				SnmpValue val = data.ToValue(0);
				if (val != null)
				{
					byte[] byteVal = val.Octet;
					if (byteVal != null)
					{
						result = enc.GetString(byteVal);
					}
				}
			}
			return result;
		}

		protected string SendGetMessage(string key, int index)
		{
			string result = string.Empty;
			UTF8Encoding enc = new UTF8Encoding();

			string oid = GetOid(key) + "." + index;
			SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (data.OpStatus == SnmpWrapper.OperationStatus.OP_TIME_OUT)
			{
				throw new UserControllerException(ResourceService.GetString("exc_timeout"));
			}
			if (data.ErrorStatus == 0)
			{
				SnmpValue val = data.ToValue(0);
				if (val != null)
				{
					byte[] byteVal = val.Octet;
					if (byteVal != null)
					{
						result = enc.GetString(byteVal);
						// A lone NUL character is what the indexed string setter writes for an
						// empty value, so it is read back as an empty string.
						if (result.Equals("\x00"))
						{
							result = string.Empty;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Reads all keys for one row in a single request. Results follow the order of keys;
		/// values that are null or have no octets are returned as empty strings, so positions
		/// line up with keys. An error status yields an empty array. INTEGER values
		/// come back as decimal text.
		/// </summary>
		protected string[] SendGetMessage(List<string> keys, int index)
		{
			// One OID per key, all with the same row suffix, so a single request reads several
			// columns of one row.
			List<string> oids = new List<string>();
			foreach (string akey in keys)
			{
				oids.Add(GetOid(akey) + "." + index);
			}
			SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oids.ToArray());

			if (data.OpStatus == SnmpWrapper.OperationStatus.OP_TIME_OUT)
			{
				throw new UserControllerException(ResourceService.GetString("exc_timeout"));
			}
			List<string> result = new List<string>();
			if (data.ErrorStatus == 0)
			{
				UTF8Encoding enc = new UTF8Encoding();
				for (int i = 0; i < keys.Count; i++)
				{
					// Values are matched to keys by position i, which relies on the response
					// listing them in request order.
					SnmpValue value = data.ToValue(i);
					if (value != null)
					{
						if (value.Type == AsnType.INTEGER)
						{
							result.Add(value.Num.ToString());
						}
						else
						{
							byte[] bytes = value.Octet;
							if (bytes != null)
							{
								string text = enc.GetString(bytes);
								if (text.Equals("\x00"))
								{
									text = string.Empty;
								}
								result.Add(text);
							}
							else
							{
								result.Add(string.Empty);
							}
						}
					}
					else
					{
						result.Add(string.Empty);
					}
				}
			}
			return result.ToArray();
		}

		protected int SendGetIntMessage(string key)
		{
			// -1 is returned on an error status or missing value, and callers test for it, so a
			// device value of -1 cannot be told apart from a failed read.
			int result = -1;

			string oid = mibDictionary[key];
			SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (data.OpStatus == SnmpWrapper.OperationStatus.OP_TIME_OUT)
			{
				throw new UserControllerException(ResourceService.GetString("exc_timeout"));
			}

			if (data.ErrorStatus == 0)
			{
				SnmpValue val = data.ToValue(0);
				if (val != null)
				{
					result = (int)val.Num;
				}
			}
			return result;
		}

		protected int SendGetIntMessage(string key, int index)
		{
			int result = -1;

			// Looks the key up directly rather than through GetOid, so a null key throws from the
			// dictionary instead of ArgumentException.
			string oid = mibDictionary[key] + "." + index;
			SnmpData data = GetSnmpAdaptor().SendGet((SnmpTarget)target, oid);
			if (data.OpStatus == SnmpWrapper.OperationStatus.OP_TIME_OUT)
			{
				throw new UserControllerException(ResourceService.GetString("exc_timeout"));
			}
			if (data.ErrorStatus == 0)
			{
				SnmpValue val = data.ToValue(0);
				if (val != null)
				{
					result = (int)val.Num;
				}
			}
			return result;
		}
		#endregion

		protected static ISnmpAdaptor GetSnmpAdaptor()
		{
			// Fetched from the factory singleton on every call.
			AdaptorFactory factory = AdaptorFactory.Instance;
			return factory.GetSnmpAdaptor();
		}
	}
}
