/*
 * Holds optional remote-service settings and a list of hash types and stores them in XML as child
 * elements that carry a value attribute. Serialize writes each nullable setting only when it has a
 * value, and writes one Hash element per list entry through the object overload of
 * SetXmlElementWithValue. Deserialize matches children by element name, sets the scalar properties
 * and appends each Hash entry to the existing list. HasHardDisk and HasOptionalMemory take part in
 * neither direction.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Fenvevo.Device.Controllers.RemoteSettingsController
{
    public class RemoteServicesObj
    {
        public enum ConnectionModeType { Manage, Monitor }
        public enum ON_OFF_TYPE { OFF, ON }
        /// <summary>
        /// Enum values are written and parsed by member name, so renaming a member breaks reading
        /// XML stored with the old name, while reordering is harmless.
        /// </summary>
        public enum ServerCertificationType { LEVEL_0, LEVEL_1, LEVEL_2, LEVEL_3, LEVEL_4 }
        public enum HashType { SHA1, SHA2 }
        public enum RevocationType { OCSP, CRL, OCSR_CRL }
        private bool? remoteServicesEnable;
        private ConnectionModeType? connectionMode;
        private bool? expirationTimeSetting;
        private int? expirationTime;
        private ON_OFF_TYPE? serverCertificateType;
        private ServerCertificationType? serverCertificateAutoType;
        private RevocationType? revocationType;
        /// <summary>
        /// Plain bools that Serialize and Deserialize ignore; their values live only in memory and
        /// in Clone copies.
        /// </summary>
        private bool hasHardDisk;
        private bool hasOptionalMemory;
        /// <summary>
        /// Starts as an empty list so Deserialize can add to it directly; an empty list makes
        /// Serialize write no Hash element.
        /// </summary>
        private List<HashType> hashType = new List<HashType>();

        private const string ATTRIBUTE_VALUE = "value";
        private const string ATTRIBUTE_NAME_RemoteServicesEnable = "RemoteServicesEnable";
        private const string ATTRIBUTE_NAME_ConnectionMode = "ConnectionMode";
        private const string ATTRIBUTE_NAME_ExpirationTimeSetting = "ExpirationTimeSetting";
        private const string ATTRIBUTE_NAME_ExpirationTime = "ExpirationTime";
        private const string ATTRIBUTE_NAME_ServerCertification = "ServerCertification";
        private const string ATTRIBUTE_NAME_ServerAutoCertification = "ServerAutoCertification";
        private const string ATTRIBUTE_NAME_Revocation = "Revocation";
        private const string ATTRIBUTE_NAME_Hash = "Hash";
        private const string ATTRIBUTE_NAME_proxyEnable = "ProxyEnable";
        private const string ATTRIBUTE_NAME_automaticallyDetect = "AutomaticallyDetect";
        private const string ATTRIBUTE_NAME_configScript = "ConfigScript";
        private const string ATTRIBUTE_NAME_configScriptAddress = "ConfigScriptAddress";
        private const string ATTRIBUTE_NAME_proxyAddressHTTP = "ProxyAddressHTTP";
        private const string ATTRIBUTE_NAME_proxyHTTP_port = "ProxyHTTP_port";
        private const string ATTRIBUTE_NAME_useSameProxyServer = "UseSameProxyServer";
        private const string ATTRIBUTE_NAME_proxyAddressHTTPS = "ProxyAddressHTTPS";
        private const string ATTRIBUTE_NAME_proxyHTTPS_port = "ProxyHTTPS_port";
        private const string ATTRIBUTE_NAME_doNotUseProxyDomains = "DoNotUseProxyDomains";

        public bool? RemoteServicesEnable
        {
            set
            {
                remoteServicesEnable = value;
            }
            get
            {
                return remoteServicesEnable;
            }
        }

        public ConnectionModeType? ConnectionMode
        {
            set
            {
                connectionMode = value;
            }
            get
            {
                return connectionMode;
            }
        }

        public bool? ExpirationTimeSetting
        {
            set
            {
                expirationTimeSetting = value;
            }
            get
            {
                return expirationTimeSetting;
            }
        }

        public int? ExpirationTime
        {
            set
            {
                expirationTime = value;
            }
            get
            {
                return expirationTime;
            }
        }
        /// <summary>
        /// The setter replaces the list outright and accepts null; with null, Serialize skips the
        /// Hash elements.
        /// </summary>
        public List<HashType> Hash
        {
            set
            {
                hashType = value;
            }
            get
            {
                return hashType;
            }
        }
        public ServerCertificationType? ServerAutoCertification
        {
            set
            {
                serverCertificateAutoType = value;
            }
            get
            {
                return serverCertificateAutoType;
            }
        }

        public RevocationType? Revocation
        {
            set
            {
                revocationType = value;
            }
            get
            {
                return revocationType;
            }
        }

        public ON_OFF_TYPE? ServerCertification
        {
            set
            {
                serverCertificateType = value;
            }
            get
            {
                return serverCertificateType;
            }
        }

        public bool HasHardDisk
        {
            set
            {
                hasHardDisk = value;
            }
            get
            {
                return hasHardDisk;
            }
        }

        public bool HasOptionalMemory
        {
            set
            {
                hasOptionalMemory = value;
            }
            get
            {
                return hasOptionalMemory;
            }
        }

        /// <summary>
        /// Output element order follows the checks below, with all Hash elements last; Deserialize
        /// does not depend on that order.
        /// </summary>
        public void Serialize(XmlNode node)
        {
            if (RemoteServicesEnable.HasValue)
            {
                SetXmlElementWithValue(node, ATTRIBUTE_NAME_RemoteServicesEnable, RemoteServicesEnable.ToString());
            }
            if (ConnectionMode.HasValue)
            {
                SetXmlElementWithValue(node, ATTRIBUTE_NAME_ConnectionMode, ConnectionMode.ToString());
            }
            if (ExpirationTimeSetting.HasValue)
            {
                SetXmlElementWithValue(node, ATTRIBUTE_NAME_ExpirationTimeSetting, ExpirationTimeSetting.ToString());
            }
            if (ExpirationTime.HasValue)
            {
                // ExpirationTime 30 is written as the text 30 and read back with Int32.Parse.
                SetXmlElementWithValue(node, ATTRIBUTE_NAME_ExpirationTime, ExpirationTime.ToString());
            }
            if (ServerCertification.HasValue)
            {
                SetXmlElementWithValue(node, ATTRIBUTE_NAME_ServerCertification, ServerCertification.ToString());
            }
            if (ServerAutoCertification.HasValue)
            {
                SetXmlElementWithValue(node, ATTRIBUTE_NAME_ServerAutoCertification, ServerAutoCertification.ToString());
            }
            if (Revocation.HasValue)
            {
                SetXmlElementWithValue(node, ATTRIBUTE_NAME_Revocation, Revocation.ToString());
            }
            if (Hash != null)
            {
                // A List<HashType> is not a string, so overload resolution picks the object
                // overload, which writes one element per entry; a list of SHA1 and SHA2 gives two
                // Hash elements with values SHA1 and SHA2.
                SetXmlElementWithValue(node, ATTRIBUTE_NAME_Hash, Hash);
            }

        }

        /// <summary>
        /// Only properties whose elements appear are changed; an absent element leaves the current
        /// value in place.
        /// </summary>
        public void Deserialize(XmlNode node)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                string strValue = GetXmlElementValue(child);
                if (strValue == null)
                {
                    continue;
                }

                if (child.Name == ATTRIBUTE_NAME_RemoteServicesEnable)
                {
                    RemoteServicesEnable = bool.Parse(strValue);
                }
                else if (child.Name == ATTRIBUTE_NAME_ConnectionMode)
                {
                    ConnectionMode = (ConnectionModeType)Enum.Parse(typeof(ConnectionModeType), strValue);
                }
                else if (child.Name == ATTRIBUTE_NAME_ExpirationTimeSetting)

                {
                    ExpirationTimeSetting = bool.Parse(strValue);
                }
                else if (child.Name == ATTRIBUTE_NAME_ExpirationTime)
                {
                    ExpirationTime = Int32.Parse(strValue);
                }
                else if (child.Name == ATTRIBUTE_NAME_ServerCertification)
                {
                    ServerCertification = (ON_OFF_TYPE)Enum.Parse(typeof(ON_OFF_TYPE), strValue);
                }
                else if (child.Name == ATTRIBUTE_NAME_Hash)
                {
                    // Hash elements accumulate: each adds one entry and existing entries stay, so
                    // deserializing the same XML twice into one object doubles the list.
                    this.Hash.Add((HashType)Enum.Parse(typeof(HashType), strValue));
                }
                else if (child.Name == ATTRIBUTE_NAME_ServerAutoCertification)
                {
                    ServerAutoCertification = (ServerCertificationType)Enum.Parse(typeof(ServerCertificationType), strValue);
                }
                else if (child.Name == ATTRIBUTE_NAME_Revocation)
                {
                    Revocation = (RevocationType)Enum.Parse(typeof(RevocationType), strValue);
                }
  
            }
        }
        /// <summary>
        /// MemberwiseClone copies the nullable fields but shares the same Hash list instance, so
        /// adding a hash through the clone also changes the original.
        /// </summary>
        public object Clone()
        {
            return (RemoteServicesObj)this.MemberwiseClone();
        }

        /// <summary>
        /// String overload used for every scalar setting; node must have an OwnerDocument to create
        /// the element.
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

        /// <summary>
        /// Expects a List&lt;HashType&gt;; returns the last element created, or null when the list
        /// is empty and nothing is written.
        /// </summary>
        public static XmlElement SetXmlElementWithValue(XmlNode node, string elementName, object elementValue)
        {
            if (elementValue == null)
            {
                return null;
            }

            List<HashType> hash = elementValue as List<HashType>;
            XmlElement element = null;
            foreach (HashType h in hash)
            {
                element = node.OwnerDocument.CreateElement(elementName);
                node.AppendChild(element);
                element.SetAttribute(ATTRIBUTE_VALUE, h.ToString());
            }
            
            return element;
        }

        /// <summary>
        /// Returns the text of the value attribute, or null when the node has none.
        /// </summary>
        public static string GetXmlElementValue(XmlNode node)
        {
            // Node.Attributes is null for non-element nodes such as text or comments, so those
            // give null here.
            XmlAttribute attribute = node.Attributes == null ? null : node.Attributes[ATTRIBUTE_VALUE];
            if (attribute == null)
            {
                return null;
            }
            return attribute.Value;
        }
    }
}
