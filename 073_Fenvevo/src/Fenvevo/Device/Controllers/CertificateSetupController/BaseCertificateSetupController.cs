using System;
using System.IO;
using System.Net;
using System.Text;
using log4net;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    /// What both certificate controllers share: the device's settings, its web pages' base address and
    /// session cookies, the certificate file read, the Command Center login and logout and the network
    /// restart over the /basic/ pages, and the HTTP logging helpers. Server certificates are kept by neither
    /// controller's device interface, so their import and deletion fail (UnknownError).
    /// </summary>
    public abstract class BaseCertificateSetupController
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        protected BaseCertificateSetupController(CommunicationSettings communicationSettings)
        {
            CommunicationSettings = communicationSettings;
            CookieContainer = new CookieContainer();
        }

        public CommunicationSettings CommunicationSettings { get; private set; }

        /// <summary>The session cookies of the Command Center login (IsCCRX devices).</summary>
        protected CookieContainer CookieContainer { get; private set; }

        /// <summary>The device's web pages: http(s)://address/</summary>
        protected string BaseURL
        {
            get { return (CommunicationSettings.UseHttps ? "https://" : "http://") + CommunicationSettings.IpAddress + "/"; }
        }

        /// <summary>The file's bytes and its name; a file that cannot be read is a FileAccessError.</summary>
        protected byte[] ReadFromFile(string filePath, ref string fileName)
        {
            try
            {
                fileName = Path.GetFileName(filePath);
                return File.ReadAllBytes(filePath);
            }
            catch (Exception e)
            {
                throw new CertificateControllerException(Reason.FileAccessError, e.Message, e);
            }
        }

        /// <summary>Logs in to the Command Center (/start/login.cgi) with the administrator's login; a
        /// refused login (the access-denied page) is an AuthenticationError.</summary>
        protected void CheckLoginDevice()
        {
            string form = "okhtmfile=" + Uri.EscapeDataString("/eng/index.htm") + "&failhtmfile=" + Uri.EscapeDataString("/start/StartAccessDenied.htm")
                + "&func=authLogin&arg01_UserName=" + Uri.EscapeDataString(CommunicationSettings.LoginUserName ?? "")
                + "&arg02_Password=" + Uri.EscapeDataString(CommunicationSettings.CommandSyvaRadministratorPassword ?? "");
            HttpWebResponse response = Post(BaseURL + "start/login.cgi", form);
            try
            {
                string etag = response.Headers["ETag"] ?? "";
                if (etag.Contains("StartAccessDenied"))
                    throw new CertificateControllerException(Reason.AuthenticationError);
            }
            finally
            {
                response.Close();
            }
        }

        protected void Logout(string url)
        {
            try
            {
                Post(url.TrimEnd('/') + "/basic/set.cgi", "func=authLogout").Close();
            }
            catch (Exception e)
            {
                Log.Error("BaseCertificateSetupController.Logout(): Exception caught:", e);
            }
        }

        /// <summary>Restarts the device's network so that a new certificate takes effect.</summary>
        protected virtual bool RestartNetwork(string url)
        {
            Post(url.TrimEnd('/') + "/basic/set.cgi", "okhtmfile=" + Uri.EscapeDataString("/basic/BasicApply.htm") + "&func=setRestartNetwork").Close();
            return true;
        }

        public OperationResult ImportServerCertificate(string filePath)
        {
            return new OperationResult(Result.Failed, Reason.UnknownError);
        }

        public OperationResult DeleteServerCertificate(string name)
        {
            return new OperationResult(Result.Failed, Reason.UnknownError);
        }

        private HttpWebResponse Post(string url, string form)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = WebRequestMethods.Http.Post;
            request.ContentType = "application/x-www-form-urlencoded";
            request.CookieContainer = CookieContainer;
            byte[] body = Encoding.UTF8.GetBytes(form);
            request.ContentLength = body.Length;
            using (Stream s = request.GetRequestStream())
                s.Write(body, 0, body.Length);
            return (HttpWebResponse)request.GetResponse();
        }

        public static string ConvertHttpWebRequestToString(HttpWebRequest request)
        {
            return request.Method + " " + request.RequestUri + "\n" + request.Headers;
        }

        public static string ConvertHttpWebResponseToString(HttpWebResponse response)
        {
            return (int)response.StatusCode + " " + response.ResponseUri + "\n" + response.Headers;
        }

        public static string ReadResponse(HttpWebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
