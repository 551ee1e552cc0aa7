/*
 * Holds one IPsec rule's settings for a device controller: addressing, remote peer, key management
 * and encapsulation strings, plus nested IKE phase 1 and 2, local and remote authentication and
 * manual key objects. Equals treats a null on either side as a wildcard. Two rules therefore match
 * when every setting present on both sides agrees, and IPv6 text goes through the
 * zero-compression-tolerant CompareIPv6Logic. Init names the scalar properties for the base
 * class's savePropertiesNames, while GetXmlElement and ParceXmlElement write and read the nested
 * objects as child elements with matching names. Clone copies the nested objects and the key
 * management list so the copy does not share them.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using log4net;

    public class IPSecRule : BaseDeviceControllerType
    {
        /// <summary>
        /// Index values for key management and encapsulation mode; the rule itself keeps these
        /// settings as strings in KeyManagementType and CapsulationMode.
        /// </summary>
        public const int KEY_MANAGEMENT_INDEX_IKE_V_1 = 0;
        public const int KEY_MANAGEMENT_INDEX_IKE_V_2 = 1;
        public const int KEY_MANAGEMENT_INDEX_MANUAL = 2;

        public const int CAPSULATION_MODE_TRANSPORT = 0;
        public const int CAPSULATION_MODE_TUNNEL = 1;

        private String enableMode;
        private String ipMode;
        private String ipv4Address;
        private String ipv6Address;
        private string name;
        /// <summary>
        /// Nullable so that a missing prefix length can be told apart from zero; Equals compares it
        /// only when both sides have a value.
        /// </summary>
        private int? prefix;
        private string subnetMask;
        private string remotePeerAddress;
        private string keyManagementType;
        private string capsulationMode;
        /// <summary>
        /// Starts as an empty list rather than null, and Clone copies it into a new list so the two
        /// rules can change their lists separately.
        /// </summary>
        List<String> listKeyManagement = new List<string>();

        private IPSecAuthentication localAuthentication;
        private IPSecAuthentication remoteAuthentication;
        private IPSecIKE1 ikePhase1;
        private IPSecIKE2 ikePhase2;
        private IPSecManualKey manualKey;

        public IPSecRule()
        {
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String EnableMode
        {
            get { return enableMode; }
            set { enableMode = value; }
        }

        public String IPMode
        {
            get { return ipMode; }
            set { ipMode = value; }
        }

        public String IPv4Address
        {
            get { return ipv4Address; }
            set { ipv4Address = value; }
        }

        public String SubnetMask
        {
            get { return subnetMask; }
            set { subnetMask = value; }
        }

        public String IPv6Address
        {
            get { return ipv6Address; }
            set { ipv6Address = value; }
        }

        public int? Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        public IPSecIKE1 IkePhase1
        {
            get { return ikePhase1; }
            set { ikePhase1 = value; }
        }

        public IPSecIKE2 IkePhase2
        {
            get { return ikePhase2; }
            set { ikePhase2 = value; }
        }

        public String RemotePeerAddress
        {
            get { return remotePeerAddress; }
            set { remotePeerAddress = value; }
        }

        public String KeyManagementType
        {
            get { return keyManagementType; }
            set { keyManagementType = value; }
        }

        public List<String> ListKeyManagement
        {
            get { return listKeyManagement; }
            set { listKeyManagement = value; }
        }

        public String CapsulationMode
        {
            get { return capsulationMode; }
            set { capsulationMode = value; }
        }

        public IPSecAuthentication LocalAuthentication
        {
            get { return localAuthentication; }
            set { localAuthentication = value; }
        }

        public IPSecAuthentication RemoteAuthentication
        {
            get { return remoteAuthentication; }
            set { remoteAuthentication = value; }
        }

        public IPSecManualKey ManualKey
        {
            get { return manualKey; }
            set { manualKey = value; }
        }

        public override bool Equals(object obj)
        {
            logger.Debug("IPSecRule.Equals() Started");
            bool result = false;
            if (obj is IPSecRule)
            {
                IPSecRule filter = (IPSecRule) obj;
                // Any exception thrown while formatting values for the debug log is swallowed, so
                // the comparison below always runs.
                try
                {
                    logger.DebugFormat("IPSecRule.Equals() EnableMode value = {0} , this = {1}", filter.EnableMode,EnableMode);
                    logger.DebugFormat("IPSecRule.Equals() IPMode value = {0} , this = {1}", filter.IPMode, IPMode);
                    logger.DebugFormat("IPSecRule.Equals() IPv4Address value = {0} , this = {1}", filter.IPv4Address,IPv4Address);
                    logger.DebugFormat("IPSecRule.Equals() Prefix value = {0} , this = {1}", (!filter.Prefix.HasValue) ? "null" : filter.Prefix.ToString(), (!Prefix.HasValue) ? "null" : Prefix.ToString());
                    logger.DebugFormat("IPSecRule.Equals() IPv6Address value = {0} , this = {1}", filter.IPv6Address,IPv6Address);
                    logger.DebugFormat("IPSecRule.Equals() RemotePeerAddress value = {0} , this = {1}", filter.RemotePeerAddress, RemotePeerAddress);
                }
                catch
                {
                }

                // Each nested-object term passes when either side is null or when != between them
                // is false; only otherwise must Equals agree. The two terms are joined with the
                // non-short-circuit &, so both are evaluated.
                result = (
                           !(filter.IkePhase1 != null && IkePhase1 != null && filter.IkePhase1 != IkePhase1) ||
                           (filter.IkePhase1 != null && IkePhase1 != null && filter.IkePhase1.Equals(IkePhase1))
                         ) & (
                            !(filter.IkePhase2 != null && IkePhase2 != null && filter.IkePhase2 != IkePhase2) ||
                            (filter.IkePhase2 != null && IkePhase2 != null && filter.IkePhase2.Equals(IkePhase2))
                            );

                // Scalar settings follow one rule: they are compared only when both sides are
                // non-null, so a null on either side matches any value.
                result &= (!(filter.EnableMode != null && EnableMode != null) || filter.EnableMode == EnableMode);
                result &= (!(filter.IPMode != null && IPMode != null) || filter.IPMode == IPMode);
                // IPv4 address and mask are checked when neither side has an IPMode or either side
                // is "IPV4". A rule with "IPV4" against one with null compares IPv4 fields only,
                // while two null modes run both this block and the IPv6 block.
                if ((filter.IPMode == null && IPMode == null) || filter.IPMode == "IPV4" || IPMode == "IPV4")
                {
                    result &= (!(filter.IPv4Address != null && IPv4Address != null) || filter.IPv4Address == IPv4Address);
                    result &= (!(filter.SubnetMask != null && SubnetMask != null) || filter.SubnetMask == SubnetMask);
                }
                if ((filter.IPMode == null && IPMode == null) || filter.IPMode == "IPV6" || IPMode == "IPV6")
                {
                    // IPv6 text can differ in leading zeros and zero compression, so it goes
                    // through CompareIPv6Logic with the other rule's value first and this rule's
                    // value second.
                    result &= (!(filter.IPv6Address != null && IPv6Address != null) || CompareIPv6Logic(filter.IPv6Address, IPv6Address));
                    result &= (!(filter.Prefix.HasValue && Prefix.HasValue) || filter.Prefix.Value == Prefix.Value);
                }
                // KeyManagementType and CapsulationMode use string.Equals, an ordinal
                // case-sensitive match, under the same both-non-null rule.
                result &= (!(filter.keyManagementType != null && KeyManagementType != null) || (filter.KeyManagementType.Equals(KeyManagementType)));
                result &= (!(filter.CapsulationMode != null && CapsulationMode != null) || (filter.CapsulationMode.Equals(CapsulationMode)));

               // The address family for the peer comparison comes from this rule's ipMode field,
               // not the other rule's. IPv6 normalization is used only when this rule is "IPV6";
               // otherwise the match is exact text.
               result &= (!(filter.RemotePeerAddress != null && RemotePeerAddress != null) || (ComparePeerRemoteAddress(ipMode, filter.RemotePeerAddress,RemotePeerAddress)));

                // Authentication and manual key objects use the same null-tolerant test as the IKE
                // phases. Name and ListKeyManagement take no part in the comparison.
                result &= (
                           !(filter.LocalAuthentication != null && LocalAuthentication != null && filter.LocalAuthentication != LocalAuthentication) ||
                           (filter.LocalAuthentication != null && LocalAuthentication != null && filter.LocalAuthentication.Equals(LocalAuthentication))
                         );

                result &= (
                              !(filter.RemoteAuthentication != null && RemoteAuthentication != null && filter.RemoteAuthentication != RemoteAuthentication) ||
                              (filter.RemoteAuthentication != null && RemoteAuthentication != null && filter.RemoteAuthentication.Equals(RemoteAuthentication))
                          );

                result &= (
                             !(filter.ManualKey != null && ManualKey != null && filter.ManualKey != ManualKey) ||
                             (filter.ManualKey != null && ManualKey != null && filter.ManualKey.Equals(ManualKey))
                            );
            }
            logger.DebugFormat("IPSecRule.Equals() Finished. Result: {0}", result);
            return result;
        }
        
        /// <summary>
        /// Chooses the comparison by address family: "IPV6" goes to CompareIPv6Logic, and any other
        /// mode, null included, goes to an exact ordinal match. pv must be non-null, which Equals
        /// ensures by checking both values first.
        /// </summary>
        public bool ComparePeerRemoteAddress(string Ipmode, string pv, string dv)
        {
            if (Ipmode == "IPV6")
            {
                return CompareIPv6Logic(pv, dv);
            }
            else
            {
                return pv.Equals(dv);
            }
        }
        /// <summary>
        /// Decides whether two IPv6 strings name the same address when they differ in leading zeros
        /// or zero compression. pv_ipv6 is rebuilt into a normalized string tr. tr is then walked
        /// group by group against dv_ipv6, where a run of empty groups in tr may match a run of
        /// empty or "0" groups in dv_ipv6. Both arguments must be non-null.
        /// </summary>
        public bool CompareIPv6Logic(string pv_ipv6, string dv_ipv6)
        {

            // Identical text needs no normalization.
            if (pv_ipv6.Equals(dv_ipv6))
            {
                return true;
            }
            else
            {
                // Normalization strips leading zeros from each group, and an all-zero or empty
                // group normally becomes empty, leaving consecutive colons. i counts the zero
                // groups seen so far, and firstzero records whether the previous group was zero.
                string[] items = pv_ipv6.Split(':');
                // Diagnostic text goes to standard output, not to the log4net logger.
                System.Console.WriteLine("IPSecRule.Equals() IPv6Address device response value" + dv_ipv6);

                string tr = string.Empty;
                bool firstzero = false;
                int i = 0,
                    j = 0;
                // For example "fe80:0000:0000:0000:0001:0002:0003:0004" becomes "fe80::::1:2:3:4",
                // because each of the three zero groups adds a lone colon.
                for (int k = 0; k < items.Length; k++)
                {
                    if (items[k].TrimStart('0') == "")
                    {
                        // A zero group is written as "0" only after more than two zero groups have
                        // been seen and the previous group was non-zero. For example
                        // "1:0:0:0:2:0:3:4" becomes "1::::2:0:3:4".
                        if (i > 2 && !firstzero)
                        {
                            if (k < items.Length - 1)
                            {
                                tr = tr + "0" + ":";
                            }
                            else
                            {
                                tr = tr + "0";
                            }
                        }
                        else
                        {
                            tr = tr + ":";
                        }
                        i++;
                        firstzero = true;
                    }
                    else
                    {
                        tr = tr + items[k].TrimStart('0');
                        firstzero = false;
                        if (k < items.Length - 1)
                        {
                            tr = tr + ":";
                        }
                    }
                }
                System.Console.WriteLine("IPSecRule.Equals() IPv6Address result value after splitting" + tr);
                // Only tr is lower-cased; in the group walk below, dv_ipv6's groups keep their
                // case and are matched with ordinal ==.
                tr = tr.ToLower();
                char[] separator = { ':' };
                string[] dvGroups = dv_ipv6.Split(separator);
                string[] trGroups = tr.Split(separator);
                // A fully written eight-group device value that equals tr, ignoring case, is an
                // immediate match.
                if (dvGroups.Length == 8 && dv_ipv6.ToLower() == tr)
                {
                    return true;
                }
                else
                {
                    bool firstEmpty = false;
                    // i indexes tr groups and j indexes device groups. For tr "fe80::::1:2:3:4"
                    // against "fe80::1:2:3:4": fe80 matches, and the three empty tr groups meet
                    // one empty device group, which sets firstEmpty. Groups 1, 2, 3 and 4 then
                    // match, and the result is true.
                    for (i = 0, j = 0; (i < trGroups.Length) && (j < dvGroups.Length); i++)
                    {
                        if (trGroups[i] == "" && !firstEmpty)
                        {
                            int array2EmptyCnt = 0, array1EmptyCnt = 0;
                            // Only "" or "0" count as zero device groups here, so a device group
                            // such as "0000" is compared as text.
                            while (j < dvGroups.Length && (dvGroups[j] == "" || dvGroups[j] == "0"))
                            {
                                array1EmptyCnt++;
                                j++;
                            }
                            while (i < trGroups.Length && trGroups[i] == "")
                            {
                                array2EmptyCnt++;
                                i++;
                            }

                            // Steps back onto the last empty tr group, because the for loop's i++
                            // will move past it.
                            i--;
                            // A tr run shorter than the device run fails. A shorter device run
                            // passes only with at most two groups, and firstEmpty then makes later
                            // empty tr groups match device groups exactly. Equal runs leave
                            // firstEmpty unset.
                            if (array2EmptyCnt < array1EmptyCnt)
                                return false;
                            if (array1EmptyCnt < array2EmptyCnt)
                            {
                                if (array1EmptyCnt > 2)
                                    return false;
                                firstEmpty = true;
                            }
                        }
                        else
                        {
                            if (trGroups[i] != dvGroups[j])
                                return false;
                            j++;
                        }
                    }
                    // Unconsumed device groups fail the match; unconsumed tr groups do not.
                    if (j < dvGroups.Length)
                        return false;

                }

                return true;
            }

        }

        /// <summary>
        /// Nested objects are not listed here; GetXmlElement and ParceXmlElement handle them.
        /// ListKeyManagement is handled in neither place.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("Name");
            savePropertiesNames.Add("EnableMode");
            savePropertiesNames.Add("IPMode");
            savePropertiesNames.Add("IPv4Address");
            savePropertiesNames.Add("SubnetMask");
            savePropertiesNames.Add("IPv6Address");
            savePropertiesNames.Add("Prefix");
            savePropertiesNames.Add("RemotePeerAddress");
            savePropertiesNames.Add("KeyManagementType");
            savePropertiesNames.Add("CapsulationMode");

        }

        /// <summary>
        /// The base class fills childXmlElement first. One child element is then appended for each
        /// non-null nested object, filled by that object's own GetXmlElement. These element names
        /// must stay in step with ParceXmlElement, and the element passed in is returned.
        /// </summary>
        public override XmlElement GetXmlElement(XmlElement childXmlElement)
        {
            base.GetXmlElement(childXmlElement);

            if (IkePhase1 != null)
            {
                XmlElement subXmlElement = childXmlElement.OwnerDocument.CreateElement("IkePhase1");
                IkePhase1.GetXmlElement(subXmlElement);
                childXmlElement.AppendChild(subXmlElement);
            }

            if (IkePhase2 != null)
            {
                XmlElement subXmlElement = childXmlElement.OwnerDocument.CreateElement("IkePhase2");
                IkePhase2.GetXmlElement(subXmlElement);
                childXmlElement.AppendChild(subXmlElement);
            }

            if (LocalAuthentication != null)
            {
                XmlElement subXmlElement = childXmlElement.OwnerDocument.CreateElement("LocalAuthentication");
                LocalAuthentication.GetXmlElement(subXmlElement);
                childXmlElement.AppendChild(subXmlElement);
            }
            if (RemoteAuthentication != null)
            {
                XmlElement subXmlElement = childXmlElement.OwnerDocument.CreateElement("RemoteAuthentication");
                RemoteAuthentication.GetXmlElement(subXmlElement);
                childXmlElement.AppendChild(subXmlElement);
            }
            if (ManualKey != null)
            {
                XmlElement subXmlElement = childXmlElement.OwnerDocument.CreateElement("ManualKey");
                ManualKey.GetXmlElement(subXmlElement);
                childXmlElement.AppendChild(subXmlElement);
            }
            return childXmlElement;
        }

        /// <summary>
        /// Base parsing runs first. Each child whose name matches a nested object then replaces
        /// that object with a freshly parsed one. Unknown names are skipped, and a nested object
        /// with no element keeps its current value. The foreach casts every child node to
        /// XmlElement, so a text or comment child raises InvalidCastException.
        /// </summary>
        public override void ParceXmlElement(XmlElement xmlElement)
        {
            base.ParceXmlElement(xmlElement);
            foreach (XmlElement element in xmlElement.ChildNodes)
            {
                if (element.Name == "IkePhase1")
                {
                    // The four algorithm properties are nulled before parsing, so any that the XML
                    // does not supply stay null instead of keeping the new instance's defaults.
                    IkePhase1 = new IPSecIKE1();
                    IkePhase1._3DES = null;
                    IkePhase1.AES = null;
                    IkePhase1.MD5 = null;
                    IkePhase1.SHA1 = null;
                    IkePhase1.ParceXmlElement(element);
                }
                else if (element.Name == "IkePhase2")
                {
                    IkePhase2 = new IPSecIKE2();
                    IkePhase2._3DES = null;
                    IkePhase2.AES = null;
                    IkePhase2.MD5 = null;
                    IkePhase2.SHA1 = null;
                    IkePhase2.ParceXmlElement(element);
                }
                else if (element.Name == "LocalAuthentication")
                {
                    LocalAuthentication = new IPSecAuthentication();
                    LocalAuthentication.ParceXmlElement(element);
                }
                else if (element.Name == "RemoteAuthentication")
                {
                    RemoteAuthentication = new IPSecAuthentication();
                    RemoteAuthentication.ParceXmlElement(element);
                }
                else if (element.Name == "ManualKey")
                {
                    ManualKey = new IPSecManualKey();
                    ManualKey.ParceXmlElement(element);
                }


            }
        }

        /// <summary>
        /// After base.Clone, the list is copied into a new list and each non-null nested object is
        /// replaced with its own Clone result, so the copy holds no shared nested instances.
        /// </summary>
        public override object Clone()
        {
            IPSecRule clone = (IPSecRule)base.Clone();
            if (listKeyManagement != null)
            {
                clone.listKeyManagement = new List<String>(listKeyManagement);
            }
            if (ikePhase1 != null) clone.ikePhase1 = (IPSecIKE1)ikePhase1.Clone();
            if (ikePhase2 != null) clone.ikePhase2 = (IPSecIKE2)ikePhase2.Clone();
            if (LocalAuthentication != null) clone.localAuthentication = (IPSecAuthentication)localAuthentication.Clone();
            if (RemoteAuthentication != null) clone.remoteAuthentication = (IPSecAuthentication)remoteAuthentication.Clone();
            if (ManualKey != null) clone.manualKey = (IPSecManualKey)manualKey.Clone();
            return clone;
        }

        /// <summary>
        /// Shared log4net logger that receives the Equals trace output.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
    }
}
