#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.Authentication {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class login_systemRequest {
        
        private string useridField;
        
        private string passwordField;
        
        private AUTHENTICATION_TYPE authentication_methodField;
        
        private bool authentication_methodFieldSpecified;
        
        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public AUTHENTICATION_TYPE authentication_method {
            get {
                return this.authentication_methodField;
            }
            set {
                this.authentication_methodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_methodSpecified {
            get {
                return this.authentication_methodFieldSpecified;
            }
            set {
                this.authentication_methodFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
