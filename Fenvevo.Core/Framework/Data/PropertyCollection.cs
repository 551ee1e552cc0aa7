using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Core.Framework.Data
{
	/// <summary>
	/// The named property values of one object entry (a device, an account), keyed by property name.
	/// </summary>
	public class PropertyCollection : IEnumerable
	{
		private readonly string id;
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public PropertyCollection(string id)
		{
			this.id = id;
		}

		public string ID
		{
			get { return id; }
		}

		/// <summary>The value of the property, null when the entry has none.</summary>
		public object this[object name]
		{
			get
			{
				object value;
				return values.TryGetValue(name.ToString(), out value) ? value : null;
			}
			set { values[name.ToString()] = value; }
		}

		/// <summary>Sets the property, replacing a value it had.</summary>
		public void Add(string name, object value)
		{
			values[name] = value;
		}

		public bool Contains(string name)
		{
			return values.ContainsKey(name);
		}

		public void Remove(string name)
		{
			values.Remove(name);
		}

		public int Count
		{
			get { return values.Count; }
		}

		public ICollection PropertyNames
		{
			get { return new List<string>(values.Keys); }
		}

		public IEnumerator GetEnumerator()
		{
			return values.GetEnumerator();
		}
	}
}
