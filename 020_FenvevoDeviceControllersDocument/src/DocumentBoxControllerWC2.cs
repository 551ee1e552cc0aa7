using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using Fenvevo.Core.Adaptors.Soap;
using System.Xml.Serialization;
using System.Web.Services;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using System.CodeDom.Compiler;
namespace Fenvevo.Device.Controllers.DocumentBoxController {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BoxService", Namespace="http://jalrovikmita.co.jp/ns/falcon3/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public class DocumentBoxControllerWC2 : SoapClientService {
		
		private string tempPath;
        
        public DocumentBoxControllerWC2() : 
                base("http://mfp.example") {
        }

        public DocumentBoxControllerWC2(string service) : base(service){
        }

        public void SetServer(string service){
            this.Url = service;
        }
		
		public bool setTempPath(string tempPath){
			bool result = false;
			this.tempPath = tempPath;
			
			return result;
		}

		public UserListValue getUserList(string UserName, 
                string UserPassword) {
            SoapRequest request = new SoapRequest("getUserList");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            USER_INFO_LIST result = (USER_INFO_LIST)this.Invoke(request, typeof(USER_INFO_LIST));
            return new UserListValue(result);
        }
        
        public Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects.BoxListValue getBoxList(string UserName, string UserPassword, BoxKindWithAll BoxKind) {

            SoapRequest request = new SoapRequest("getBoxList");
            request.addParam("BoxKind", BoxKind);
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            BOX_INFO_LIST result = (BOX_INFO_LIST)this.Invoke(request, typeof(BOX_INFO_LIST));

            return new BoxListValue(result);
        }
        
        public BoxValue getBoxAttribute(string UserName, string UserPassword, BoxKind BoxKind, string BoxNumber, string BoxPassword) {
            SoapRequest request = new SoapRequest("getBoxAttribute");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxPassword", BoxPassword);
            BOX_INFO result = (BOX_INFO)this.Invoke(request, typeof(BOX_INFO));

            return new BoxValue(result);
        }
        
        // FAX送信ボックスの自動削除の設定状態
		public bool getBoxAttribute(string UserName, string UserPassword) {
            SoapRequest request = new SoapRequest("getBoxAttribute");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", "fax_polling_box");
            request.addParam("BoxNumber", "0001");
            request.addParam("BoxPassword", "");
            BOX_INFO result = (BOX_INFO)this.Invoke(request, typeof(BOX_INFO));
			
			bool setting = false;
			if(((ALL_TYPE_BOX_INFOBoxDetails)result.Item).SendAutoDeleteField == FaxSendBoxDocDeleteFlg.@true){
				setting = true;
			}
            return setting;
        }

		public BoxValue createBox(string UserName, string UserPassword, BoxKind BoxKind, string BoxName, string BoxNameKana, string BoxNumber, string BoxOwnerID, BoxSecurity SecurityOption, string BoxPassword, int AutoDelete, int DiskQuota) {
            SoapRequest request = new SoapRequest("createBox");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            request.addParam("BoxName", BoxName);
            request.addParam("BoxNameKana", BoxNameKana);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxOwnerID", BoxOwnerID);
            request.addParam("SecurityOption", SecurityOption);
            request.addParam("BoxPassword", BoxPassword);
            request.addParam("AutoDelete", AutoDelete);
            request.addParam("DiskQuota", DiskQuota);
            BOX_INFO result = (BOX_INFO)this.Invoke(request, typeof(BOX_INFO));
            return new BoxValue(result);
        }
        
        public BOX_FREE_MIN_NO getBoxMinNo(string UserName, string UserPassword, BoxKind BoxKind) {
            SoapRequest request = new SoapRequest("getBoxMinNo");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            return (BOX_FREE_MIN_NO)this.Invoke(request, typeof(BOX_FREE_MIN_NO));
        }


        public BOX_REMOVED_LIST removeBox(string UserName, string UserPassword, removeBoxList BoxList) 
        {
            SoapRequest request = new SoapRequest("removeBox");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("RemoveBoxList", BoxList);
            return (BOX_REMOVED_LIST)this.Invoke(request, typeof(BOX_REMOVED_LIST));
        }
        
		public BoxValue modifyBox(string UserName, string UserPassword, BoxKind BoxKind, string OldBoxNumber, string OldBoxPassword, string BoxName, string BoxNameKana, string BoxNumber, string BoxOwnerID, BoxSecurity SecurityOption, string BoxPassword, ChangePasswordFlg ChangePassword, int AutoDelete, int DiskQuota) {
            SoapRequest request = new SoapRequest("modifyBox");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            request.addParam("OldBoxNumber", OldBoxNumber);
            request.addParam("OldBoxPassword", OldBoxPassword);
            request.addParam("BoxName", BoxName);
            request.addParam("BoxNameKana", BoxNameKana);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxOwnerID", BoxOwnerID);
            request.addParam("SecurityOption", SecurityOption);
            if (ChangePassword == ChangePasswordFlg.@false) {
                request.addParam("BoxPassword", OldBoxPassword);
            } else {
                request.addParam("BoxPassword", BoxPassword);
            }
            request.addParam("ChangePassword", ChangePassword);
            request.addParam("AutoDelete", AutoDelete);
            request.addParam("DiskQuota", DiskQuota);
			
			BOX_INFO result = (BOX_INFO)this.Invoke(request, typeof(BOX_INFO));
            return new BoxValue(result);
        }
        
        public ALL_TYPE_BOX_INFOFaxSendBoxDetails getFaxPollingBoxAttribute(string UserName, string UserPassword) {
            SoapRequest request = new SoapRequest("getBoxAttribute");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", "fax_polling_box");
            request.addParam("BoxNumber", "0001");
            request.addParam("BoxPassword", "");
            BOX_FAX_POLLING_INFO result = (BOX_FAX_POLLING_INFO)this.Invoke(request, typeof(BOX_FAX_POLLING_INFO));
            return result.Item;
        }
		
		public BoxValue modifyFaxSendBox(string UserName, string UserPassword, BoxKind BoxKind, FaxSendBoxDocDeleteFlg SendAutoDelete) {
            SoapRequest request = new SoapRequest("modifyFaxSendBox");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            request.addParam("SendAutoDelete", SendAutoDelete);
            BOX_INFO result = (BOX_INFO)this.Invoke(request, typeof(BOX_INFO));
            return new BoxValue(result);
        }

        public Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects.DocumentListValue getDocList(string UserName, string UserPassword, BoxKind BoxKind, string BoxNumber, string BoxPassword) {

            SoapRequest request = new SoapRequest("getDocList");

            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxPassword", BoxPassword);


            DOC_INFO_LIST result = (DOC_INFO_LIST)this.Invoke(request, typeof(DOC_INFO_LIST));

            return new DocumentListValue(result);
        }
        

        public DocumentValue getDocAttribute(string UserName, string UserPassword, BoxKind BoxKind, string BoxNumber, string BoxPassword, string DocumentName) {
            SoapRequest request = new SoapRequest("getDocAttribute");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxPassword", BoxPassword);
            request.addParam("DocumentName", DocumentName);

            DOC_INFO result = (DOC_INFO)this.Invoke(request, typeof(DOC_INFO));

            return new DocumentValue(result);
        }
        


        public DocumentValue modifyDocAttribute(string UserName, string UserPassword, BoxKind BoxKind, string BoxNumber, string BoxPassword, string OldDocumentName, string DocumentName) {
            SoapRequest request = new SoapRequest("modifyDocAttribute");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxPassword", BoxPassword);
            request.addParam("OldDocumentName", OldDocumentName);
            request.addParam("DocumentName", DocumentName);

            DOC_INFO result = (DOC_INFO)this.Invoke(request, typeof(DOC_INFO));

            return new DocumentValue(result);
        }
        


        public DOWNLOAD_STATUS download(string UserName, string UserPassword, BoxKind BoxKind, string BoxNumber, string BoxPassword, DocumentFormat ImageType, string DocumentName, int PageNo) {
            SoapRequest request = new SoapRequest("download");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("DownloadType", "download");
            request.addParam("BoxKind", BoxKind);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxPassword", BoxPassword);
            request.addParam("ImageType", ImageType);
            request.addParam("DocumentName", DocumentName);
            request.addParam("PageNo", PageNo);
            return (DOWNLOAD_STATUS)this.Invoke(request, typeof(DOWNLOAD_STATUS));
        }
        

        public DOWNLOAD_STATUS getDownloadStatus(string UserName, string UserPassword, int JobID) {
            SoapRequest request = new SoapRequest("getDownloadStatus");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("JobID", JobID);
            return (DOWNLOAD_STATUS)this.Invoke(request, typeof(DOWNLOAD_STATUS));
        }
        

        public void finishDownload(string UserName, string UserPassword, int JobID, JobResult JobResult) {
            SoapRequest request = new SoapRequest("finishDownload");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("JobID", JobID);
            request.addParam("JobResult", JobResult);

            this.Invoke(request, null);
        }
        

        public void copyDoc(string UserName, string UserPassword, BoxKind SrcBoxKind, string SrcBoxNumber, string SrcBoxPassword, string DstBoxNumber, string DstBoxPassword, bool OverWriteFlg, string SrcDocumentName, string DstDocumentName) {
            SoapRequest request = new SoapRequest("copyDoc");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("SrcBoxKind", SrcBoxKind);
            request.addParam("SrcBoxNumber", SrcBoxNumber);
            request.addParam("SrcBoxPassword", SrcBoxPassword);
            request.addParam("DstBoxNumber", DstBoxNumber);
            request.addParam("DstBoxPassword", DstBoxPassword);
            request.addParam("OverWriteFlg", OverWriteFlg);
            request.addParam("SrcDocumentName", SrcDocumentName);
            request.addParam("DstDocumentName", DstDocumentName);
            this.Invoke(request, null);
        }
        

        public void moveDoc(string UserName, string UserPassword, BoxKind SrcBoxKind, string SrcBoxNumber, string SrcBoxPassword, string DstBoxNumber, string DstBoxPassword, bool OverWriteFlg, string SrcDocumentName, string DstDocumentName) {
            SoapRequest request = new SoapRequest("moveDoc");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("SrcBoxKind", SrcBoxKind);
            request.addParam("SrcBoxNumber", SrcBoxNumber);
            request.addParam("SrcBoxPassword", SrcBoxPassword);
            request.addParam("DstBoxNumber", DstBoxNumber);
            request.addParam("DstBoxPassword", DstBoxPassword);
            request.addParam("OverWriteFlg", OverWriteFlg);
            request.addParam("SrcDocumentName", SrcDocumentName);
            request.addParam("DstDocumentName", DstDocumentName);

            this.Invoke(request, null);
        }

        public DOC_REMOVE removeDoc(string UserName, string UserPassword, BoxKind BoxKind, string BoxNumber, string BoxPassword, RemoveDocList DocNameList) {

            SoapRequest request = new SoapRequest("m", "removeDoc");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxPassword", BoxPassword);
            request.addParam("RemoveDocList", DocNameList);
            return (DOC_REMOVE)this.Invoke(request, typeof(DOC_REMOVE));
        }
        

        public DOC_REMOVE removeDocAll(string UserName, string UserPassword, BoxKind BoxKind, string BoxNumber, string BoxPassword) {


            SoapRequest request = new SoapRequest("removeDocAll");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxPassword", BoxPassword);
            return (DOC_REMOVE)this.Invoke(request, typeof(DOC_REMOVE));
        }
        

        public ThumbnailValue getThumbnail(string UserName, string UserPassword, BoxKind BoxKind, string BoxNumber, string BoxPassword, string DocumentName) {

            SoapRequest request = new SoapRequest("getThumbnail");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("BoxKind", BoxKind);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxPassword", BoxPassword);
            request.addParam("DocumentName", DocumentName);

            THUMBNAIL result = (THUMBNAIL)this.Invoke(request, typeof(THUMBNAIL));
            
			string imgFile = tempPath+DocumentName+".png";
            string baseDir = Path.GetDirectoryName(Path.GetFullPath(tempPath + "_"));
            string imgDir = Path.GetDirectoryName(Path.GetFullPath(imgFile));
            if (!string.Equals(imgDir, baseDir, StringComparison.OrdinalIgnoreCase)) {
                throw new ArgumentException("Invalid document name.", "DocumentName");
            }
            byte[] buff = Convert.FromBase64String(result.Image.ImageData);
            FileStream fs = new FileStream(imgFile,FileMode.Create, FileAccess.Write);
            fs.Write(buff, 0, buff.Length);
            fs.Close();
			
			Debug.WriteLine(imgFile+"\r\n");
            return new ThumbnailValue(DocumentName, imgFile);
        }
        

        public DOWNLOAD_STATUS preview(string UserName, string UserPassword, BoxKind BoxKind, string BoxNumber, string BoxPassword, string DocumentName, int PageNo) {
            SoapRequest request = new SoapRequest("download");
            request.addParam("UserName", UserName);
            request.addParam("UserPassword", UserPassword);
            request.addParam("DownloadType", "preview");
            request.addParam("BoxKind", BoxKind);
            request.addParam("BoxNumber", BoxNumber);
            request.addParam("BoxPassword", BoxPassword);
            request.addParam("ImageType", Fenvevo.Device.Controllers.DocumentBoxController.DocumentFormat.TIFF);
            request.addParam("DocumentName", DocumentName);
            request.addParam("PageNo", PageNo);
            return (DOWNLOAD_STATUS)this.Invoke(request, typeof(DOWNLOAD_STATUS));
        }
		
		public RESULT_CODE_TYPE get_result_code(int error_code) 
        {
            RESULT_CODE_TYPE result = RESULT_CODE_TYPE.SUCCESS;
            switch (error_code) 
            {
                case 0:
                    result = RESULT_CODE_TYPE.SUCCESS;
                    break;
                case 6:
                case 7:
                    result = RESULT_CODE_TYPE.INVALID_USERID_ERROR;
                    break;
                case 8:
                    result = RESULT_CODE_TYPE.INVALID_PASSWORD_ERROR;
                    break;
                case 15:
                    result = RESULT_CODE_TYPE.INTERNAL_ERROR;
                    break;
                case 16:
                    result = RESULT_CODE_TYPE.MAXIMUM_BOX_ERROR;
                    break;
                case 17:
                    result = RESULT_CODE_TYPE.OVERLAPED_ID_ERROR;
                    break;
                case 36:
                    result = RESULT_CODE_TYPE.REMAINING_DOCUMENT_ERROR;
                    break;
                case 51:
                    result = RESULT_CODE_TYPE.OVER_WRITE_ERROR;
                    break;
                default:
                    result = RESULT_CODE_TYPE.ACCESS_ERROR;
                    break;
            }
            return result;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jalrovikmita.co.jp/ns/falcon3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public class USER_INFO_LIST {
        
        private int userCountField;
        
        private bool userCountFieldSpecified;
        
        private USER_INFO[] userInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int UserCount {
            get {
                return this.userCountField;
            }
            set {
                this.userCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserCountSpecified {
            get {
                return this.userCountFieldSpecified;
            }
            set {
                this.userCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UserInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public USER_INFO[] UserInfo {
            get {
                return this.userInfoField;
            }
            set {
                this.userInfoField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jalrovikmita.co.jp/ns/falcon3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public class USER_INFO {
        
        private string userIDField;
        
        private string userLoginNameField;
        
        private string userNameField;
        
        private string userNameKanaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UserLoginName {
            get {
                return this.userLoginNameField;
            }
            set {
                this.userLoginNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UserNameKana {
            get {
                return this.userNameKanaField;
            }
            set {
                this.userNameKanaField = value;
            }
        }
    }

}
