using System;
using System.Xml;

namespace Fenvevo.Device.Controllers.RemoteSettingsController
{
  /// <summary>
  /// Proxy setting object
  /// </summary>
  public class ProxySettingsObj {
    /// <summary>
    /// Every setting is written as a child element named after one of the constants below. The
    /// element carries its value in this one attribute, e.g. &lt;ProxyHTTP_port value="8080"/&gt;.
    /// </summary>
    private const string ATTRIBUTE_VALUE = "value";
    // Attribute name
    private const string ATTRIBUTE_NAME_proxyEnable           = "ProxyEnable";
    private const string ATTRIBUTE_NAME_automaticallyDetect   = "AutomaticallyDetect";
    private const string ATTRIBUTE_NAME_configScript          = "ConfigScript";
    private const string ATTRIBUTE_NAME_configScriptAddress   = "ConfigScriptAddress";
    private const string ATTRIBUTE_NAME_proxyAddressHTTP      = "ProxyAddressHTTP";
    private const string ATTRIBUTE_NAME_proxyHTTP_port        = "ProxyHTTP_port";
    private const string ATTRIBUTE_NAME_useSameProxyServer    = "UseSameProxyServer";
    private const string ATTRIBUTE_NAME_proxyAddressHTTPS     = "ProxyAddressHTTPS";
    private const string ATTRIBUTE_NAME_proxyHTTPS_port       = "ProxyHTTPS_port";
    private const string ATTRIBUTE_NAME_doNotUseProxyDomains  = "DoNotUseProxyDomains";

    /// <summary>
    /// Proxy State Constants
    /// </summary>
    public enum ProxyModeType {
      Off =0,
      OnSame,
      OnDifferent,
    }
    /// <summary>
    /// Every field is nullable or a string. Null means "not set": the setting is neither written
    /// nor overwritten.
    /// </summary>
    private ProxyModeType?  proxyEnable;      //Proxy Mode
    private bool?           automaticallyDetect;
    private bool?           configScript;
    private string          configScriptAddress;
    private string          proxyAddressHTTP;
    private int?            proxyHTTP_port;
    private bool?           useSameProxyServer;     //use same proxy server
    private string          proxyAddressHTTPS;
    private int?            proxyHTTPS_port;
    private string          doNotUseProxyDomains;

    public ProxyModeType? ProxyEnable {
      get { return this.proxyEnable; }
      set { this.proxyEnable = value; }
    }
    public bool? AutomaticallyDetect {
      get { return this.automaticallyDetect; }
      set { this.automaticallyDetect = value; }
    }
    public bool? ConfigScript {
      get { return this.configScript; }
      set { this.configScript = value; }
    }
    public string ConfigScriptAddress {
      get { return this.configScriptAddress; }
      set { this.configScriptAddress = value; }
    }
    public string ProxyAddressHTTP {
      get { return this.proxyAddressHTTP; }
      set { this.proxyAddressHTTP = value; }
    }
    public int? ProxyHTTP_port {
      get { return this.proxyHTTP_port; }
      set { this.proxyHTTP_port = value; }
    }
    public bool? UseSameProxyServer {
      get { return this.useSameProxyServer; }
      set { this.useSameProxyServer = value; }
    }
    public string ProxyAddressHTTPS {
      get { return this.proxyAddressHTTPS; }
      set { this.proxyAddressHTTPS = value; }
    }
    public int? ProxyHTTPS_port {
      get { return this.proxyHTTPS_port; }
      set { this.proxyHTTPS_port = value; }
    }
    public string DoNotUseProxyDomains {
      get { return this.doNotUseProxyDomains; }
      set { this.doNotUseProxyDomains = value; }
    }
    /// <summary>
    /// Serialization
    /// </summary>
    /// <param name="node">XML node</param>
    public void Serialize(XmlNode node) {
      if( this.ProxyEnable.HasValue ) {
        // Nullable ToString gives the enum member name, e.g. "OnSame", which Enum.Parse reads
        // back.
        SetXmlElementWithValue( node, ProxySettingsObj.ATTRIBUTE_NAME_proxyEnable, this.ProxyEnable.ToString() );
      }
      if( this.AutomaticallyDetect.HasValue ) {
        // Booleans are written as "True" or "False". bool.Parse accepts these in any letter case.
        SetXmlElementWithValue( node, ProxySettingsObj.ATTRIBUTE_NAME_automaticallyDetect, this.AutomaticallyDetect.ToString() );
      }
      if( this.ConfigScript.HasValue ) {
        SetXmlElementWithValue( node, ProxySettingsObj.ATTRIBUTE_NAME_configScript, this.ConfigScript.ToString() );
      }
      if( this.ConfigScriptAddress != null ) {
        SetXmlElementWithValue( node, ProxySettingsObj.ATTRIBUTE_NAME_configScriptAddress, this.ConfigScriptAddress.ToString() );
      }
      if( this.ProxyAddressHTTP != null ) {
        SetXmlElementWithValue( node, ProxySettingsObj.ATTRIBUTE_NAME_proxyAddressHTTP, this.ProxyAddressHTTP.ToString() );
      }
      if( this.ProxyAddressHTTPS != null ) {
        SetXmlElementWithValue( node, ProxySettingsObj.ATTRIBUTE_NAME_proxyAddressHTTPS, this.ProxyAddressHTTPS.ToString() );
      }
      // The write order differs from the field order. Deserialize matches by name, so the order
      // has no effect on reading.
      if( this.ProxyHTTP_port.HasValue ) {
        SetXmlElementWithValue( node, ProxySettingsObj.ATTRIBUTE_NAME_proxyHTTP_port, this.ProxyHTTP_port.ToString() );
      }
      if( this.UseSameProxyServer.HasValue ) {
        SetXmlElementWithValue( node, ProxySettingsObj.ATTRIBUTE_NAME_useSameProxyServer, this.UseSameProxyServer.ToString() );
      }
      if( this.ProxyHTTPS_port.HasValue ) {
        SetXmlElementWithValue( node, ProxySettingsObj.ATTRIBUTE_NAME_proxyHTTPS_port, this.ProxyHTTPS_port.ToString() );
      }
      if( this.DoNotUseProxyDomains != null ) {
        SetXmlElementWithValue( node, ProxySettingsObj.ATTRIBUTE_NAME_doNotUseProxyDomains, this.DoNotUseProxyDomains.ToString() );
      }
    }
    /// <summary>
    /// Deserialization
    /// </summary>
    /// <param name="node">XML node</param>
    public void Deserialize(XmlNode node) {
      foreach( XmlNode setting in node.ChildNodes ) {
        string value = GetXmlElementValue( setting );
        if( value != null ) {
          switch( setting.Name ) {
            case ProxySettingsObj.ATTRIBUTE_NAME_proxyEnable:
              // Case-sensitive. An unknown name throws ArgumentException, and settings after it in
              // the list are left unread.
              this.ProxyEnable = (ProxyModeType)Enum.Parse( typeof(ProxyModeType), value );
              break;
            case ProxySettingsObj.ATTRIBUTE_NAME_automaticallyDetect:
              this.AutomaticallyDetect = bool.Parse( value );
              break;
            case ProxySettingsObj.ATTRIBUTE_NAME_configScript:
              this.ConfigScript = bool.Parse( value );
              break;
            case ProxySettingsObj.ATTRIBUTE_NAME_configScriptAddress:
              this.ConfigScriptAddress = value;
              break;
            case ProxySettingsObj.ATTRIBUTE_NAME_proxyAddressHTTP:
              this.ProxyAddressHTTP = value;
              break;
            case ProxySettingsObj.ATTRIBUTE_NAME_proxyHTTP_port:
              // Throws FormatException on non-numeric text and OverflowException outside the Int32
              // range.
              this.ProxyHTTP_port = int.Parse( value );
              break;
            case ProxySettingsObj.ATTRIBUTE_NAME_useSameProxyServer:
              this.UseSameProxyServer = bool.Parse( value );
              break;
            case ProxySettingsObj.ATTRIBUTE_NAME_proxyAddressHTTPS:
              this.ProxyAddressHTTPS = value;
              break;
            case ProxySettingsObj.ATTRIBUTE_NAME_proxyHTTPS_port:
              this.ProxyHTTPS_port = int.Parse( value );
              break;
            case ProxySettingsObj.ATTRIBUTE_NAME_doNotUseProxyDomains:
              this.DoNotUseProxyDomains = value;
              break;
          }
        }
      }
    }
    /// <summary>
    /// It returns the copy of own self.
    /// </summary>
    /// <returns>The copy of own self</returns>
    public object Clone() {
      return this.MemberwiseClone();
    }

    /// <summary>
    /// Set value of node which added to specified node.
    /// </summary>
    /// <param name="node"      >Specified node       </param>
    /// <param name="elementName">Name of target node </param>
    /// <param name="elementValue">Value of target node</param>
    /// <returns>An object representing the XmlNode has been set.</returns>
    public static XmlElement SetXmlElementWithValue(XmlNode node, string elementName, string elementValue) {
      if( elementValue == null ) {
        return null;
      }
      // The element is created in the owner document of the node, which is required before it can
      // be appended there.
      XmlElement newElm = node.OwnerDocument.CreateElement( elementName );
      node.AppendChild( newElm );
      newElm.SetAttribute( ProxySettingsObj.ATTRIBUTE_VALUE, elementValue );
      return newElm;
    }
    
    /// <summary>
    /// Get value of target node.
    /// </summary>
    /// <param name="node">Target node</param>
    /// <returns>Value of target node</returns>
    public static string GetXmlElementValue (XmlNode node) {
      XmlAttribute node_att = node.Attributes == null ? null : node.Attributes[ ProxySettingsObj.ATTRIBUTE_VALUE ];
      if( node_att == null ) {
        return null;
      }
      else {
        return node_att.Value;
      }
    }
  }
  
  /// <summary>
  /// Misoperation Reduction Support setting object
  /// </summary>
  public class AIDiagnosticServicesObj {
    /// <summary>
    /// Same format as ProxySettingsObj: one element whose value attribute holds the setting.
    /// </summary>
    private const string ATTRIBUTE_VALUE = "value";
    // Attribute name
    private const string ATTRIBUTE_NAME_AIDiagnosticService           = "AIDiagnosticService";

    /// <summary>
    /// Misoperation Reduction Support State Constants
    /// </summary>
    public enum ON_OFF_TYPE {
      OFF          = 0,
      ON           = 1,
    }
    /// <summary>
    /// Misoperation Reduction Support
    /// </summary>
    private ON_OFF_TYPE?  aiDiagnosticService;

    /// <summary>
    /// Misoperation Reduction Support
    /// </summary>
    public ON_OFF_TYPE? AIDiagnosticService {
      get { return this.aiDiagnosticService; }
      set { this.aiDiagnosticService = value; }
    }
    /// <summary>
    /// Serialization
    /// </summary>
    /// <param name="node">XML node</param>
    public void Serialize(XmlNode node) {
      if(this.AIDiagnosticService.HasValue) {
        SetXmlElementWithValue(node, AIDiagnosticServicesObj.ATTRIBUTE_NAME_AIDiagnosticService, this.AIDiagnosticService.ToString());
      }
    }
    /// <summary>
    /// Deserialization
    /// </summary>
    /// <param name="node">XML node</param>
    public void Deserialize(XmlNode node) {
      foreach (XmlNode setting in node.ChildNodes) {
        string value = GetXmlElementValue(setting);
        if (value != null) {
          switch (setting.Name)
          {
            case AIDiagnosticServicesObj.ATTRIBUTE_NAME_AIDiagnosticService:
              // Case-sensitive. An unknown name throws ArgumentException. A numeric string such as
              // "1" is also accepted.
              this.AIDiagnosticService = (ON_OFF_TYPE)Enum.Parse(typeof(ON_OFF_TYPE), value);
              break;
          }
        }
      }
    }
    /// <summary>
    /// It returns the copy of own self.
    /// </summary>
    /// <returns>The copy of own self</returns>
    public object Clone() {
      return this.MemberwiseClone();
    }

    /// <summary>
    /// Set value of node which added to specified node.
    /// </summary>
    /// <param name="node">Specified node</param>
    /// <param name="elementName">Name of target node</param>
    /// <param name="elementValue">Value of target node</param>
    /// <returns>An object representing the XmlNode has been set.</returns>
    public static XmlElement SetXmlElementWithValue(XmlNode node, string elementName, string elementValue) {
      if (elementValue == null) {
        return null;
      }
      XmlElement newElm = node.OwnerDocument.CreateElement(elementName);
      node.AppendChild(newElm);
      newElm.SetAttribute(AIDiagnosticServicesObj.ATTRIBUTE_VALUE, elementValue);
      return newElm;
    }

    /// <summary>
    /// Get value of target node.
    /// </summary>
    /// <param name="node">Target node</param>
    /// <returns>Value of target node</returns>
    public static string GetXmlElementValue(XmlNode node) {
      XmlAttribute node_att = node.Attributes == null ? null : node.Attributes[AIDiagnosticServicesObj.ATTRIBUTE_VALUE];
      if (node_att == null) {
        return null;
      }
      else {
        return node_att.Value;
      }
    }
  }

  /// <summary>
  /// KFSCommunicationProtocolServices setting object
  /// </summary>
  public class KFSCommunicationProtocolServicesObj {
    private const string ATTRIBUTE_VALUE = "value";
    // Attribute name
    private const string ATTRIBUTE_NAME_KFSCommunicationProtocolService = "KFSCommunicationProtocolService";

    /// <summary>
    /// KFSCommunicationProtocolService State Constants
    /// </summary>
    public enum KFS_PROTOCOL_TYPE
    {
      MQTT = 0,
      XMPP = 1,
    }
    /// <summary>
    /// KFSCommunicationProtocolService
    /// </summary>
    private KFS_PROTOCOL_TYPE? kfsCommunicationProtocolService;

    /// <summary>
    /// KFSCommunicationProtocolService
    /// </summary>
    public KFS_PROTOCOL_TYPE? KFSCommunicationProtocolService
    {
      get { return this.kfsCommunicationProtocolService; }
      set { this.kfsCommunicationProtocolService = value; }
    }
    /// <summary>
    /// Serialization
    /// </summary>
    /// <param name="node">XML node</param>
    public void Serialize(XmlNode node) {
      if(this.KFSCommunicationProtocolService.HasValue) {
        SetXmlElementWithValue(node, ATTRIBUTE_NAME_KFSCommunicationProtocolService, this.KFSCommunicationProtocolService.ToString());
      }
    }
    /// <summary>
    /// Deserialization
    /// </summary>
    /// <param name="node">XML node</param>
    public void Deserialize(XmlNode node) {
      foreach (XmlNode setting in node.ChildNodes) {
        string value = GetXmlElementValue(setting);
        if (value != null) {
          switch (setting.Name)
          {
            case KFSCommunicationProtocolServicesObj.ATTRIBUTE_NAME_KFSCommunicationProtocolService:
              // Case-sensitive. An unknown name throws ArgumentException. An undefined numeric
              // string is stored without error.
              this.KFSCommunicationProtocolService = (KFS_PROTOCOL_TYPE)Enum.Parse(typeof(KFS_PROTOCOL_TYPE), value);
              break;
          }
        }
      }
    }
    /// <summary>
    /// It returns the copy of own self.
    /// </summary>
    /// <returns>The copy of own self</returns>
    public object Clone() {
      return this.MemberwiseClone();
    }

    /// <summary>
    /// Set value of node which added to specified node.
    /// </summary>
    /// <param name="node">Specified node</param>
    /// <param name="elementName">Name of target node</param>
    /// <param name="elementValue">Value of target node</param>
    /// <returns>An object representing the XmlNode has been set.</returns>
    public static XmlElement SetXmlElementWithValue(XmlNode node, string elementName, string elementValue) {
      if (elementValue == null) {
        return null;
      }
      XmlElement newElm = node.OwnerDocument.CreateElement(elementName);
      node.AppendChild(newElm);
      newElm.SetAttribute(KFSCommunicationProtocolServicesObj.ATTRIBUTE_VALUE, elementValue);
      return newElm;
    }

    /// <summary>
    /// Get value of target node.
    /// </summary>
    /// <param name="node">Target node</param>
    /// <returns>Value of target node</returns>
    public static string GetXmlElementValue(XmlNode node) {
      XmlAttribute node_att = node.Attributes == null ? null : node.Attributes[KFSCommunicationProtocolServicesObj.ATTRIBUTE_VALUE];
      if (node_att == null) {
        return null;
      }
      else {
        return node_att.Value;
      }
    }
  }
}
