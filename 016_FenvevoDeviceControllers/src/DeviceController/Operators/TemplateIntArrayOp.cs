/*
 * Extends the integer template operator to tables. A read turns the whole reply into a list of
 * converted values. A written list goes to the base SetProperty one entry at a time, with its
 * 1-based position under "index". With UseIndexes set, read values are placed by the reply's row
 * indexes instead of in reply order.
 */
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class TemplateIntArrayOp : TemplateIntOp
	{
		private const string PARAM_INDEX = "index";

		public TemplateIntArrayOp(int propId, string key, int deviceIndex)
			: this(propId, key, deviceIndex, null)
		{
		}

		private bool useIndexes = false;

		public TemplateIntArrayOp(int propId, string key, int deviceIndex,
				Type enumType)
			: base(propId, key, deviceIndex, enumType)
		{
		}

		public bool UseIndexes
		{
			get { return this.useIndexes; }
			set { this.useIndexes = value; }
		}

		protected override RequestResult toRequestResult(bool isSetOperation)
		{
			// If no reply is stored yet, the result is empty rather than an error.
			if (this.at == null) return new RequestResult();

			RequestResult result;
			ArrayList indexList = this.at.SubList;

			object value = this.getIntArray();
			if (value != null)
			{
				value = this.convertGetArray(value, indexList);
				result = new RequestResult(value);

				result.Index = indexList;
			}
			else
			{
				result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}

			return result;
		}		

		public override RequestResult SetProperty(object idparam, object value)
		{
			if (!(value is string) && (value is IEnumerable))
			{
				int i = 0;
				Hashtable hash = (Hashtable)idparam;
				// The caller's "snmp-reset" flag is taken as true when absent. It is set to false
				// for every write except the one at the list's last position, which carries the
				// caller's flag.
				bool snmpReset = hash.ContainsKey("snmp-reset") ? (bool)hash["snmp-reset"] : true;
				hash["snmp-reset"] = false;
				bool wasSetError = false;
				RequestResult errorResult = null;
				foreach (object o in (IEnumerable)value)
				{
					i++;
					if (o != null)
					{
						if (snmpReset && i == (value as IList).Count)
							hash["snmp-reset"] = snmpReset;
						hash[PARAM_INDEX] = i;
						// A failed entry does not stop the loop; the last error is returned after
						// all entries have been sent.
						RequestResult r = base.SetProperty(hash, o);
						if (r.isError())
						{
							wasSetError = true;
							errorResult = r;
							ar.DebugFormat("TemplateIntArrayOp.SetProperty() => wasSetError. Error: {0}", r.ErrorString ?? "<null>");
						}
					}
				}
				if (wasSetError)
					return errorResult;
				else
					return (toRequestResult(true));
			}
			else
				return base.SetProperty(idparam, value);
		}
		public virtual RequestResult SetProperty(object idparam, object value, bool isBased)
		{
			return base.SetProperty(idparam, value);
		}
		

		private object getIntArray()
		{
			// Type 1 replies already hold integers. Otherwise each string is parsed, and one that
			// doesn't parse becomes 0, as int.TryParse writes 0 on failure.
			if (at.Type == 1)
				return at.IntegerList;
			else
			{
				ArrayList result = new ArrayList();
				int value;
				foreach (string strVal in at.StringList)
				{
					value = -1;
					int.TryParse(strVal, out value);
					result.Add(value);
				}

				return result;
			}
		}

		protected object translateSetArray(object value)
		{
			ArrayList result = new ArrayList();

			object translatedValue;
			// If translateSetValue maps any entry to null, the whole result is null.
			foreach (object v in (IEnumerable)value)
			{
				translatedValue = this.translateSetValue(v);
				if (translatedValue == null)
					return null;

				result.Add(translatedValue);
			}

			return result;
		}

		protected object convertGetArray(object value, ArrayList indexList)
		{
			ArrayList result = new ArrayList();

			int i = 0;
			foreach (object o in ((IEnumerable)value))
			{
				object converter = o;
				if (converter is int)
					converter = this.convertGetValue((int)converter);

				// Row index r goes to position r - 1, with null gaps: rows [2, 4] with values a
				// and b give [null, a, null, b].
				if (this.UseIndexes)
				{
					int index = (int)indexList[i] - 1;
					while (result.Count <= index)
						result.Add(null);
					result[index] = converter;
				}
				else
					result.Add(converter);
				i++;
			}

			return result;
		}
	}


}
