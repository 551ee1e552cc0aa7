/*
 * Implements a device's document box controller on top of a document_box service client. setServer
 * or setServerSsl must run first, since they give the client its endpoint and record the host used
 * for file fetches. login stores a user name and password that accompany every later service call.
 * preview and download start a device job, and Fetch polls its status every 200 ms for up to 30
 * seconds before copying the finished file from the device's web server. The last job id is shared
 * state that finishDownload and cancelDownload fall back on, and every box number passes through
 * Number so the device receives at least four digits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;

namespace Fenvevo.Device.Controllers.DocumentBoxController
{
    /// <summary>
    /// The document box controller of a device: GetController hands one out for a model, and it
    /// goes through the device's document_box web service (DocumentBoxControllerWC2), which
    /// takes the user's name and password with each call, and fetches downloads and previews
    /// from the device's web server (SimpleHttpFileReader).
    /// </summary>
    public class DocumentBoxController : IDocumentBoxController
    {
        /// <summary>Where the service answers on the device.</summary>
        public const string SERVICE_PATH = "/ws/km-wsdl/job/document_box";
        /// <summary>
        /// setServer builds the endpoint as http, the given address, this port and SERVICE_PATH;
        /// setServerSsl uses https with HTTPS_PORT.
        /// </summary>
        public const int HTTP_PORT = 9090;
        public const int HTTPS_PORT = 9091;
        /// <summary>The device's user id of boxes without an owner.</summary>
        public const string ANONYMOUS_USER_ID = "0";
        /// <summary>
        /// Fetch's deadline. With its 200 ms pauses this allows roughly 150 status polls before it
        /// gives up.
        /// </summary>
        private const int DOWNLOAD_WAIT_MS = 30000;
        /// <summary>MB: the largest usage restriction the box dialog (042's UpdateBox) takes.</summary>
        public const int MAX_BOX_QUOTA = 30000;

        /// <summary>
        /// One client per controller; it has no endpoint until setServer or setServerSsl runs.
        /// </summary>
        private readonly DocumentBoxControllerWC2 service = new DocumentBoxControllerWC2();
        private readonly string modelName;
        /// <summary>
        /// This is null until a setServer call, and Fetch needs it to reach the device's web
        /// server.
        /// </summary>
        private string host;
        /// <summary>
        /// The name and password are sent with every service call; an empty name means no one is
        /// logged in, which GetUserLevel and IsAuthenticationMode test.
        /// </summary>
        private string userName = string.Empty;
        private string userPassword = string.Empty;
        /// <summary>
        /// This defaults to the system temp folder. preview writes its images here, and setTempPath
        /// replaces it.
        /// </summary>
        private string tempPath = Path.GetTempPath();
        /// <summary>
        /// This stays false until getBoxList has run and is recomputed on each call.
        /// </summary>
        private bool faxOption;
        /// <summary>
        /// This holds the job of the latest preview or download; 0 means there is none to finish.
        /// </summary>
        private int lastJobId;

        /// <summary>
        /// The constructor is private so that instances only come from GetController.
        /// </summary>
        private DocumentBoxController(string modelName)
        {
            this.modelName = modelName;
        }

        /// <summary>Whether the model has document boxes this controller can reach: any model
        /// the device list names (the support itself is the device's SUPPORT_DOCUMENT_BOX).</summary>
        public static bool CheckSupportedModel(string modelName)
        {
            // Any non-empty name passes, so only a null or empty name is refused.
            return !string.IsNullOrEmpty(modelName);
        }

        /// <summary>
        /// Every call returns a new controller, so login state and the last job are never shared
        /// between callers.
        /// </summary>
        public static IDocumentBoxController GetController(string modelName, SnmpParams snmpParams)
        {
            return new DocumentBoxController(modelName);
        }

        public bool overwrite_setting_enable { get { return false; } }
        public bool usage_restriction_change_enable { get { return true; } }
        /// <summary>
        /// This reports a fixed limit of 64 for document names.
        /// </summary>
        public int max_document_name_length { get { return 64; } }
        public string device_generationtype { get { return "WC2"; } }

        public void setServer(string modelName, string ipAddress)
        {
            // The host is recorded before the endpoint, so later fetches go to the same device as
            // the service calls.
            host = ipAddress;
            service.SetServer("http://" + ipAddress + ":" + HTTP_PORT + SERVICE_PATH);
        }

        public void setServerSsl(string modelName, string ipAddress)
        {
            host = ipAddress;
            service.SetServer("https://" + ipAddress + ":" + HTTPS_PORT + SERVICE_PATH);
        }

        public bool setTempPath(string tempPath)
        {
            this.tempPath = tempPath;
            // tempPath is stored even when the client reports failure, and the client's result is
            // returned as is.
            return service.setTempPath(tempPath);
        }

        /// <summary>The device checks the user with the first call, its user list; a user it refuses is not kept.</summary>
        public void login(string userName, string userPassword, bool requestorId)
        {
            // If the device refuses the user, this call throws before the fields below change, so
            // the previous login stays in effect. An empty name skips the check and leaves no user
            // logged in.
            if (!string.IsNullOrEmpty(userName))
                service.getUserList(userName, userPassword ?? string.Empty);
            this.userName = userName ?? string.Empty;
            this.userPassword = userPassword ?? string.Empty;
        }

        public void logout()
        {
            // Only the credentials are cleared; an unfinished job in lastJobId remains and can
            // still be finished.
            userName = string.Empty;
            userPassword = string.Empty;
        }

        /// <summary>No session is kept alive between calls, so there is no thread to stop.</summary>
        public void stop_login_thread_func()
        {
        }

        public RESULT_CODE_TYPE get_result_code(int errorCode)
        {
            return service.get_result_code(errorCode);
        }

        /// <summary>Without a login each box asks its own password; a logged-in user sees the boxes
        /// as the device's user management lets it.</summary>
        public UserLevelType GetUserLevel()
        {
            // Only two levels come out of this method: any non-empty user name counts as
            // PublicUserMode.
            return userName.Length == 0 ? UserLevelType.NoUserMode : UserLevelType.PublicUserMode;
        }

        public bool IsAuthenticationMode()
        {
            return userName.Length > 0;
        }

        /// <summary>Whether the last box list held fax boxes (a device without the fax option has none).</summary>
        public bool IsFaxOption()
        {
            return faxOption;
        }

        public AUTHENTICATION_TYPE GetDeviceAuthenticationType()
        {
            return IsAuthenticationMode() ? AUTHENTICATION_TYPE.LOCAL : AUTHENTICATION_TYPE.OFF;
        }

        public AUTHENTICATION_TYPE GetUserAuthenticationType()
        {
            return GetDeviceAuthenticationType();
        }

        public UserValue GetAnonymousUser()
        {
            // This uses the id "0" of unowned boxes and an empty password.
            return new UserValue(ANONYMOUS_USER_ID, "Anonymous", "Anonymous", string.Empty);
        }

        public UserListValue getUserList()
        {
            return service.getUserList(userName, userPassword);
        }

        public BoxListValue getBoxList()
        {
            BoxListValue boxes = service.getBoxList(userName, userPassword, BoxKindWithAll.All);
            // For example, counts of 0 receive boxes and 2 send boxes make this true; a list with
            // no fax boxes makes it false.
            faxOption = boxes.FaxRxBoxCount + boxes.FaxTxBoxCount > 0;
            return boxes;
        }

        public BoxValue getBoxAttribute(BoxKind boxKind, string boxNumber, string boxPassword)
        {
            return service.getBoxAttribute(userName, userPassword, boxKind, Number(boxNumber), boxPassword);
        }

        public PollingBoxValue getBoxAttribute(BoxKind boxKind, string boxNumber)
        {
            // Only the auto-delete flag is read from the device; overwrite and delete-after-print
            // are always reported as OFF.
            ALL_TYPE_BOX_INFOFaxSendBoxDetails details = service.getFaxPollingBoxAttribute(userName, userPassword);
            PollingBoxValue box = new PollingBoxValue();
            box.DeleteSetting = details.SendAutoDelete == FaxSendBoxDocDeleteFlg.@true ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
            box.OverWrite = ON_OFF_TYPE.OFF;
            box.BoxDeleteAfterPrint = ON_OFF_TYPE.OFF;
            return box;
        }

        public int getBoxMinNo(BoxKind boxKind)
        {
            // For example, "0003" becomes 3. A BoxNumber that is not an integer throws
            // FormatException.
            return int.Parse(service.getBoxMinNo(userName, userPassword, boxKind).BoxNumber);
        }

        /// <summary>The largest capacity (MB) a user box may have: the box's own quota where it has
        /// one, else the box dialog's limit (the service has no call for the device's free space;
        /// "0000" names no box: a new one).</summary>
        public int getUserBoxMaxQuotaSize(string boxNumber)
        {
            try
            {
                // The box is read with an empty box password, so a protected box may answer with
                // ACCESS_ERROR.
                int quota = service.getBoxAttribute(userName, userPassword, BoxKind.user_box, Number(boxNumber), string.Empty).BoxCapacity;
                // A capacity of 0 or less counts as no quota, and the method falls through to
                // MAX_BOX_QUOTA.
                if (quota > 0)
                    return quota;
            }
            catch (SoapClientException e)
            {
                // Only ACCESS_ERROR is absorbed; any other error code is rethrown with its
                // original stack.
                if (get_result_code(e.ErrorCode) != RESULT_CODE_TYPE.ACCESS_ERROR)
                    throw;
            }
            return MAX_BOX_QUOTA;
        }

        public BoxValue createBox(BoxKind boxKind, string boxName, string boxNameKana, string boxNumber, string boxOwner, BoxSecurity security, string boxPassword, int fileDeletion, int capacity, ON_OFF_TYPE overWrite, OWNER_TYPE ownerType, string subAddress, ON_OFF_TYPE deleteAfterPrint, bool deleteAfterPrintSpecified, string nwDomain)
        {
            return service.createBox(userName, userPassword, boxKind, boxName, boxNameKana, Number(boxNumber), boxOwner, security, boxPassword, fileDeletion, capacity);
        }

        public BoxValue modifyBox(BoxKind boxKind, string oldBoxNumber, string oldBoxPassword, string boxName, string boxNameKana, string boxNumber, string boxOwner, BoxSecurity security, string boxPassword, ChangePasswordFlg changePassword, int fileDeletion, int capacity, ON_OFF_TYPE overWrite, OWNER_TYPE ownerType, string subAddress, ON_OFF_TYPE deleteAfterPrint, bool deleteAfterPrintSpecified, string nwDomain)
        {
            // The old and the new number are both normalized, so "5" and "0005" name the same box.
            return service.modifyBox(userName, userPassword, boxKind, Number(oldBoxNumber), oldBoxPassword, boxName, boxNameKana, Number(boxNumber), boxOwner, security, boxPassword, changePassword, fileDeletion, capacity);
        }

        public void modifyFaxSendBox(BoxKind boxKind, PollingBoxValue pollingBox)
        {
            // ON maps to @true, and every other value maps to @false.
            service.modifyFaxSendBox(userName, userPassword, boxKind, pollingBox.DeleteSetting == ON_OFF_TYPE.ON ? FaxSendBoxDocDeleteFlg.@true : FaxSendBoxDocDeleteFlg.@false);
        }

        public BOX_REMOVED_LIST removeBox(BoxListValue boxes)
        {
            removeBoxList list = new removeBoxList();
            List<REMOVE_BOX_INFO> items = new List<REMOVE_BOX_INFO>();
            foreach (BoxValue box in boxes.Boxes)
            {
                REMOVE_BOX_INFO item = new REMOVE_BOX_INFO();
                item.BoxKind = box.BoxType;
                // The number goes through ToString and then Number, so a value of 7 is sent as
                // "0007".
                item.BoxNumber = Number(box.BoxNumber.ToString());
                item.BoxPassword = box.BoxPassword ?? string.Empty;
                items.Add(item);
            }
            list.RemoveBoxInfo = items.ToArray();
            return service.removeBox(userName, userPassword, list);
        }

        /// <summary>Removes every box of the kind (documents and all), telling callback the count
        /// of boxes and of those removed.</summary>
        public void forceRemoveAllBox(BoxKindWithAll boxKind, CallBack callback)
        {
            // Fax polling boxes are dropped from the list, so only the other kinds are removed.
            BoxListValue all = service.getBoxList(userName, userPassword, boxKind);
            BoxListValue boxes = new BoxListValue();
            foreach (BoxValue box in all.Boxes)
                if (box.BoxType != BoxKind.fax_polling_box)
                    boxes.Addbox(box);
            forceRemoveAllBox(boxes, callback);
        }

        public BOX_REMOVED_LIST forceRemoveAllBox(BoxListValue boxes, CallBack callback)
        {
            BOX_REMOVED_LIST result = new BOX_REMOVED_LIST();
            int removed = 0;
            // An empty list makes no service call and returns a BOX_REMOVED_LIST whose RemoveInfo
            // is null.
            if (boxes.Boxes.Count > 0)
            {
                // All boxes go to the device in one removeBox call, so the callback cannot report
                // per-box progress.
                result = removeBox(boxes);
                // For example, three results of "0", "0" and an error number give a callback of
                // (3, 2).
                if (result.RemoveInfo != null)
                    foreach (REMOVE_INFO info in result.RemoveInfo)
                        if (info.RemoveResult == "0")
                            removed++;
            }
            if (callback != null)
                callback(boxes.Boxes.Count, removed);
            return result;
        }

        public DocumentListValue getDocList(BoxKind boxKind, string boxNumber, string boxPassword)
        {
            return service.getDocList(userName, userPassword, boxKind, Number(boxNumber), boxPassword);
        }

        public DocumentValue getDocAttribute(BoxKind boxKind, string boxNumber, string boxPassword, string documentName)
        {
            return service.getDocAttribute(userName, userPassword, boxKind, Number(boxNumber), boxPassword, documentName);
        }

        public DocumentValue modifyDocAttribute(BoxKind boxKind, string boxNumber, string boxPassword, string oldDocumentName, string documentName)
        {
            return service.modifyDocAttribute(userName, userPassword, boxKind, Number(boxNumber), boxPassword, oldDocumentName, documentName);
        }

        public void moveDoc(BoxKind srcBoxKind, string srcBoxNumber, string srcBoxPassword, string dstBoxNumber, string dstBoxPassword, bool overWrite, string srcDocumentName, string dstDocumentName)
        {
            // The source and destination numbers are both normalized, and the destination is
            // addressed by number and password alone.
            service.moveDoc(userName, userPassword, srcBoxKind, Number(srcBoxNumber), srcBoxPassword, Number(dstBoxNumber), dstBoxPassword, overWrite, srcDocumentName, dstDocumentName);
        }

        public void removeDoc(BoxKind boxKind, string boxNumber, string boxPassword, DocumentListValue documents)
        {
            RemoveDocList list = new RemoveDocList();
            List<string> names = new List<string>();
            foreach (DocumentValue document in documents.Documents)
                names.Add(document.DocumentName);
            list.DocumentName = names.ToArray();
            service.removeDoc(userName, userPassword, boxKind, Number(boxNumber), boxPassword, list);
        }

        public void removeDocAll(BoxKind boxKind, string boxNumber, string boxPassword)
        {
            service.removeDocAll(userName, userPassword, boxKind, Number(boxNumber), boxPassword);
        }

        public ThumbnailListValue getThumbnail(BoxKind boxKind, string boxNumber, string boxPassword, DoCallBack progress, DocumentListValue documents)
        {
            ThumbnailListValue thumbnails = new ThumbnailListValue();
            // This makes one service call per document, in list order, and stops at the first one
            // that throws.
            foreach (DocumentValue document in documents.Documents)
                thumbnails.AddThumbnail(service.getThumbnail(userName, userPassword, boxKind, Number(boxNumber), boxPassword, document.DocumentName));
            return thumbnails;
        }

        /// <summary>The page as an image in the temp folder.</summary>
        public DownloadFileValue preview(BoxKind boxKind, string boxNumber, string boxPassword, string documentName, int pageNo)
        {
            DOWNLOAD_STATUS status = service.preview(userName, userPassword, boxKind, Number(boxNumber), boxPassword, documentName, pageNo);
            // GetFileName drops any directory part of the name, so document "scan" page 2 becomes
            // scan_2.tif in tempPath. An existing file with that name is overwritten.
            string file = Path.Combine(tempPath, Path.GetFileName(documentName) + "_" + pageNo + ".tif");
            Fetch(status, file);
            return new DownloadFileValue(boxKind, boxNumber, documentName, file);
        }

        public DownloadFileListValue download(BoxKind boxKind, string boxNumber, string boxPassword, DocumentFormat format, string downloadPath, string documentName, int pageNo, bool multiPage, Color_Type color)
        {
            DOWNLOAD_STATUS status = service.download(userName, userPassword, boxKind, Number(boxNumber), boxPassword, format, documentName, pageNo);
            // downloadPath is the target file itself, created or truncated by Fetch, and the
            // returned list always holds just that one file.
            Fetch(status, downloadPath);
            DownloadFileListValue files = new DownloadFileListValue();
            files.AddDownload(new DownloadFileValue(boxKind, boxNumber, documentName, downloadPath));
            return files;
        }

        public void finishDownload(int jobId, JobResult result)
        {
            // Passing 0 means the last job that Fetch started; when there is none, the device is
            // not called.
            if (jobId == 0)
                jobId = lastJobId;
            if (jobId == 0)
                return;
            service.finishDownload(userName, userPassword, jobId, result);
            // lastJobId is cleared only when the finished job is the one it holds, so finishing an
            // older job leaves the current one pending.
            if (jobId == lastJobId)
                lastJobId = 0;
        }

        public void cancelDownload()
        {
            finishDownload(0, JobResult.Cancel);
        }

        /// <summary>Waits until the device has made the file of the job, then copies it from the
        /// device's web server into file.</summary>
        private void Fetch(DOWNLOAD_STATUS status, string file)
        {
            // The job is recorded before polling, so a download that times out or fails can still
            // be cancelled.
            lastJobId = status.JobID;
            DateTime until = DateTime.Now.AddMilliseconds(DOWNLOAD_WAIT_MS);
            // Statuses are compared as exact strings. Any status other than "complete" or "error"
            // keeps the loop waiting until the deadline.
            while (status.Status != "complete")
            {
                if (status.Status == "error" || DateTime.Now > until)
                    throw new SoapClientException("download of job " + status.JobID + " failed: " + status.Status, 15);
                Thread.Sleep(200);
                status = service.getDownloadStatus(userName, userPassword, status.JobID);
            }
            // The copy starts only after the device reports complete, and FileMode.Create
            // truncates any file already at the path.
            using (Stream data = new SimpleHttpFileReader().downloadFile(host, status.FilePath))
            using (FileStream output = new FileStream(file, FileMode.Create, FileAccess.Write))
                data.CopyTo(output);
        }

        /// <summary>Box numbers go to the device with four digits.</summary>
        private static string Number(string boxNumber)
        {
            int n;
            // For example, "12" becomes "0012", "12345" stays "12345" and "-1" becomes "-0001".
            // Text that does not parse, including null, is returned unchanged.
            return int.TryParse(boxNumber, out n) ? n.ToString("0000") : boxNumber;
        }
    }
}
