/*
 * Holds two optional remote-operation settings and stores them in XML as one child element per set
 * value, with the text in a value attribute. Serialize writes only properties that have a value,
 * and Deserialize reads back by element name, so an absent element leaves the matching property
 * untouched.
 */
using System;
using System.Xml;

namespace Fenvevo.Device.Controllers.RemoteSettingsController
{
    public class RemoteOperationObj
    {
        /// <summary>
        /// Written and parsed by member name, so renaming a member makes Enum.Parse throw on XML
        /// written with the old name; reordering has no effect.
        /// </summary>
        public enum RemoteOperationApproverType { All_users, Administrator_only }
        private bool? remoteOperation;
        private RemoteOperationApproverType? remoteOperationApprover;

        private const string ATTRIBUTE_VALUE = "value";
        private const string ATTRIBUTE_NAME_RemoteOperation = "RemoteOperation";
        private const string ATTRIBUTE_NAME_RemoteOperationApprover = "RemoteOperationApprover";

        public bool? RemoteOperation
        {
            set
            {
                remoteOperation = value;
            }
            get
            {
                return remoteOperation;
            }
        }

        public RemoteOperationApproverType? RemoteOperationApprover
        {
            set
            {
                remoteOperationApprover = value;
            }
            get
            {
                return remoteOperationApprover;
            }
        }

        public void Serialize(XmlNode node)
        {
            if (RemoteOperation.HasValue)
            {
                // Nullable ToString gives the underlying value's text; true becomes True, which
                // Boolean.Parse reads back.
                SetXmlElementWithValue(node, ATTRIBUTE_NAME_RemoteOperation, RemoteOperation.ToString());
            }
            if (RemoteOperationApprover.HasValue)
            {
                SetXmlElementWithValue(node, ATTRIBUTE_NAME_RemoteOperationApprover, RemoteOperationApprover.ToString());
            }
        }

        public void Deserialize(XmlNode node)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                string strValue = GetXmlElementValue(child);
                // Children without a value attribute, including text and comment nodes, are
                // skipped; unknown element names match neither check and are ignored.
                if (strValue == null)
                {
                    continue;
                }

                if (child.Name == ATTRIBUTE_NAME_RemoteOperation)
                {
                    // Boolean.Parse ignores letter case, but any other text throws FormatException
                    // and stops the loop with earlier properties already set.
                    RemoteOperation = Boolean.Parse(strValue);
                }
                else if (child.Name == ATTRIBUTE_NAME_RemoteOperationApprover)
                {
                    RemoteOperationApprover = (RemoteOperationApproverType)Enum.Parse(typeof(RemoteOperationApproverType), strValue);
                }
            }
        }

        /// <summary>
        /// MemberwiseClone gives a fully independent copy here because both fields are nullable
        /// value types.
        /// </summary>
        public object Clone()
        {
            return (RemoteOperationObj)this.MemberwiseClone();
        }

        /// <summary>
        /// node must belong to a document, since its OwnerDocument creates the element; an
        /// XmlDocument passed itself has a null OwnerDocument.
        /// </summary>
        public static XmlElement SetXmlElementWithValue(XmlNode node, string elementName, string elementValue)
        {
            if (elementValue == null)
            {
                return null;
            }
            XmlElement element = node.OwnerDocument.CreateElement(elementName);
            node.AppendChild(element);
            element.SetAttribute(ATTRIBUTE_VALUE, elementValue);
            return element;
        }

        public static string GetXmlElementValue(XmlNode node)
        {
            if (node.Attributes == null)
            {
                return null;
            }
            XmlAttribute attribute = node.Attributes[ATTRIBUTE_VALUE];
            if (attribute == null)
            {
                return null;
            }
            return attribute.Value;
        }
    }
}
