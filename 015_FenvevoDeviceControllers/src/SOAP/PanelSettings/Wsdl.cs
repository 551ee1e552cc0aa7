using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
	

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class get_service_informationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_service_informationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public get_service_informationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_service_informationResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class set_panel_configurationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal set_panel_configurationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public set_panel_configurationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((set_panel_configurationResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class get_panel_configurationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_panel_configurationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public get_panel_configurationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_panel_configurationResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class add_one_touch_keyCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal add_one_touch_keyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public add_one_touch_keyResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((add_one_touch_keyResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class update_one_touch_keyCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal update_one_touch_keyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public update_one_touch_keyResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((update_one_touch_keyResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class delete_one_touch_keyCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal delete_one_touch_keyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public delete_one_touch_keyResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((delete_one_touch_keyResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class search_one_touch_key_by_idCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal search_one_touch_key_by_idCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public search_one_touch_key_by_idResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((search_one_touch_key_by_idResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class get_one_touch_key_countCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_one_touch_key_countCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public get_one_touch_key_countResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_one_touch_key_countResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class create_one_touch_key_enumerationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal create_one_touch_key_enumerationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public create_one_touch_key_enumerationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((create_one_touch_key_enumerationResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class get_one_touch_key_listCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_one_touch_key_listCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public get_one_touch_key_listResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_one_touch_key_listResponse)(this.results[0]));
            }
        }
    }

	[GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	public partial class destroy_one_touch_key_enumerationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        
        internal destroy_one_touch_key_enumerationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public destroy_one_touch_key_enumerationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((destroy_one_touch_key_enumerationResponse)(this.results[0]));
            }
        }
    }

	
}
