using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using log4net;
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Device.Controllers.JobController.Operators.SOAP.Authentication
{
	[GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[WebServiceBindingAttribute(Name = "AuthenticationAuthorizationSoapBinding", Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
	internal class AuthenticationAuthorizationService : SoapClientService
	{
		public AuthenticationAuthorizationService()
			: base("http://127.0.0.1:9090/ws/km-wsdl/security/authentication_authorization")
		{
		}

		const string prefix = "ns1";
		public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization";

		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/login_system", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElementAttribute("login_systemResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
		public login_systemResponse login_system([XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")] login_systemRequest login_systemRequest)
		{
			SoapRequest soap = new SoapRequest(prefix, "login_system", @namespace);
			soap.addParam(prefix, @namespace, "authentication_method", login_systemRequest.authentication_method);
			soap.addParam(prefix, @namespace, "userid", login_systemRequest.userid);
			if (!String.IsNullOrEmpty(login_systemRequest.password))
				soap.addParam(prefix, @namespace, "password", login_systemRequest.password);

			object result = this.Invoke(soap, typeof(login_systemResponse));
			return ((login_systemResponse)(result));
		}

		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/logout_system", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElementAttribute("logout_systemResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
		public logout_systemResponse logout_system([XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")] logout_systemRequest logout_systemRequest)
		{
			SoapRequest soap = new SoapRequest(prefix, "logout_system", @namespace, logout_systemRequest.usertoken.token);
			soap.addParam(prefix, @namespace, "usertoken", logout_systemRequest.usertoken);

			object result = this.Invoke(soap, typeof(logout_systemResponse));
			return ((logout_systemResponse)(result));
		}

		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/get_authentication_status", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		[return: XmlElementAttribute("get_authentication_statusResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
		public get_authentication_statusResponse get_authentication_status([XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")] get_authentication_statusRequest get_authentication_statusRequest)
		{
			SoapRequest soap = new SoapRequest(prefix, "get_authentication_status", @namespace);

			object result = this.Invoke(soap, typeof(get_authentication_statusResponse));
			return ((get_authentication_statusResponse)(result));
		}
	}

	[GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
	public class login_systemRequest
	{
		private string useridField;

		private string passwordField;

		private AUTHENTICATION_TYPE authentication_methodField;

		private bool authentication_methodFieldSpecified;

		public string userid
		{
			get { return useridField; }
			set { useridField = value; }
		}

		public string password
		{
			get { return passwordField; }
			set { passwordField = value; }
		}

		public AUTHENTICATION_TYPE authentication_method
		{
			get { return authentication_methodField; }
			set { authentication_methodField = value; }
		}

		[XmlIgnoreAttribute()]
		public bool authentication_methodSpecified
		{
			get { return authentication_methodFieldSpecified; }
			set { authentication_methodFieldSpecified = value; }
		}
	}

	[GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class USERTOKEN_ENTRY
	{
		private ENCODE_TYPE encodeField;

		private string tokenField;

		public ENCODE_TYPE encode
		{
			get { return encodeField; }
			set { encodeField = value; }
		}

		public string token
		{
			get { return tokenField; }
			set { tokenField = value; }
		}
	}

	[GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
	[XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class login_systemResponse
	{
		private USERTOKEN_ENTRY usertokenField;

		private RESULT_CODE_TYPE resultField;

		public USERTOKEN_ENTRY usertoken
		{
			get { return usertokenField; }
			set { usertokenField = value; }
		}

		public RESULT_CODE_TYPE result
		{
			get { return resultField; }
			set { resultField = value; }
		}
	}

	[GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
	public class logout_systemRequest
	{
		private USERTOKEN_ENTRY usertokenField;

		public USERTOKEN_ENTRY usertoken
		{
			get { return usertokenField; }
			set { usertokenField = value; }
		}
	}

	[GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
	[XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class logout_systemResponse
	{
		private RESULT_CODE_TYPE resultField;

		public RESULT_CODE_TYPE result
		{
			get { return resultField; }
			set { resultField = value; }
		}
	}

	[GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
	public class get_authentication_statusRequest
	{

	}

	[GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
	[XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class get_authentication_statusResponse
	{
		private AUTHENTICATION_STATUS_TYPE authentication_methodField;

		private RESULT_CODE_TYPE resultField;

		public AUTHENTICATION_STATUS_TYPE authentication_method
		{
			get { return authentication_methodField; }
			set { authentication_methodField = value; }
		}

		public RESULT_CODE_TYPE result
		{
			get { return resultField; }
			set { resultField = value; }
		}
	}
}
