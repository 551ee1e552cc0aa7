/*
 * Reads or writes the current Wi-Fi network name (SSID) over SNMP at network index 1. GetProperty
 * and SetProperty each create a new response array and call sendMessage, which stores the response
 * in it. toRequestResult then returns the string cut at its first NUL character, together with the
 * response's index list. A set request must pass a string value.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Defines operator for accessing the current WiFi Network Name (SSID).
	/// </summary>
	public class WifiNetworkNameSsidOp : OperatorImpl
	{
		// Constants
		private const int INDEX_WIFINETWORKSSID = 0;
		private String[] keyArray;
		/// <summary>
		/// Holds one response per key. It is recreated on every get or set, so results never come
		/// from an earlier call.
		/// </summary>
		private ContextData[] cxDataArray;
		private const int kmNetworkIndex = 1;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public WifiNetworkNameSsidOp()
			: base()
		{
			propID = 10391;
			keyArray = new String[]{
                "kmnetWifiAPssid"
            };
		}

		/// <summary>
		/// Gets the adaptor type.
		/// </summary>
		public override String[] GetAdaptorType()
		{
			return new[] { "Snmp" };
		}

		#region Gets/Sets
		/// <summary>
		/// Gets the WiFiNetwork name.
		/// </summary>
		public override RequestResult GetProperty(Object idparam)
		{
			// Returns null, not an error result, when the operator is invalid.
			if (!IsValid())
			{
				return null;
			}

			cxDataArray = new ContextData[keyArray.Length];
			RequestResult ret = null;

			ret = sendMessage(INDEX_WIFINETWORKSSID, (Hashtable)idparam, target, null);

			if (ret != null)
				return ret;

			return toRequestResult();
		}

		/// <summary>
		/// Sets the WiFiNetworkName.
		/// </summary>
		public override RequestResult SetProperty(Object idparam, Object value)
		{
			if (!IsValid())
			{
				return null;
			}

			// The array is recreated even when the writable check below then rejects the call.
			cxDataArray = new ContextData[keyArray.Length];
			// Determine if this property is writable.
			if (!isWritable)
			{
				return new ErrorResult(Operator_Fields.OP_READ_ONLY);
			}

			// Any non-string value is rejected with an invalid-parameter error before anything is
			// sent.
			if (!(value is String))
			{
				RequestResult ret1 = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);  //"Error: Invalid parameter."
				return ret1;
			}

			RequestResult ret = sendMessage(INDEX_WIFINETWORKSSID,
				(Hashtable)idparam, target, value);

			if (ret != null)
				return ret;

			return toRequestResult();
		}
		#endregion

		#region Helper methods
		private ErrorResult sendMessage(int index, Hashtable idparam,
			Target dt, object value)
		{
			AdaptorMessage msg = AdaptorMessage.create(adaptor);
			msg.Key = keyArray[index];
			msg.addIndex(kmNetworkIndex);

			// A null value marks a get request. Every other value is sent as a set.
			if (null == value)
			{
				msg.setType(AdaptorMessage.TYPE_GET);
				msg.setParameter(idparam);
			}
			else
			{
				msg.setType(AdaptorMessage.TYPE_SET);
				msg.setParameter(idparam);
				msg.Value = value;
			}

			// The response is stored before the error check, so it is kept even when the call
			// fails.
			cxDataArray[index] = context.sendMessage(adaptor, dt, msg);

			ErrorObject errObj = context.getError();
			if (errObj.Error)
			{
				return new ErrorResult(errObj);
			}
			return null;
		}

		private RequestResult toRequestResult()
		{
			RequestResult ret;
			ArrayList indexVector = cxDataArray[INDEX_WIFINETWORKSSID].SubList;

			String ssid = ReadCommunity;

			if (null != ssid)
			{
				ret = new RequestResult(ssid);
				// The result carries the response's index list together with the trimmed name.
				ret.Index = indexVector;
			}
			else
			{
				ret = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}

			return ret;
		}

		private String ReadCommunity
		{
			get
			{
				// The name is cut at the first NUL, so "Office\0\0" becomes "Office". A name with
				// no NUL is returned whole.
				String ret = cxDataArray[INDEX_WIFINETWORKSSID].getStringAt(0);
				int firstNull = ret.IndexOf('\x0000');
				if (firstNull != -1)
				{
					ret = ret.Substring(0, firstNull);
				}

				return ret;
			}
		}
		#endregion
	}

}
