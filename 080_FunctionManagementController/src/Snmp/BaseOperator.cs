using System.Globalization;
using System.Text;

namespace FunctionManagement.Controller.Snmp
{
	using System;
	using System.Collections.Generic;
	using Exceptions;
	using Fenvevo.Core.Adaptors;
	using Fenvevo.Core.Adaptors.Interfaces;
	using Fenvevo.Core.Adaptors.Snmp;

	/// <summary>
	/// Base operator class
	/// </summary>
	public class BaseOperator
	{
		/// <summary>
		/// Mask Printer Error Key
		/// </summary>
		protected const string PRINTER_DETECTED_ERROR_STATE = "hrPrinterDetectedErrorState";

		/// <summary>
		/// Printer Error Status
		/// </summary>
		protected const string PRINTER_STATUS = "hrPrinterStatus";

		/// <summary>
		/// MFP Device Status
		/// </summary>
		protected const string DEVICE_STATUS = "hrDeviceStatus";

		/// <summary>
		/// Lock User List OID
		/// </summary>
		protected const string USER_LIST_SECURITY_LOCK = "kmUserListSecurtyLock";

		/// <summary>
		/// Application ID OID
		/// </summary>
		protected const string OID_APPLICATION_ID = "KmApplicationID";

		/// <summary>
		/// Application Name OID
		/// </summary>
		protected const string OID_APPLICATION_NAME = "KmApplicationName";

		/// <summary>
		/// Application Version OID
		/// </summary>
		protected const string OID_APPLICATION_VERSION = "KmApplicationVersion";

		/// <summary>
		/// Application State OID
		/// </summary>
		protected const string OID_APPLICATION_STATE = "KmApplicationState";

		/// <summary>
		/// SnmpTarget
		/// </summary>
		protected Target target;

		/// <summary>
		/// MIB dictionary
		/// </summary>
		protected Dictionary<string, string> mibDictionary;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="mibDictionary"></param>
		protected BaseOperator(Dictionary<string, string> mibDictionary)
		{
			// The dictionary maps the key names used by derived operators to OID strings; it is
			// held by reference, not copied.
			this.mibDictionary = mibDictionary;
		}

		/// <summary>
		/// SnmpTarget
		/// </summary>
		public Target Target
		{
			// The target must be an SnmpTarget; every send casts it and fails with an invalid cast
			// otherwise.
			get { return this.target; }
			set { this.target = value; }
		}

		/// <summary>
		/// Get OID from MIB Dictionary
		/// </summary>
		/// <param name="key">Dictionary key</param>
		/// <returns>string OID</returns>
		private string GetOid(string key)
		{
			// Guards only null and empty keys; a key absent from the dictionary throws the
			// dictionary's own KeyNotFoundException.
			if (key == null || key.Equals(string.Empty))
			{
				throw new ArgumentException("key");
			}

			return this.mibDictionary[key];
		}

		/// <summary>
		/// Snmp Set enumeriy message to device..
		/// </summary>
		/// <param name="key"> Dictionary key </param>
		/// <param name="message"> Command OctetString</param>
		/// <returns> Send result</returns>
		protected bool SendSetMessage(string key, byte[] message)
		{
			// The bytes are sent unchanged as an OCTET STRING.
			SnmpValue setValue = new SnmpValue { Type = ASN1.Tag.OCTETSTRING };
			setValue.SetValue(message);

			// Every write follows the same rule: a timeout throws OptionalKitException, otherwise
			// the result is true only when the device reports error status 0.
			string tag = GetOid(key);

			SnmpData setData = GetSnmpAdaptor().SendSet(
				(SnmpTarget)this.target, tag, setValue);
			if (setData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			return setData.ErrorStatus == 0;
		}

		/// <summary>
		/// Snmp Set enumeriy message to device..
		/// </summary>
		/// <param name="minTimeout">Send message Interval time  </param>
		/// <param name="key"> Dictionary key </param>
		/// <param name="message"> Command OctetString</param>
		/// <returns> Send result</returns>
		protected bool SendSetMessage(int minTimeout, string key, byte[] message)
		{
			SnmpValue setValue = new SnmpValue { Type = ASN1.Tag.OCTETSTRING };
			setValue.SetValue(message);

			string tag = GetOid(key);

			// Lengthen the target's wait to at least minTimeout for this one write; a larger
			// existing timeout is kept as it is (e.g. 2000 stays 2000 when minTimeout is 1500,
			// 1000 becomes 1500). The finally block restores the saved value even when the timeout
			// exception is thrown, so later calls on the shared target see the old wait.
			int savedTimeout = ((SnmpTarget)this.target).Timeout;
			((SnmpTarget)this.target).Timeout = ((SnmpTarget)this.target).Timeout < minTimeout ? minTimeout : ((SnmpTarget)this.target).Timeout;
			try
			{
				SnmpData setData = GetSnmpAdaptor().SendSet(
					(SnmpTarget)this.target, tag, setValue);
				if (setData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
				{
					throw new OptionalKitException("exc_timeout");
				}

				return setData.ErrorStatus == 0;
			}
			finally
			{
				((SnmpTarget)this.target).Timeout = savedTimeout;
			}

		}

		/// <summary>
		/// Send set bytes message
		/// </summary>
		/// <param name="key">MIB key</param>
		/// <param name="message">bytes message</param>
		/// <param name="index">index</param>
		/// <returns>true: true false: false</returns>
		protected bool SendSetMessage(string key, byte[] message, int index)
		{
			SnmpValue setValue = new SnmpValue { Type = ASN1.Tag.OCTETSTRING };
			setValue.SetValue(message);

			string tag = GetOid(key);

			SnmpData setData = GetSnmpAdaptor().SendSet(
				(SnmpTarget)this.target, tag + "." + index.ToString(), setValue);
			if (setData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			return setData.ErrorStatus == 0;
		}

		/// <summary>
		/// Snmp Set String message to device
		/// </summary>
		/// <param name="key">Dictionary key</param>
		/// <param name="message">Update string message</param>
		/// <returns>Send result</returns>
		protected bool SendSetMessage(string key, string message)
		{
			SnmpValue setValue = new SnmpValue { Type = ASN1.Tag.OCTETSTRING };
			setValue.SetValue(message);

			string tag = GetOid(key);

			SnmpData setData = GetSnmpAdaptor().SendSet(
				(SnmpTarget)this.target, tag, setValue);
			if (setData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			return setData.ErrorStatus == 0;
		}

		/// <summary>
		/// Snmp set String message to device
		/// </summary>
		/// <param name="key">Dictionary key</param>
		/// <param name="message">Updat string message</param>
		/// <param name="index">Oid index</param>
		/// <returns>Send result</returns>
		protected bool SendSetMessage(string key, string message, int index)
		{
			SnmpValue setValue = new SnmpValue { Type = ASN1.Tag.OCTETSTRING };
			// An empty string is sent as a single NUL character rather than zero bytes; the
			// indexed string read treats a lone NUL as empty, so the two overloads round-trip an
			// empty value.
			if (string.Empty.Equals(message))
			{
				message = '\0'.ToString();
			}

			setValue.SetValue(message);

			string tag = GetOid(key);

			SnmpData setData = GetSnmpAdaptor().SendSet(
				(SnmpTarget)this.target, tag + "." + index.ToString(), setValue);
			if (setData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			return setData.ErrorStatus == 0;
		}

		/// <summary>
		/// Snmp set integer message to device
		/// </summary>
		/// <param name="key">Dictionary key</param>
		/// <param name="message">Update integer message</param>
		/// <returns>Send result</returns>
		protected bool SendSetMessage(string key, int message)
		{
			SnmpValue setValue = new SnmpValue { Type = ASN1.Tag.INTEGER };
			// Widened to long for the INTEGER value; every int fits, so no value is lost.
			setValue.SetValue(message);

			string tag = GetOid(key);

			SnmpData setData = GetSnmpAdaptor().SendSet(
				(SnmpTarget)this.target, tag, setValue);
			if (setData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			return setData.ErrorStatus == 0;
		}

		/// <summary>
		/// Snmp set integer message to device
		/// </summary>
		/// <param name="key">Dictionary key</param>
		/// <param name="message">Update integer message</param>
		/// <param name="index">Oid index</param>
		/// <returns>Send result</returns>
		protected bool SendSetMessage(string key, int message, int index)
		{
			SnmpValue setValue;
			setValue = new SnmpValue { Type = ASN1.Tag.INTEGER };
			setValue.SetValue(message);

			string tag = GetOid(key);

			SnmpData setData = GetSnmpAdaptor().SendSet(
				(SnmpTarget)this.target, tag + "." + index.ToString(), setValue);
			if (setData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			return setData.ErrorStatus == 0;
		}

		/// <summary>
		/// Snmp Get enumeriy message from device..
		/// </summary>
		/// <param name="key">Dictionary key </param>
		/// <returns>Get message</returns>
		protected string SendGetMessage(string key)
		{
			string result = string.Empty;

			string tag = GetOid(key);

			// Unlike the other reads, this one does not check for a timeout; a timed-out or failed
			// request simply yields the empty string.
			SnmpData snmpData = GetSnmpAdaptor().SendGet(
				(SnmpTarget)this.target, tag);
			if (snmpData.ErrorStatus == 0)
			{
				SnmpValue value = snmpData.ToValue(0);
				if (value != null)
				{
					byte[] bytes = value.Octet;
					if (bytes != null)
					{
						result = Encoding.UTF8.GetString(bytes);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Get value from datasource
		/// </summary>
		/// <param name="key">enumeriy name</param>
		/// <param name="index">index</param>
		/// <returns>string value</returns>
		protected string SendGetMessage(string key, int index)
		{
			string result = string.Empty;

			string tag = GetOid(key) + "." + index.ToString();

			SnmpData snmpData = GetSnmpAdaptor().SendGet(
				(SnmpTarget)this.target, tag);
			if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			if (snmpData.ErrorStatus == 0)
			{
				SnmpValue value = snmpData.ToValue(0);
				if (value != null)
				{
					byte[] bytes = value.Octet;
					if (bytes != null)
					{
						result = Encoding.UTF8.GetString(bytes);
						// A lone NUL is the stored form of an empty string written through the
						// indexed string set, so it is mapped back to empty here.
						if (result.Equals('\0'.ToString()))
						{
							result = string.Empty;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Get values from datasource
		/// </summary>
		/// <param name="keys">enumeriy names</param>
		/// <param name="index">index</param>
		/// <returns>values</returns>
		protected string[] SendGetMessage(List<string> keys, int index)
		{
			List<string> tags = new List<string>();
			foreach (string key in keys)
			{
				tags.Add(GetOid(key) + "." + index.ToString());
			}

			SnmpData snmpData = GetSnmpAdaptor().SendGet(
				(SnmpTarget)this.target, tags.ToArray());
			if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			List<string> result = new List<string>();
			if (snmpData.ErrorStatus == 0)
			{
				// Values are only added when present, so the returned array can be shorter than
				// keys and its positions then no longer line up with the keys. On an error status
				// the array is empty.
				for (int i = 0; i < keys.Count; i++)
				{
					SnmpValue value = snmpData.ToValue(i);
					if (value != null)
					{
						// INTEGER values are rendered with the invariant culture so the text does
						// not depend on the machine's regional settings; every other type is read
						// as UTF-8 octets.
						if (value.Type == ASN1.Tag.INTEGER)
						{
							result.Add(value.Num.ToString(CultureInfo.InvariantCulture));
						}
						else
						{
							byte[] bytes = value.Octet;
							if (bytes != null)
							{
								result.Add(Encoding.UTF8.GetString(bytes));
							}
						}
					}
				}
			}

			return result.ToArray();
		}

		/// <summary>
		/// Get integer value from datasource
		/// </summary>
		/// <param name="key">enumeriy name</param>
		/// <returns>integer value</returns>
		protected int SendGetIntMessage(string key)
		{
			// -1 is returned when the device reports an error status or no value; callers cannot
			// tell that apart from a genuine -1 reading.
			int result = -1;

			// This read goes straight to the dictionary, skipping the null/empty key check in
			// GetOid, so a bad key surfaces as the dictionary's own exception instead of
			// ArgumentException.
			string tag = this.mibDictionary[key];

			SnmpData snmpData = GetSnmpAdaptor().SendGet(
				(SnmpTarget)this.target, tag);
			if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			if (snmpData.ErrorStatus == 0)
			{
				SnmpValue value = snmpData.ToValue(0);
				if (value != null)
				{
					// The numeric value is narrowed to int without a range check.
					result = (int)value.Num;
				}
			}

			return result;
		}

		/// <summary>
		/// Reads the first object after the key's OID (GET-NEXT), so a key naming a table or column
		/// returns its first entry; -1 on error status or no value.
		/// </summary>
		protected int SendGetNextIntMessage(string key)
		{
			int result = -1;
			string tag = this.mibDictionary[key];
			SnmpData snmpData = GetSnmpAdaptor().SendGetNext((SnmpTarget)this.target, tag);
			if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			if (snmpData.ErrorStatus == 0)
			{
				SnmpValue value = snmpData.ToValue(0);
				if (value != null)
				{
					result = (int)value.Num;
				}
			}

			return result;
		}


		protected int SendGetNextIntMessageHEX(string key)
		{
			int result = -1;
			string tag = this.mibDictionary[key];
			SnmpData snmpData = GetSnmpAdaptor().SendGetNext((SnmpTarget)this.target, tag);
			if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}

			if (snmpData.ErrorStatus == 0)
			{
				SnmpValue value = snmpData.ToValue(0);
				if (value != null)
				{
					// An octet-string value is read as a little-endian-on-this-platform number
					// from its first 4, 2 or 1 bytes, whichever the length allows; extra bytes are
					// ignored. For example bytes 0x10 0x00 give 16, and a single byte 0xFF gives
					// 255 while two bytes 0xFF 0xFF give -1 through the signed 16-bit read. An
					// empty octet string leaves the result at -1.
					if (value.Type == ASN1.Tag.OCTETSTRING)
					{
						byte[] result_bytes = value.Octet;
						if (result_bytes.Length >= 4)
							result = BitConverter.ToInt32(new byte[] { result_bytes[0], result_bytes[1], result_bytes[2], result_bytes[3] }, 0);
						else if (result_bytes.Length >= 2)
							result = BitConverter.ToInt16(new byte[] { result_bytes[0], result_bytes[1] }, 0);
						else if (result_bytes.Length >= 1)
							result = result_bytes[0];
					}
					else
						result = (int)value.Num;
				}
			}

			return result;
		}




		/// <summary>
		/// Get integer value from datasource
		/// </summary>
		/// <param name="key">enumeriy name</param>
		/// <param name="index">index</param>
		/// <returns>integer value</returns>
		protected int SendGetIntMessage(string key, int index)
		{
			int result = -1;
			string tag = this.mibDictionary[key] + "." + index.ToString();
			SnmpData snmpData = GetSnmpAdaptor().SendGet(
				(SnmpTarget)this.target, tag);
			if (snmpData.OpStatus == SnmpWrapper.OperationStatus.Timeout)
			{
				throw new OptionalKitException("exc_timeout");
			}
			if (snmpData.ErrorStatus == 0)
			{
				SnmpValue value = snmpData.ToValue(0);
				if (value != null)
				{
					result = (int)value.Num;
				}
			}
			return result;
		}

		/// <summary>
		/// Get ISnmpAdaptor instance
		/// </summary>
		/// <returns> ISnmpAdaptor instance</returns>
		protected static ISnmpAdaptor GetSnmpAdaptor()
		{
			// The adaptor is fetched from the shared factory on every call, not cached in the
			// operator.
			return AdaptorFactory.Instance.GetSnmpAdaptor();
		}

	}
}
