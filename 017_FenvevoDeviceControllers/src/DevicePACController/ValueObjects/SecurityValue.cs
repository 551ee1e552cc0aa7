/*
 * Holds device access-management settings and round-trips them through an XML node. Serialize
 * appends one child element per set value, with the text in a "value" attribute. Deserialize walks
 * the node's children, matches each element name against the constants and parses the text back
 * into the typed property. Null strings and unset nullable values are not written, so after
 * Deserialize those properties keep whatever they held before. Domain names travel as repeated
 * entry elements, one flagged as default, and are padded to ten on reading. Clone copies fields
 * memberwise but gives the copy its own domain list and function-login values.
 */
namespace Fenvevo.Device.Controllers.DevicePACController.ValueObjects
{
    using System.Xml;
    using System;
    using System.Collections.Generic;
    /// <summary>
    /// This class contains the device access management information. 
    /// </summary>
    public partial class SecurityValue : ICloneable
    {
        #region Constants

        /// <summary>
        /// Name of the attribute that carries each element's text: SetXmlElementWithValue and
        /// SetXmlElementDomainName write it and GetXmlElementValue reads it, so all three depend on
        /// this one constant.
        /// </summary>
        private const string ATTRIBUTE_VALUE = "value";
        /// <summary>
        /// Element names are matched exactly and case-sensitively by Deserialize's switch, so
        /// renaming a constant makes settings already stored under the old name be skipped
        /// silently.
        /// </summary>
        private const string ATTRIBUTE_NAME_ServerName = "ServerName";
        private const string ATTRIBUTE_NAME_DomainName = "DomainName";
        private const string ATTRIBUTE_NAME_DomainNameEntry = "DomainNameEntry";
        /// <summary>
        /// Extra attribute on each domain entry element, written from bool.ToString as "True" or
        /// "False" and read back with Boolean.Parse.
        /// </summary>
        private const string ATTRIBUTE_NAME_Defaut = "default";
        private const string ATTRIBUTE_NAME_PortNumber = "PortNumber";
        private const string ATTRIBUTE_NAME_LDAPServerName = "LDAPServerName";
        private const string ATTRIBUTE_NAME_Name1 = "Name1";
        private const string ATTRIBUTE_NAME_Name2 = "Name2";
        private const string ATTRIBUTE_NAME_EmailAddress = "EmailAddress";
        private const string ATTRIBUTE_NAME_ObtainNetworkUserProperty = "ObtainNetworkUserProperty";
        private const string ATTRIBUTE_NAME_PermitUnknownJob = "PermitUnknownJob";
        private const string ATTRIBUTE_NAME_SearchTimeout = "SearchTimeout";
        private const string ATTRIBUTE_NAME_LDAPPortNumber = "LDAPPortNumber";
        private const string ATTRIBUTE_NAME_LDAPEncryption = "LDAPEncryption";
        private const string ATTRIBUTE_NAME_LDAPAuthenticationType = "LDAPAuthenticationType";
        private const string ATTRIBUTE_NAME_ServerType = "ServerType";
        private const string ATTRIBUTE_NAME_AuthenticationType = "AuthenticationType";
        private const string ATTRIBUTE_NAME_KeyboardLogin = "KeyboardLogin";
        private const string ATTRIBUTE_NAME_PasswordLogin = "PasswordLogin";
        private const string ATTRIBUTE_NAME_LocalAuthorization = "LocalAuthorization";
        private const string ATTRIBUTE_NAME_SimpleLogin = "SimpleLogin";

        /// <summary>
        /// Enum values are stored by member name (Serialize uses ToString, Deserialize uses
        /// Enum.Parse), so renaming a member makes existing XML fail to parse, while renumbering
        /// one changes nothing in the stored text.
        /// </summary>
        public enum ServerTypes : int
        {
            Net_Kerberos = 3,
            Net_NTLM = 2,
            Account_Agency = 7
        }

        public enum AuthenticationTypes : int
        {
            Off = 1,   
            Local = 4,
            Network = 3
        }

        public enum LDAPAuthenticationTypes : int
        {
            /// <summary>
            /// Simple and SIMPLE share one value, and Enum.ToString does not say which name it
            /// returns for such a value. Serialize may write either name, and Enum.Parse reads both
            /// back to the same value.
            /// </summary>
            Simple = 0,   
            SASL = 1,
            // 033's advanced dialog's names: its list's items in this order, the third where the model offers it
            SIMPLE = Simple,
            SASL_SIGN = 2
        }

        /// <summary>
        /// As with the LDAP authentication types, each value here has two names; whichever one
        /// ToString writes parses back to the same value.
        /// </summary>
        public enum LDAPEncryption : int
        {
            OFF = 0,   
            LDAPv3TLS = 1,
            LDAPoverSSL = 2,
            // 033's advanced dialog's names of the same values
            Off = OFF,
            StartTLS = LDAPv3TLS,
            TLSSSL = LDAPoverSSL
        }

        #endregion

        #region Members
        /// <summary>
        /// Single domain name. Deserialize uses it to seed the domain list when no entry elements
        /// exist and no list was present.
        /// </summary>
        private string domainName;
        /// <summary>
        /// Ordered domain entries. Positions matter because defaultDomainNameIndex refers to them,
        /// and Serialize writes them in list order so that Deserialize restores the same indices.
        /// </summary>
        private List<string> domainNamesList;
        /// <summary>
        /// Index into domainNamesList of the entry marked default; null means no entry is marked.
        /// Nothing here checks it against the list's length.
        /// </summary>
        private int? defaultDomainNameIndex = null;
        private int? portNumber = null;
        /// <summary>
        /// Neither written by Serialize nor read by Deserialize, so it keeps its initial true or
        /// whatever a caller set; Clone copies it.
        /// </summary>
        private bool portNumberAvailable = true;
        private string serverName;

        /// <summary>
        /// For each nullable setting, null means not set: Serialize omits it and Deserialize
        /// assigns it only when its element is present.
        /// </summary>
        private ServerTypes? serverType = null;
        private AuthenticationTypes? authenticationType = null;
        private bool? permitUnknownJob = null;
        private bool? obtainNetworkUserProperty = null;
        /// <summary>
        /// Not part of the XML written by Serialize or read by Deserialize; only Clone carries it
        /// over, as a memberwise copy.
        /// </summary>
        private string commandcenter_administrator_password;
        private string lDAPServerName;
        private int? lDAPPortNumber = null;
        private int? searchTimeout = null;
        private LDAPEncryption? lDAPEcryption = null;
        private LDAPAuthenticationTypes? lDAPAuthenticationType = null;
        private bool? keyboardLogin = null;
        private bool? passwordLogin = null;
        /// <summary>
        /// Like portNumberAvailable, this starts true and is not written to or read from XML.
        /// </summary>
        private bool isICCardActivated = true;
        private bool? localAuthorization = null;
        private bool? simpleLogin = null;
        private string name1;
        private string name2;
        private string emailAddress;
        #endregion Members

        #region Properties
        /// <summary>
        /// Properties:		PermitUnknownJob
        /// Description:		
        /// </summary>
        public bool? PermitUnknownJob
        {
            get { return permitUnknownJob; }
            set { permitUnknownJob = value; }
        }

        /// <summary>
        /// Properties:		ServerName
        /// Description:		
        /// </summary>
        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }

        /// <summary>
        /// Properties:		PortNumber
        /// Description:		
        /// </summary>
        public int? PortNumber
        {
            get { return portNumber; }
            set { portNumber = value; }
        }

        /// <summary>
        /// Properties:		PortNumberAvailable
        /// Description:		
        /// </summary>
        public bool PortNumberAvailable
        {
            get { return portNumberAvailable; }
            set { portNumberAvailable = value; }
        }


        /// <summary>
        /// Properties:		ServerType
        /// Description:		
        /// </summary>
        public ServerTypes? ServerType
        {
            get { return serverType; }
            set { serverType = value; }
        }

        /// <summary>
        /// Properties:		DomainName
        /// Description:		
        /// </summary>
        public string DomainName
        {
            get { return domainName; }
            set { domainName = value; }
        }

        /// <summary>
        /// Properties:		DomainNamesList
        /// Description:		
        /// </summary>
        public List<string> DomainNamesList
        {
            // Returns and stores the list reference itself, so a caller that edits the returned
            // list edits this object's list.
            get { return domainNamesList; }
            set { domainNamesList = value; }
        }

        public int? DefaultDomainNameIndex
        {
            get { return defaultDomainNameIndex; }
            set { defaultDomainNameIndex = value; }
        }

        public AuthenticationTypes? AuthenticationType
        {
            get { return authenticationType; }
            set { authenticationType = value; }
        }

        /// <summary>
        /// Properties:		Commandcenter_administrator_password
        /// Description:		
        /// </summary>
        public string Commandcenter_administrator_password
        {
            get { return commandcenter_administrator_password; }
            set { commandcenter_administrator_password = value; }
        }

        /// <summary>
        /// Properties:		ObtainNetworkUserProperty
        /// Description:		
        /// </summary>
        public bool? ObtainNetworkUserProperty
        {
            get { return obtainNetworkUserProperty; }
            set { obtainNetworkUserProperty = value; }
        }

        /// <summary>
        /// Properties:		LDAPServerName
        /// Description:		
        /// </summary>
        public string LDAPServerName
        {
            get { return lDAPServerName; }
            set { lDAPServerName = value; }
        }

        /// <summary>
        /// Properties:		LDAPPortNumber
        /// Description:		
        /// </summary>
        public int? LDAPPortNumber
        {
            get { return lDAPPortNumber; }
            set { lDAPPortNumber = value; }
        }

        /// <summary>
        /// Properties:		SearchTimeout
        /// Description:		
        /// </summary>
        public int? SearchTimeout
        {
            get { return searchTimeout; }
            set { searchTimeout = value; }
        }

        /// <summary>
        /// Properties:		LDAPEcryption
        /// Description:		
        /// </summary>
        public LDAPEncryption? LDAPEcryption
        {
            get { return lDAPEcryption; }
            set { lDAPEcryption = value; }
        }

        /// <summary>
        /// Properties:		LDAPAuthenticationType
        /// Description:		
        /// </summary>
        public LDAPAuthenticationTypes? LDAPAuthenticationType
        {
            get { return lDAPAuthenticationType; }
            set { lDAPAuthenticationType = value; }
        }

        /// <summary>
        /// Properties:		Name1
        /// Description:		
        /// </summary>
        public string Name1
        {
            get { return name1; }
            set { name1 = value; }
        }

        /// <summary>
        /// Properties:		Name2
        /// Description:		
        /// </summary>
        public string Name2
        {
            get { return name2; }
            set { name2 = value; }
        }

        /// <summary>
        /// Properties:		EmailAddress
        /// Description:		
        /// </summary>
        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public bool? KeyboardLogin
        {
            get { return keyboardLogin; }
            set { keyboardLogin = value; }
        }


        public bool? PasswordLogin
        {
            get { return passwordLogin; }
            set { passwordLogin = value; }
        }

        public bool IsICCardActivated
        {
            get { return isICCardActivated; }
            set { isICCardActivated = value; }
        }

        public bool? LocalAuthorization
        {
            get { return localAuthorization; }
            set { localAuthorization = value; }
        }

        public bool? SimpleLogin
        {
            get { return simpleLogin; }
            set { simpleLogin = value; }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// To node save data
        /// </summary>
        /// <param name="node"></param>
        public void Serialize( XmlNode node )
        {
            // String settings go first; SetXmlElementWithValue skips null, so an empty string is
            // still written while null produces no element.
            SetXmlElementWithValue( node, ATTRIBUTE_NAME_ServerName, ServerName );
            SetXmlElementWithValue( node, ATTRIBUTE_NAME_DomainName, DomainName );
            SetXmlElementWithValue( node, ATTRIBUTE_NAME_LDAPServerName, LDAPServerName );
            SetXmlElementWithValue( node, ATTRIBUTE_NAME_Name1, Name1 );
            SetXmlElementWithValue( node, ATTRIBUTE_NAME_Name2, Name2 );
            SetXmlElementWithValue( node, ATTRIBUTE_NAME_EmailAddress, EmailAddress );

            // Nullable values are written through ToString: bools become "True"/"False", ints
            // become decimal text and enums become member names, which are the forms the matching
            // Parse calls in Deserialize accept.
            if ( ObtainNetworkUserProperty != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_ObtainNetworkUserProperty, ObtainNetworkUserProperty.Value.ToString() );
            if ( PermitUnknownJob != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_PermitUnknownJob, PermitUnknownJob.Value.ToString() );
            if ( SearchTimeout != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_SearchTimeout, SearchTimeout.Value.ToString() );
            if ( LDAPPortNumber != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_LDAPPortNumber, LDAPPortNumber.Value.ToString() );
            if ( PortNumber != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_PortNumber, PortNumber.Value.ToString() );
            if ( LDAPEcryption != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_LDAPEncryption, LDAPEcryption.Value.ToString() );
            if ( LDAPAuthenticationType != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_LDAPAuthenticationType, LDAPAuthenticationType.Value.ToString() );
            if ( ServerType != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_ServerType, ServerType.Value.ToString() );
            if ( AuthenticationType != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_AuthenticationType, AuthenticationType.Value.ToString() );

            if ( KeyboardLogin != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_KeyboardLogin, KeyboardLogin.Value.ToString() );
            if ( PasswordLogin != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_PasswordLogin, PasswordLogin.Value.ToString() );
            if ( LocalAuthorization != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_LocalAuthorization, LocalAuthorization.Value.ToString() );
            if ( SimpleLogin != null )
                SetXmlElementWithValue( node, ATTRIBUTE_NAME_SimpleLogin, SimpleLogin.Value.ToString() );

            // Domain entries go last, one element per list item, including empty strings. Example:
            // ["a","b",""] with default index 1 writes three entries marked False, True, False.
            if ( domainNamesList != null )
            {
                // -1 never equals a loop index, so with no default index every entry is written
                // with default="False".
                int tempDefaultDomainNameIndex = defaultDomainNameIndex != null ? defaultDomainNameIndex.Value : -1;
                for ( int index = 0; index < domainNamesList.Count; index++ )
                    SetXmlElementDomainName( node, domainNamesList[index], index == tempDefaultDomainNameIndex );
            }
        }

        /// <summary>
        /// Get data from node save
        /// </summary>
        /// <param name="node"></param>
        public void Deserialize( XmlNode node )
        {
            // Clearing keeps the same list object but empties it, so entries read from the node
            // replace the old ones instead of adding to them. defaultDomainNameIndex is not reset
            // here, so it keeps its previous value unless some entry in the node is marked
            // default.
            if ( domainNamesList != null )
                domainNamesList.Clear();

            // Only domain entries depend on document order. For any other name that appears twice,
            // the later element overwrites the earlier value, and names not listed in the switch
            // are ignored.
            foreach ( XmlNode childNote in node.ChildNodes )
            {
                // Every child node, whatever its name, is read through GetXmlElementValue, which
                // returns null for text and comment nodes, whose Attributes collection is null.
                string attributeValue = GetXmlElementValue( childNote );
                // A child without a value attribute is skipped, leaving the matching property
                // unchanged rather than clearing it.
                if ( attributeValue == null )
                    continue;

                switch ( childNote.Name )
                {
                    case ATTRIBUTE_NAME_ServerName:
                        ServerName = attributeValue;
                        break;
                    case ATTRIBUTE_NAME_DomainName:
                        DomainName = attributeValue;
                        break;
                    case ATTRIBUTE_NAME_PortNumber:
                        // Int32.Parse throws on non-numeric or out-of-range text. The exception
                        // leaves Deserialize with every property assigned before it already
                        // changed, and the later children unread.
                        PortNumber = Int32.Parse( attributeValue );
                        break;
                    case ATTRIBUTE_NAME_LDAPServerName:
                        LDAPServerName = attributeValue;
                        break;
                    case ATTRIBUTE_NAME_Name1:
                        Name1 = attributeValue;
                        break;
                    case ATTRIBUTE_NAME_Name2:
                        Name2 = attributeValue;
                        break;
                    case ATTRIBUTE_NAME_EmailAddress:
                        EmailAddress = attributeValue;
                        break;
                    case ATTRIBUTE_NAME_ObtainNetworkUserProperty:
                        // Boolean.Parse accepts "True"/"False" in any letter case with surrounding
                        // whitespace, and throws FormatException on anything else, including an
                        // empty string.
                        ObtainNetworkUserProperty = Boolean.Parse( attributeValue );
                        break;
                    case ATTRIBUTE_NAME_PermitUnknownJob:
                        PermitUnknownJob = Boolean.Parse( attributeValue );
                        break;
                    case ATTRIBUTE_NAME_SearchTimeout:
                        SearchTimeout = Int32.Parse( attributeValue );
                        break;
                    case ATTRIBUTE_NAME_LDAPPortNumber:
                        LDAPPortNumber = Int32.Parse( attributeValue );
                        break;
                    case ATTRIBUTE_NAME_LDAPEncryption:
                        // Enum.Parse here is case-sensitive. It throws ArgumentException for an
                        // unknown name, but accepts a numeric string even if no member has that
                        // value, e.g. "9".
                        LDAPEcryption = (LDAPEncryption)Enum.Parse( typeof( LDAPEncryption ), attributeValue );
                        break;
                    case ATTRIBUTE_NAME_LDAPAuthenticationType:
                        LDAPAuthenticationType = (LDAPAuthenticationTypes)Enum.Parse( typeof( LDAPAuthenticationTypes ), attributeValue );
                        break;
                    case ATTRIBUTE_NAME_ServerType:
                        ServerType = (ServerTypes)Enum.Parse( typeof( ServerTypes ), attributeValue );
                        break;
                    case ATTRIBUTE_NAME_AuthenticationType:
                        AuthenticationType = (AuthenticationTypes)Enum.Parse( typeof( AuthenticationTypes ), attributeValue );
                        break;
                    case ATTRIBUTE_NAME_KeyboardLogin:
                        KeyboardLogin = Boolean.Parse( attributeValue );
                        break;
                    case ATTRIBUTE_NAME_PasswordLogin:
                        PasswordLogin = Boolean.Parse( attributeValue );
                        break;
                    case ATTRIBUTE_NAME_LocalAuthorization:
                        LocalAuthorization = Boolean.Parse( attributeValue );
                        break;
                    case ATTRIBUTE_NAME_SimpleLogin:
                        SimpleLogin = Boolean.Parse( attributeValue );
                        break;
                    case ATTRIBUTE_NAME_DomainNameEntry:
                        {
                            // The list is created only when the first entry appears and none
                            // existed. An existing list was already cleared above, so it is
                            // reused.
                            if ( domainNamesList == null )
                                domainNamesList = new List<string>();
                            domainNamesList.Add( attributeValue );
                            // Attributes cannot be null here, because GetXmlElementValue found a
                            // value attribute on this node. The default index becomes the position
                            // of the entry just added, so if several entries are marked default,
                            // the last one wins.
                            XmlAttribute defaultAttribute = childNote.Attributes[ATTRIBUTE_NAME_Defaut];
                            if ( defaultAttribute != null && Boolean.Parse( defaultAttribute.Value ) )
                                defaultDomainNameIndex = domainNamesList.Count - 1;
                        }
                        break;

                }
            }

            // Runs only when no list existed and the node had no entries. If a previous list was
            // cleared and nothing was read into it, it stays non-null and empty, and only the
            // padding below applies.
            if ( DomainNamesList == null )
            {
                DomainNamesList = new List<string>();
                // DomainName may itself be null here, giving a one-item list holding null. With
                // DomainName null or empty the default index becomes 0; otherwise it is left
                // unchanged. Example: DomainName "corp" gives ["corp"] with the old default index.
                DomainNamesList.Add( DomainName );
                if ( String.IsNullOrEmpty( DomainName ) )
                    DefaultDomainNameIndex = 0;
            }

            // Pads to at least ten entries and never trims. Three entries gain seven empty
            // strings, and a list of twelve stays at twelve. Serialize then writes the padding
            // too, so a round trip produces at least ten entry elements.
            while ( DomainNamesList.Count < 10 )
                DomainNamesList.Add( "" );
        }

        /// <summary>
        /// To save elment
        /// </summary>
        /// <param name="node">To save node</param>
        /// <param name="elementName">To save element name</param>
        /// <param name="elementValue">To save element value</param>
        /// <returns>return element, use value is null, return null</returns>
        public static XmlElement SetXmlElementWithValue( XmlNode node, String elementName, String elementValue )
        {
            // Returning null without touching the node is how Serialize leaves unset strings out
            // of the XML.
            if ( elementValue == null )
                return null;
            // The node must belong to a document, because the element is created through
            // OwnerDocument. An XmlDocument passed directly has a null OwnerDocument, so the call
            // would throw.
            XmlElement element = node.OwnerDocument.CreateElement( elementName );
            // Elements are always appended, never replaced, so serializing twice into the same
            // node duplicates every element. Reading such a node back would make the domain list
            // twice as long.
            node.AppendChild( element );
            element.SetAttribute( ATTRIBUTE_VALUE, elementValue );
            return element;
        }

        /// <summary>
        /// To save elment
        /// </summary>
        /// <param name="node">To save node</param>
        /// <param name="elementValue">To save element value</param>
        /// <returns>return element</returns>
        public static XmlElement SetXmlElementDomainName( XmlNode node, String elementValue, bool isDefault )
        {
            // Unlike SetXmlElementWithValue there is no null check, so an entry element is written
            // for every item, including empty padding strings.
            XmlElement element = node.OwnerDocument.CreateElement( ATTRIBUTE_NAME_DomainNameEntry );
            node.AppendChild( element );
            element.SetAttribute( ATTRIBUTE_VALUE, elementValue );
            element.SetAttribute( ATTRIBUTE_NAME_Defaut, isDefault.ToString() );
            return element;
        }

        /// <summary>
        /// Get value
        /// </summary>
        /// <param name="node">The node you want to get value</param>
        /// <returns></returns>
        public static string GetXmlElementValue( XmlNode node )
        {
            // Non-element nodes have no attribute collection, and elements without a value
            // attribute also give null. An element with value="" returns an empty string, which
            // Deserialize still assigns: an empty ServerName becomes "", while an empty PortNumber
            // makes Int32.Parse throw.
            XmlAttribute attribute = node.Attributes == null ? null : node.Attributes[ATTRIBUTE_VALUE];
            if ( attribute == null )
                return null;
            return attribute.Value;
        }

        #endregion Methods

        #region ICloneable Members

        /// <summary>
        /// Returns the clone copy of the object
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies every field. Strings and nullable values need nothing more,
            // but the list and the function-login objects would otherwise be shared between
            // original and copy.
            SecurityValue tempObject = (SecurityValue)MemberwiseClone();

            // A new list holding the same strings, so adding, removing or replacing domain entries
            // on the copy does not change the original.
            if ( DomainNamesList != null ) tempObject.DomainNamesList = new List<String>( DomainNamesList );
            // the function login values are edited in place by their dialogs, so the copy gets its own
            if ( FunctionLoginValue != null ) tempObject.FunctionLoginValue = (FunctionLoginValue)FunctionLoginValue.Clone();
            if ( FunctionLogin2Value != null ) tempObject.FunctionLogin2Value = (FunctionLoginValue)FunctionLogin2Value.Clone();

            return tempObject;
        }

        #endregion ICloneable Members
    }
}
