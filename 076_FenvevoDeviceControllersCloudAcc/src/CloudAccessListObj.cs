/*
 * Builds a list of CloudAccessObj entries from the cloud-access child elements of an XML node.
 * Each entry's id, name, sub-name, host name and port are read from that element's attributes.
 * Every call to Deserialize replaces CloudAccessListValue with a new list.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.CloudAccessController
{
	public class CloudAccessListObj
	{
		private const string CloudAccess = "cloud-access";
		private const string CloudId = "cloud-id";
		private const string CloudName = "cloud-name";
		private const string CloudSubName = "cloud-name-kana";
		private const string CloudHostName = "cloud-host-name";
		private const string CloudPortNumber = "cloud-port-number";

		List<CloudAccessObj> cloudAccessListValue;
		public List<CloudAccessObj> CloudAccessListValue
		{
			set { cloudAccessListValue = value; }
			get { return cloudAccessListValue; }
		}

		string result;
		public string Result
		{
			set { result = value; }
			get { return result; }
		}

		public void Deserialize(XmlNode node)
		{
			CloudAccessListValue = new List<CloudAccessObj>();
			// The loop casts each child to XmlElement, so every child of the node must be an
			// element; other children are not filtered out.
			foreach (XmlElement xmlElement in node.ChildNodes)
			{
				if (xmlElement.Name.Equals(CloudAccess))
				{
					CloudAccessObj cloudAccessObj = new CloudAccessObj();
					// Each of the five attributes must be present, and id and port must be
					// numeric, or the parse fails and stops the whole list.
					cloudAccessObj.CloudId = int.Parse(xmlElement.Attributes[CloudId].Value);
					cloudAccessObj.CloudName = xmlElement.Attributes[CloudName].Value;
					cloudAccessObj.CloudSubName = xmlElement.Attributes[CloudSubName].Value;
					cloudAccessObj.CloudHostName = xmlElement.Attributes[CloudHostName].Value;
					cloudAccessObj.CloudPortNumber = int.Parse(xmlElement.Attributes[CloudPortNumber].Value);
					CloudAccessListValue.Add(cloudAccessObj);
				}
			}
		}
	}
}
