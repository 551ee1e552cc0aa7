/*
 * Turns Conf\SnmpOid.xml into a flat map from element name to its oid attribute, walking every
 * element beneath the snmp-oid root depth first. The inherited Init must have loaded the document
 * before GetOids runs, and a missing root yields null rather than an empty map.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.HyPASController.ModelHandling
{
    internal class UserMibHandler : BaseHandler
    {
        #region Constants

        private const string OID = "oid";
        
        #endregion

        #region Ctors
        
        public UserMibHandler()
        {
            HANDLER_FILENAME = "Conf\\SnmpOid.xml";
        }

        #endregion

        #region Public methods
        
        public Dictionary<string, string> GetOids()
        {
            Dictionary<string, string> returnValue = null;

            if (document == null)
            {
                ThrowNotInitedException(this);
            }

            XmlNode modelOidsNode = document.SelectSingleNode("/snmp-oid");

            if (modelOidsNode != null)
            {
                returnValue = new Dictionary<string, string>();
                returnValue = GetOids(modelOidsNode, returnValue);
            }

            return returnValue;
        }

        private Dictionary<string, string> GetOids(XmlNode node, Dictionary<string, string> result)
        {
            XmlNodeList mibNodes = node.ChildNodes;
            if (mibNodes != null)
            {
                foreach (XmlNode mibNode in mibNodes)
                {
                    if (mibNode.NodeType == XmlNodeType.Comment)
                    {
                        continue;
                    }

                    String key = mibNode.Name;
                    // Every non-comment child needs an oid attribute, otherwise Attributes[OID] is
                    // null and this throws; a name repeated anywhere in the tree makes Add throw
                    // ArgumentException.
                    String value = mibNode.Attributes[OID].Value;
                    result.Add(key, value);

                    if (mibNode.HasChildNodes)
                    {
                        // Nested elements share the one result map, so <snmp-oid><a oid="1.2"><b
                        // oid="1.2.3"/></a></snmp-oid> yields {a: 1.2, b: 1.2.3}.
                        result = GetOids(mibNode, result);
                    }
                }
            }
            return result;
        }
        
        #endregion
    }
}
