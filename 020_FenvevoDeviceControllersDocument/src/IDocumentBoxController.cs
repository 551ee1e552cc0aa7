using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;

namespace Fenvevo.Device.Controllers.DocumentBoxController
{
    /// <summary>
    /// A device's document boxes as 038's window and 043's multi-set service use them: the
    /// server and login, the boxes (list, attributes, add, change, remove), their documents
    /// (list, attributes, rename, move, remove, thumbnails, preview, download) and what the
    /// device allows. Calls the device refuses throw SoapClientException, whose ErrorCode
    /// get_result_code turns into a RESULT_CODE_TYPE.
    /// </summary>
    public interface IDocumentBoxController
    {
        bool overwrite_setting_enable { get; }
        bool usage_restriction_change_enable { get; }
        int max_document_name_length { get; }
        /// <summary>"WC2" or "WC3": the generation of the device's document box service.</summary>
        string device_generationtype { get; }

        void setServer(string modelName, string ipAddress);
        void setServerSsl(string modelName, string ipAddress);
        bool setTempPath(string tempPath);
        void login(string userName, string userPassword, bool requestorId);
        void logout();
        void stop_login_thread_func();
        RESULT_CODE_TYPE get_result_code(int errorCode);
        UserLevelType GetUserLevel();
        bool IsAuthenticationMode();
        bool IsFaxOption();
        AUTHENTICATION_TYPE GetDeviceAuthenticationType();
        AUTHENTICATION_TYPE GetUserAuthenticationType();
        UserValue GetAnonymousUser();
        UserListValue getUserList();

        BoxListValue getBoxList();
        BoxValue getBoxAttribute(BoxKind boxKind, string boxNumber, string boxPassword);
        PollingBoxValue getBoxAttribute(BoxKind boxKind, string boxNumber);
        int getBoxMinNo(BoxKind boxKind);
        int getUserBoxMaxQuotaSize(string boxNumber);
        BoxValue createBox(BoxKind boxKind, string boxName, string boxNameKana, string boxNumber, string boxOwner, BoxSecurity security, string boxPassword, int fileDeletion, int capacity, ON_OFF_TYPE overWrite, OWNER_TYPE ownerType, string subAddress, ON_OFF_TYPE deleteAfterPrint, bool deleteAfterPrintSpecified, string nwDomain);
        BoxValue modifyBox(BoxKind boxKind, string oldBoxNumber, string oldBoxPassword, string boxName, string boxNameKana, string boxNumber, string boxOwner, BoxSecurity security, string boxPassword, ChangePasswordFlg changePassword, int fileDeletion, int capacity, ON_OFF_TYPE overWrite, OWNER_TYPE ownerType, string subAddress, ON_OFF_TYPE deleteAfterPrint, bool deleteAfterPrintSpecified, string nwDomain);
        void modifyFaxSendBox(BoxKind boxKind, PollingBoxValue pollingBox);
        BOX_REMOVED_LIST removeBox(BoxListValue boxes);
        void forceRemoveAllBox(BoxKindWithAll boxKind, CallBack callback);
        /// <summary>Removes the boxes listed (with the passwords they hold), documents and all.</summary>
        BOX_REMOVED_LIST forceRemoveAllBox(BoxListValue boxes, CallBack callback);

        DocumentListValue getDocList(BoxKind boxKind, string boxNumber, string boxPassword);
        DocumentValue getDocAttribute(BoxKind boxKind, string boxNumber, string boxPassword, string documentName);
        DocumentValue modifyDocAttribute(BoxKind boxKind, string boxNumber, string boxPassword, string oldDocumentName, string documentName);
        void moveDoc(BoxKind srcBoxKind, string srcBoxNumber, string srcBoxPassword, string dstBoxNumber, string dstBoxPassword, bool overWrite, string srcDocumentName, string dstDocumentName);
        void removeDoc(BoxKind boxKind, string boxNumber, string boxPassword, DocumentListValue documents);
        void removeDocAll(BoxKind boxKind, string boxNumber, string boxPassword);
        ThumbnailListValue getThumbnail(BoxKind boxKind, string boxNumber, string boxPassword, DoCallBack progress, DocumentListValue documents);
        DownloadFileValue preview(BoxKind boxKind, string boxNumber, string boxPassword, string documentName, int pageNo);
        /// <summary>The document into the file downloadPath.</summary>
        DownloadFileListValue download(BoxKind boxKind, string boxNumber, string boxPassword, DocumentFormat format, string downloadPath, string documentName, int pageNo, bool multiPage, Color_Type color);
        /// <summary>Ends the download job jobId (0: the last one started).</summary>
        void finishDownload(int jobId, JobResult result);
        void cancelDownload();
    }
}
