/*
 * Holds one cloud access entry and moves it to and from five attributes of an XML node. Serialize
 * writes those attributes through SetXmlAttributeValue, and Deserialize reads them back through
 * GetXmlAttributeValue. Ids and ports are written with ToString and parsed with int.Parse. Clone
 * makes a shallow copy, which shares the string fields.
 */
using System;
using System.Xml;

namespace Fenvevo.Device.Controllers.CloudAccessController
{
	public class CloudAccessObj : ICloneable
	{
		private int cloudId;
		private string cloudName;
		private string cloudSubName;
		private string cloudHostName;
		private int cloudPortNumber;
		private const string CloudAccessStr = "cloud-access";
		private const string CloudIdStr = "cloud-id";
		private const string CloudNameStr = "cloud-name";
		private const string CloudSubNameStr = "cloud-name-kana";
		private const string CloudHostNameStr = "cloud-host-name";
		private const string CloudPortNumberStr = "cloud-port-number";

		public int CloudId
		{
			get { return cloudId; }
			set { cloudId = value; }
		}

		public string CloudName
		{
			get { return cloudName; }
			set { cloudName = value; }
		}

		public string CloudSubName
		{
			get { return cloudSubName; }
			set { cloudSubName = value; }
		}

		public string CloudHostName
		{
			get { return cloudHostName; }
			set { cloudHostName = value; }
		}

		public int CloudPortNumber
		{
			get { return cloudPortNumber; }
			set { cloudPortNumber = value; }
		}
		public void Serialize(XmlNode node)
		{
			// Append replaces an attribute of the same name, so serializing twice into one node
			// leaves five attributes, not ten.
			SetXmlAttributeValue(node, CloudIdStr, cloudId.ToString());
			SetXmlAttributeValue(node, CloudNameStr, cloudName);
			SetXmlAttributeValue(node, CloudSubNameStr, cloudSubName);
			SetXmlAttributeValue(node, CloudHostNameStr, cloudHostName);
			SetXmlAttributeValue(node, CloudPortNumberStr, cloudPortNumber.ToString());
		}

		public void Deserialize(XmlNode node)
		{
			// A missing id or port attribute yields null, which makes int.Parse throw. A missing
			// string attribute just leaves its field null.
			cloudId = int.Parse(GetXmlAttributeValue(node, CloudIdStr));
			cloudName = GetXmlAttributeValue(node, CloudNameStr);
			cloudSubName = GetXmlAttributeValue(node, CloudSubNameStr);
			cloudHostName = GetXmlAttributeValue(node, CloudHostNameStr);
			cloudPortNumber = int.Parse(GetXmlAttributeValue(node, CloudPortNumberStr));
		}

		public object Clone()
		{
			return (CloudAccessObj)this.MemberwiseClone();
		}

		public static string GetXmlAttributeValue(XmlNode node, string attributeName)
		{
			// Unlike the list parser, this returns null for an absent attribute instead of
			// dereferencing it.
			XmlAttribute attribute = node.Attributes[attributeName];
			if (attribute == null)
				return null;
			return attribute.Value;
		}

		public static XmlAttribute SetXmlAttributeValue(XmlNode node, string attributeName, string attributeValue)
		{
			// The attribute is created by the node's owner document, so the node must belong to a
			// document.
			XmlAttribute attribute = node.OwnerDocument.CreateAttribute(attributeName);
			attribute.Value = attributeValue;
			node.Attributes.Append(attribute);
			return attribute;
		}
	}
}
