using System;
using System.Collections;
using log4net;
using Fenvevo.Core.Adaptors;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Time Zone operator class
	/// </summary>
	public class TimeTimeZoneNameOp : TemplateIntOp
	{
		private const int INDEX_TIMEZONECODE = 0;
		private const int INDEX_TIMEZONENAME = 1;

		/// <summary>
		/// The logger name is built from the type, so it takes the full type name after the prefix.
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger("fenvevo.log." + typeof(TimeTimeZoneNameOp));
		private String[] keyArray;
		private ContextData[] cxDataArray;
		private bool containsIndex;
		private int kmTimeZoneIndex;

		/// <summary>
		/// Constructor.
		/// </summary>
		public TimeTimeZoneNameOp()
			: base(31201, "kmTimeZone", 1)
		{
			// propID is also the lookup table ID used by Timezone and GetTimezoneIndex, so it must
			// stay 31201.
			propID = 31201;
			keyArray = new String[]{
                "kmTimeZone",
                "kmTimeZoneName"
            };
		}

		/// <summary>
		/// returns the adapter type.
		/// </summary>
		public override String[] GetAdaptorType()
		{
			return new[] { "Snmp" };
		}

		#region Helper methods

		public int HrDeviceIndex
		{
			protected get; set;
		} = 1;

		/// <summary>
		/// This property reads cxDataArray, so it works only after a kmTimeZoneName reply has been
		/// stored; names with no table entry become INVALID_VALUE.
		/// </summary>
		private ArrayList Timezone
		{
			get
			{
				String key,
					val;

				ModelHandler modelHandler = ModelHandler.getModelHandler();

				int size = cxDataArray[INDEX_TIMEZONENAME].Count;
				ArrayList ret = ArrayList.Synchronized(new ArrayList(size));

				for (int i = 0; i < size; i++)
				{
					key = cxDataArray[INDEX_TIMEZONENAME].getStringAt(i);
					val = modelHandler.getTableData(propID, key);

					if (val == null)
						val = INVALID_VALUE;

					ret.Add(val);
				}

				return ret;
			}
		}

		/// <summary>
		/// Sets the current Time Zone based on timezone key passed
		/// </summary>
		/// <param name="value">The timezone key.</param>
		public override RequestResult SetProperty(Object idparam, Object value)
		{
			if (!IsValid())
			{
				return null;
			}

			// The reply cache is reset on every call, so data from an earlier call is never
			// reused.
			cxDataArray = new ContextData[keyArray.Length];
			// Determine if this property is writable.
			if (!isWritable)
			{
				return new ErrorResult(Operator_Fields.OP_READ_ONLY);
			}

			String timezoneKey = value.ToString();
			logger.DebugFormat("TimeTimeZoneNameOp.TimezoneKey(Value to SET): {0}", timezoneKey);

			/* Check first if timezone value is empty */
			if (string.Empty.Equals(timezoneKey))
			{
				RequestResult ret = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
				return ret;  //"Error: Invalid Parameter."
			}

			// A key that is not found in the table is rejected before anything is written to the
			// device.
			if (!ModelHandler.getModelHandler().getTable(31201).ContainsValue(timezoneKey))
			{
				return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
			}
			int timezoneIndex = GetTimezoneIndex(timezoneKey);
			logger.DebugFormat("TimeTimeZoneNameOp.TimezoneIndex(Value to SET): {0}", timezoneIndex);

			RequestResult res = sendMessage(INDEX_TIMEZONECODE,
				(Hashtable)idparam, target, null, timezoneIndex);

			if (res != null)
				return res;

			// The index has already been written at this point; only a negative index is reported
			// as an error.
			return toRequestResult(timezoneIndex);
		}

		/// <summary>
		/// Creates result object
		/// </summary>
		/// <param name="timezoneKey"></param>
		/// <returns></returns>
		private RequestResult toRequestResult(int timezoneKey)
		{
			RequestResult ret;

			if (timezoneKey >= 0)
			{
				ret = new RequestResult(timezoneKey);
			}
			else
			{
				ret = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}

			return ret;
		}

		/// <summary>
		/// Gets the timezone index.
		/// </summary>
		/// <param name="timezoneKey">The timezone key.</param>
		/// <returns></returns>
		public int GetTimezoneIndex(string timezoneKey)
		{
			// 0 is the result when no entry matches, so it cannot be told apart from a real entry
			// at index 0.
			int timeZoneIndex = 0;
			IEnumerator listResult;
			listResult = ModelHandler.getModelHandler().getTable(31201).GetEnumerator();
			while (listResult.MoveNext())
			{
				System.Collections.DictionaryEntry entry = (System.Collections.DictionaryEntry)listResult.Current;
				// Matching is exact and case-sensitive, and the first matching entry wins.
				if (entry.Value.Equals(timezoneKey))
				{
					timeZoneIndex = Convert.ToInt32(entry.Key);
					break;
				}
			}

			return timeZoneIndex;
		}

		/// <summary>
		/// Returns Time Zone description based on timezone key
		/// </summary>
		/// <param name="timezoneKey"></param>
		/// <returns></returns>
		public string GetTimezoneName(Object timezoneKey)
		{
			// This uses table 5064 rather than 31201, and returns whatever the model handler gives
			// for a key it does not know.
			String timezoneName = ModelHandler.getModelHandler().getTableData(5064, timezoneKey.ToString());
			logger.DebugFormat("TimeTimeZoneNameOp.TimezoneName: {0}", timezoneName);
			return timezoneName;
		}

		private ErrorResult sendMessage(int index, Hashtable idparam,
			Target dt, int[] indexes, object valueToSet)
		{
			AdaptorMessage msg = AdaptorMessage.create(adaptor);
			msg.Key = keyArray[index];
			msg.setParameter(idparam);

			// A null value means a get; any non-null value makes this a set on row HrDeviceIndex,
			// and indexes is then ignored.
			if (null == valueToSet)
			{
				msg.setType(AdaptorMessage.TYPE_GET);
				if (null != indexes && indexes.Length > 0)
				{
					foreach (int idx in indexes)
					{
						msg.addIndex(idx);
					}
				}
			}
			else
			{
				msg.setType(AdaptorMessage.TYPE_SET);
				msg.addIndex(HrDeviceIndex);
				msg.Value = valueToSet;
			}

			// The reply is cached by key slot, which is where the Timezone property reads it.
			cxDataArray[index] = context.sendMessage(adaptor, dt, msg);

			ErrorObject errObj = context.getError();
			if (errObj.Error)
			{
				return new ErrorResult(errObj);
			}
			return null;
		}
		#endregion
	}
}
