/*
 * Extends the string template operator to tables. A read returns the reply's string list. A
 * written list goes to the base SetProperty one entry at a time, with its 1-based position under
 * "index". With UseIndexes set, read strings are placed by row index instead of in reply order.
 */
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class TemplateStringArrayOp : TemplateStringOp
	{
		private const string PARAM_INDEX = "index";
		private bool useIndexes = false;
		public TemplateStringArrayOp(int propId, string key, int deviceIndex)
			: base(propId, key, deviceIndex)
		{
		}
		protected override RequestResult toRequestResult(bool isSetOperation)
		{
			RequestResult result;
			ArrayList indexList = at.SubList;
			object value = getStringArray();
			if (value != null)
			{
				result = new RequestResult(value);
				result.Index = indexList;
			}
			else
			{
				result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}
			return result;

		}

		public bool UseIndexes
		{
			get { return this.useIndexes; }
			set { this.useIndexes = value; }
		}

		public override RequestResult SetProperty(object idparam, object value)
		{			
			if (!(value is string) && (value is IEnumerable))
			{
				int i = 0;
				Hashtable hash = (Hashtable)idparam;
				// i counts null entries too, so positions stay aligned. The first failed entry is
				// returned at once, after the entries before it were already sent.
				foreach (object o in (IEnumerable)value)
				{
					i++;
					if (o != null)
					{
						hash[PARAM_INDEX] = i;
						RequestResult r = base.SetProperty(hash, o);
						if (r.isError())
							return r;
					}
				}
				return (toRequestResult(true));
			}
			else
				return base.SetProperty(idparam, value);
		}
		public virtual RequestResult SetProperty(object idparam, object value, bool isBased)
		{
			return base.SetProperty(idparam, value);
		}


		private object getStringArray()
		{
			ArrayList stringList = at.StringList;
			if (this.UseIndexes)
			{
				ArrayList result = new ArrayList();
				for (int i = 0; i < stringList.Count; i++)
				{
					// Row index r goes to position r - 1: rows [1, 3] with "a" and "b" give ["a",
					// null, "b"].
					int index = (int)at.SubList[i] - 1;
					while (result.Count <= index)
						result.Add(null);
					result[index] = stringList[i];
				}
				stringList = result;
			}
			return stringList;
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

	}
}
