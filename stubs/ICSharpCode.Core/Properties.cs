// Stand-in for ICSharpCode.Core.Properties: a string-keyed property bag, nestable, with string lists
// (<Array name><Element item/></Array>), kept as XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml;

namespace ICSharpCode.Core
{
	public class Properties
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public string this[string key] {
			get { lock (values) { object o; return values.TryGetValue(key, out o) && o != null ? o.ToString() : ""; } }
			set { Set(key, value); }
		}

		public int Count { get { lock (values) return values.Count; } }

		public IEnumerable<string> Keys { get { lock (values) return new List<string>(values.Keys); } }

		/// <summary>The names of the values, in a copy that may be walked while the values change.</summary>
		public string[] Elements { get { lock (values) return new List<string>(values.Keys).ToArray(); } }

		public bool Contains(string key) { lock (values) return values.ContainsKey(key); }

		public void Remove(string key) { lock (values) values.Remove(key); }

		public object Get(string key) { lock (values) { object o; return values.TryGetValue(key, out o) ? o : null; } }

		public T Get<T>(string key, T defaultValue)
		{
			object o;
			lock (values) {
				if (!values.TryGetValue(key, out o)) {
					if (defaultValue != null) values[key] = defaultValue;
					return defaultValue;
				}
			}
			if (o is T) return (T)o;
			string s = o as string;
			if (s == null) return defaultValue;
			try {
				if (typeof(T).IsEnum) return (T)Enum.Parse(typeof(T), s);
				return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(s);
			} catch (Exception) {
				return defaultValue;
			}
		}

		/// <summary>
		/// No change event is raised in this stub, unlike SharpDevelop's Properties, whose Set
		/// raises its PropertyChanged event when a stored value changes.
		/// </summary>
		public void Set<T>(string key, T value)
		{
			object o = value;
			if (o != null && !(o is Properties) && !(o is string) && !(o is ArrayList)) {
				o = TypeDescriptor.GetConverter(o.GetType()).ConvertToInvariantString(o);
			}
			lock (values) {
				if (o == null) values.Remove(key); else values[key] = o;
			}
		}

		public override string ToString()
		{
			var sw = new StringWriter(CultureInfo.InvariantCulture);
			using (var w = new XmlTextWriter(sw)) {
				w.WriteStartElement("Properties");
				WriteProperties(w);
				w.WriteEndElement();
			}
			return sw.ToString();
		}

		public void WriteProperties(XmlWriter writer)
		{
			lock (values) {
				foreach (var pair in values) {
					Properties child = pair.Value as Properties;
					if (child != null) {
						writer.WriteStartElement("Properties");
						writer.WriteAttributeString("name", pair.Key);
						child.WriteProperties(writer);
						writer.WriteEndElement();
					} else if (pair.Value is ArrayList) {
						writer.WriteStartElement("Array");
						writer.WriteAttributeString("name", pair.Key);
						foreach (object item in (ArrayList)pair.Value) {
							writer.WriteStartElement("Element");
							writer.WriteAttributeString("item", item == null ? "" : item.ToString());
							writer.WriteEndElement();
						}
						writer.WriteEndElement();
					} else {
						writer.WriteStartElement("Property");
						writer.WriteAttributeString("name", pair.Key);
						writer.WriteAttributeString("value", pair.Value.ToString());
						writer.WriteEndElement();
					}
				}
			}
		}

		public void Save(string fileName)
		{
			using (var w = new XmlTextWriter(fileName, System.Text.Encoding.UTF8)) {
				w.Formatting = Formatting.Indented;
				w.WriteStartElement("Properties");
				WriteProperties(w);
				w.WriteEndElement();
			}
		}

		public static Properties Load(string fileName)
		{
			if (!File.Exists(fileName)) return null;
			var doc = new XmlDocument();
			doc.Load(fileName);
			return ReadProperties(doc.DocumentElement);
		}

		public static Properties ReadProperties(XmlElement element)
		{
			var p = new Properties();
			foreach (XmlNode n in element.ChildNodes) {
				XmlElement e = n as XmlElement;
				if (e == null) continue;
				if (e.Name == "Properties") p.values[e.GetAttribute("name")] = ReadProperties(e);
				else if (e.Name == "Property") p.values[e.GetAttribute("name")] = e.GetAttribute("value");
				else if (e.Name == "Array") {
					var list = new ArrayList();
					foreach (XmlNode c in e.ChildNodes) {
						XmlElement item = c as XmlElement;
						if (item != null && item.Name == "Element") list.Add(item.GetAttribute("item"));
					}
					p.values[e.GetAttribute("name")] = list;
				}
			}
			return p;
		}

		/// <summary>Reads the attributes of an element (an add-in codon or condition).</summary>
		public static Properties ReadFromAttributes(XmlElement element)
		{
			var p = new Properties();
			foreach (XmlAttribute a in element.Attributes) p.values[a.Name] = a.Value;
			return p;
		}
	}
}
