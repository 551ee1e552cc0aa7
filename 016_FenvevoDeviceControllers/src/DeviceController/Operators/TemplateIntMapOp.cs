/*
 * Presents an integer table as a list of [name, value] pairs, taking the names from a second table
 * under stringKey that shares its row indexes. LoadKeys reads that table into indexMap and
 * indexReverseMap, and both GetProperty and SetProperty call it first. The constructor sets
 * UseIndexes, so the base read yields a list placed by row index, which ConvertGetResult pairs
 * with the names. ConvertSetValue turns pairs back into such a list for the base write.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class TemplateIntMapOp : TemplateIntArrayOp
	{
		private string stringKey;
		/// <summary>
		/// Both maps use the zero-based position, which is the row index minus one. Entries are
		/// only added or overwritten.
		/// </summary>
		private Dictionary<int, string> indexMap = new Dictionary<int, string>();
		private Dictionary<string, int> indexReverseMap = new Dictionary<string, int>();

		public TemplateIntMapOp(int propId, string key, int deviceIndex,
				Type enumType, string keyName)
			: base(propId, key, deviceIndex, enumType)
		{
			this.UseIndexes = true;
			this.stringKey = keyName;
		}

		public TemplateIntMapOp(int propId, string key, int deviceIndex,
				string keyName)
			: this(propId, key, deviceIndex, null, keyName)
		{
		}

		protected virtual string convertKeyString(string key) { return key; }


		protected void AddKey(int index, string key)
		{
			indexMap[index] = key;
			indexReverseMap[key] = index;
		}

		public virtual RequestResult LoadKeys(object idparam)
		{
			ContextData cxData = null;
			RequestResult rr = sendMessage(ref cxData, this.stringKey,
				2, null, (Hashtable)idparam,
				this.target, null);
			if (rr == null || !rr.isError())
			{
				ArrayList keyIndexes = cxData.StringList;
				ArrayList indexes = cxData.SubList;
				for (int i = 0; i < keyIndexes.Count; i++)
				{
					// Rows with a null name or a non-integer index are skipped. Row 3 named "x"
					// becomes position 2, the same place convertGetArray puts row 3's value.
					if (keyIndexes[i] != null && indexes[i] != null &&
						indexes[i] is int)
					{
						int index = (int)indexes[i] - 1;
						string key = keyIndexes[i].ToString();
						key = this.convertKeyString(key);

						AddKey(index, key);
					}
				}

				return null;
			}
			else
				return rr;
		}

		public override RequestResult GetProperty(object idparam)
		{
			RequestResult rr = LoadKeys(idparam);
			if (rr == null || !rr.isError())
				rr = base.GetProperty(idparam);
			if (rr == null || !rr.isError())
				ConvertGetResult(rr);
			return rr;
		}

		public override RequestResult SetProperty(object idparam, object value)
		{
			RequestResult rr = LoadKeys(idparam);
			if (rr == null || !rr.isError())
			{
				value = ConvertSetValue(value);
				rr = base.SetProperty(idparam, value);
			}
			return rr;
		}

		private void ConvertGetResult(RequestResult result)
		{
			IEnumerable ie = result.getValue() as IEnumerable;
			if (ie != null && !(ie is string))
			{
				ArrayList arr = new ArrayList();

				int index = 0;
				foreach (Object value in ie)
				{
					// Null entries and positions without a name are dropped: values [null, 5, 7]
					// with only position 1 named "A" give [["A", 5]].
					if (value != null && this.indexMap.ContainsKey(index))
					{
						ArrayList pair = new ArrayList();
						pair.Add(this.indexMap[index]);
						pair.Add(value);
						arr.Add(pair);
					}
					index++;
				}
				result.setValue(arr);
			}
		}

		private object ConvertSetValue(object value)
		{
			IEnumerable ie = value as IEnumerable;
			if (ie != null && !(ie is string))
			{
				ArrayList arr = new ArrayList();
				foreach (Object pairObj in ie)
				{
					IEnumerable pair = pairObj as IEnumerable;
					if (pair != null && !(pair is string))
					{
						Object key = null;
						Object value2 = null;
						foreach (Object val in pair)
						{
							if (key == null)
								key = val;
							else
							{
								value2 = val;
								break;
							}
						}

						// Pairs whose value is missing or null, or whose name is unknown, are
						// skipped. ["B", 3] with B at position 2 gives [null, null, 3]. A value
						// that isn't a list becomes null.
						if (value2 != null)
						{
							if (!this.indexReverseMap.ContainsKey(key.ToString()))
								continue;
							int index = this.indexReverseMap[key.ToString()];
							while (arr.Count <= index)
								arr.Add(null);

							arr[index] = value2;
						}
					}
				}

				return arr;
			}

			return null;
		}
	}
}
