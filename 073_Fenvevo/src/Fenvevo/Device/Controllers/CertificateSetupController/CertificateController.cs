/*
 * Drives certificate import and deletion on devices managed through their built-in web pages: it
 * posts forms to basic/set.cgi and reads basic/CtfView.htm. Each public operation logs in through
 * the base class and checks certificate index 5. It then posts the import or delete, restarts the
 * device network on success and logs out in a finally block. Helpers throw
 * CertificateControllerException carrying an OperationResult, which the public methods catch and
 * return, so callers get a result, not an exception. Each instance also registers its device
 * address in a static host set that a process-wide certificate validation callback consults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using log4net.Core;
using Fenvevo.Device.Controllers.CertificateSetupController.ModelHandling;
using System.Net;
using System.IO;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Controllers.DeviceController;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.Net.Security;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    /// <summary>
    /// CertificateController
    /// </summary>
    internal class CertificateController : BaseCertificateSetupController, ICertificateController
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Device addresses registered by every constructed controller, shared across instances and
        /// threads. Every access locks the set itself, because the validation callback can run on
        /// any request thread while constructors add entries. Comparison ignores letter case.
        /// </summary>
        private static readonly HashSet<string> DeviceHosts = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private static bool ValidateDeviceCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }
            HttpWebRequest request = sender as HttpWebRequest;
            if (request == null || request.RequestUri == null)
            {
                return false;
            }
            lock (DeviceHosts)
            {
                return DeviceHosts.Contains(request.RequestUri.Host);
            }
        }

        #region constructor-------------

        /// <summary>
        /// Host registration and callback setup happen here, so HTTPS requests to the device must
        /// come after construction. ServicePointManager settings are static and apply to every
        /// HttpWebRequest in the process. Each construction assigns the callback again, replacing
        /// any other callback set earlier.
        /// </summary>
        internal CertificateController(CommunicationSettings communicationSettings)
            : base(communicationSettings)
        {
            Log.Debug("CertificateController.CertificateController(): Started");
            Log.InfoFormat("CertificateController.CertificateController(): IpAddress = {0}, UseHttps = {1}, IsCCRX = {2}",  communicationSettings.IpAddress,  communicationSettings.UseHttps, communicationSettings.IsCCRX);
            lock (DeviceHosts)
            {
                // Adding an address that is already present leaves the set unchanged, so several
                // controllers for one device add nothing extra.
                DeviceHosts.Add(Convert.ToString(communicationSettings.IpAddress));
            }
            ServicePointManager.ServerCertificateValidationCallback = ValidateDeviceCertificate;
            // Turns off the Expect: 100-continue handshake, so the form posts send headers and
            // body together instead of waiting for an interim 100 response from the device.
            ServicePointManager.Expect100Continue = false;
            Log.Debug("CertificateController.CertificateController(): Finished");
        }
        #endregion

        #region Device certificate methods (setting URL directly)

        /// <summary>
        /// Reads the certificate file and logs in. If index 5 already holds a certificate, it
        /// refuses the import and reports ReachedMaxCertificates. Otherwise it posts the import and
        /// restarts the device network on success.
        /// </summary>
        public OperationResult ImportDeviceCertificate(string filePath, string password, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            Log.Debug("CertificateController.ImportDeviceCertificate(): Started");
            Log.InfoFormat("CertificateController.ImportDeviceCertificate(): filePath = {0}", filePath);
            // Starts as Failed/UnknownError, so any path that leaves it untouched reports a
            // generic failure.
            OperationResult result = new OperationResult(Result.Failed, Reason.UnknownError);
            try
            {
                string fileName = null;
                // The file is read before login, so a missing or unreadable file fails without
                // opening a device session and without a Logout call.
                byte[] certCode = ReadFromFile(filePath, ref fileName);
                // If this throws, the inner try is never entered, so Logout is skipped.
                CheckLoginDevice();
                try
                {
                    Log.Debug("CertificateController.ImportDeviceCertificate(): Verifying that certificate installed");
                    bool certInstalled = DeviceCertificateInstalled(BaseURL);
                    Log.InfoFormat("CertificateController.ImportDeviceCertificate(): certInstalled = {0}", certInstalled);
                    if (certInstalled)
                    {
                        result.Result = Result.Failed;
                        result.Reason = Reason.ReachedMaxCertificates;
                    }
                    else
                    {
                        Log.Debug("CertificateController.ImportDeviceCertificate(): Importing certificate...");
                         // Posts func setDeviceCAIssuedImport with certificate type 5.
                         // ImportCertificate8021 returns true or throws, so a device rejection
                         // arrives as a CertificateControllerException holding the device HTML and
                         // is caught below.
                         bool certImported = ImportCertificate8021(BaseURL, fileName, certCode, password, "setDeviceCAIssuedImport", "5");
                        Log.InfoFormat("CertificateController.ImportDeviceCertificate(): certImported = {0}", certImported);
                        if (certImported)
                        {
                            // Success is assigned only after the restart returns. If the restart
                            // throws, the catch blocks decide the result instead.
                            RestartNetwork(BaseURL);
                            result.Result = Result.Success;
                            result.Reason = Reason.None;
                        }
                        else
                        {
                            result.Result = Result.Failed;
                            result.Reason = Reason.UnknownError;
                        }
                    }
                }
                finally
                {
                    // If Logout throws, its exception passes to the catch blocks below and
                    // replaces any result computed above.
                    Logout(BaseURL);
                }
            }
            catch (CertificateControllerException ex)
            {
                Log.Error("CertificateController.ImportDeviceCertificate(): CertificateControllerException caught:", ex);
                // Helper failures bring their own Result and Reason, such as ConnectionError, or
                // UnknownError with the device page, and these are returned unchanged.
                result = ex.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error("CertificateController.ImportDeviceCertificate(): Exception caught:", ex);
                result.Result = Result.Failed;
                result.Reason = Reason.UnknownError;
            }

            Log.DebugFormat("CertificateController.ImportDeviceCertificate(): Finished. Returning = {0}", result);
            return result;
        }


        public OperationResult ImportDeviceCertificate(string filePath, string password, out DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            installationArea = DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.EMPTY;
            return null;
        }

        public OperationResult ImportRootCertificate(string filePath)
        {
            return null;
        }

        /// <summary>
        /// Follows the same sequence as ImportDeviceCertificate. It logs in and confirms index 5
        /// holds a certificate, reporting CertificateNotFound when it does not. It then posts the
        /// delete, restarts the network on success and logs out in finally. Errors come back as an
        /// OperationResult rather than being thrown.
        /// </summary>
        public OperationResult DeleteDeviceCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            Log.Debug("CertificateController.DeleteDeviceCertificate(): Started");
            OperationResult result = new OperationResult(Result.Failed, Reason.UnknownError);
            try
            {
                CheckLoginDevice();

                try
                {
                    Log.Debug("CertificateController.DeleteDeviceCertificate(): Checking if device cert is installed...");
                    bool isInstalled = this.DeviceCertificateInstalled(this.BaseURL);
                    Log.InfoFormat("CertificateController.DeleteDeviceCertificate(): isInstalled = {0}", isInstalled);

                    if (!isInstalled)
                    {
                        result.Result = Result.Failed;
                        result.Reason = Reason.CertificateNotFound;
                    }
                    else
                    {
                        Log.Debug("CertificateController.DeleteDeviceCertificate(): Deleting device certificate...");
                        // Overload resolution picks the private string overload below, not this
                        // method; like the import helper it returns true or throws.
                        bool res = this.DeleteDeviceCertificate(this.BaseURL);
                        Log.InfoFormat("CertificateController.DeleteDeviceCertificate(): res = {0}", res);

                        if (res)
                        {
                            this.RestartNetwork(this.BaseURL);
                            result.Result = Result.Success;
                            result.Reason = Reason.None;
                        }
                        else
                        {
                            result.Result = Result.Failed;
                            result.Reason = Reason.UnknownError;
                        }
                    }
                }
                finally
                {
                    Logout(this.BaseURL);
                }
            }
            catch (CertificateControllerException ex)
            {
                Log.Error("CertificateController.DeleteDeviceCertificate(): CertificateControllerException caught:", ex);
                result = ex.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error("CertificateController.DeleteDeviceCertificate(): Exception caught:", ex);
                result.Result = Result.Failed;
                result.Reason = Reason.UnknownError;
            }

            Log.DebugFormat("CertificateController.DeleteDeviceCertificate(): Finished. Returning = {0}", result);
            return result;
        }

        OperationResult ICertificateController.LoginToDevice()
        {
            return null;
        }

        List<X509CertificateWrapper> ICertificateController.GetImportedCertificates()
        {
            return null;
        }

        OperationResult ICertificateController.DeleteRootCertificate(ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            return null;
        }

        public OperationResult DeleteRootCertificate(string subject)
        {
            return null;
        }

        public OperationResult DeleteDevicCertificate(string subject)
        {
            return null;
        }

        OperationResult ICertificateController.ImportRootCertificate(string filePath, ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            return null;
        }

        public OperationResult AssignCertificateToProtocols(CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY[] certificateAndProtocolEntry)
        {
            return null;
        }

        public OperationResult AssignCertificateToProtocols(string subject, List<ASSIGNMENT_PROTOCOL_TYPE> protocols)
        {
            return null;
        }

        public OperationResult ImportDeviceCertificate(string filePath, string password, List<ASSIGNMENT_PROTOCOL_TYPE> protocols)
        {
            return null;
        }

        public OperationResult TryToRestartNetwork(bool isRestartNetworkRequired, OperationResult defaultOperationResult)
        {
            return null;
        }

        #endregion

        #region helper methods (D65XX) ----------
        /// <summary>
        /// Import certificate via device URL directly for non structured MFPs
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileName">Certificate file name.</param>
        /// <param name="certificate"></param>
        /// <param name="password"></param>
        /// <param name="func">Device function used for the import.</param>
        /// <returns></returns>
        private bool ImportCertificate8021(string url, string fileName, byte[] certificate, string password, string func, string certType)
        {
            // Builds a form post to basic/set.cgi with the okhtmfile and failhtmfile page names,
            // the function, the certificate type, the password and the file bytes. Success is
            // judged by the okhtmfile path appearing in the response's ETAG header. It returns
            // true or throws CertificateControllerException, never false. A rejection carries the
            // device's HTML; timeouts and connection failures become ConnectionError; anything
            // else becomes UnknownError.
            try
            {
                Log.Debug("CertificateController.ImportCertificate8021(): Started");
                Log.InfoFormat("CertificateController.ImportCertificate8021(): url = '{0}', fileName = '{1}'", url, fileName);

                if (!url.EndsWith("basic/set.cgi"))
                {
                    url += url[url.Length - 1] == '/' ? "basic/set.cgi" : "/basic/set.cgi";
                }


                //Create HTTP request
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = WebRequestMethods.Http.Post;

                // CCRX devices share the controller's CookieContainer, so cookies held there are
                // sent with the post. Other devices get an empty container, so no earlier cookies
                // go along.
                if (this.CommunicationSettings.IsCCRX)
                {
                    httpWebRequest.CookieContainer = CookieContainer;
                }
                else
                {
                    httpWebRequest.CookieContainer = new CookieContainer();
                }

                PostData postData = new PostData();

                // The ETAG success check below looks for this same okhtmfile path, so the two
                // strings must change together.
                postData.Params.Add(new PostDataParam("okhtmfile", "/basic/BasicApply.htm"));
                postData.Params.Add(new PostDataParam("failhtmfile", "/basic/password_err.htm"));
                postData.Params.Add(new PostDataParam("func", func));
                postData.Params.Add(new PostDataParam("arg02_CertType", certType));
                postData.Params.Add(new PostDataParam("arg03_password", password));
                postData.Params.Add(new PostDataParam("arg04_inputFile", fileName, certificate, PostDataParamType.CertificateFile));


                // ContentLength must be set from the encoded body before GetRequestStream is
                // called. HttpWebRequest then expects exactly that many bytes to be written.
                var formData = postData.GetPostData(httpWebRequest);
                httpWebRequest.ContentLength = formData.Length;

                Log.InfoFormat("CertificateController.ImportCertificate8021(): HTTP REQUEST HEADERS: {0}", BaseCertificateSetupController.ConvertHttpWebRequestToString(httpWebRequest));

                //add post data
                Stream postStream = httpWebRequest.GetRequestStream();
                postStream.Write(formData, 0, formData.Length);
                postStream.Close();

                string postDataRequest = Encoding.UTF8.GetString(formData);
                // The body includes arg03_password and goes through LogProtector.Protect before
                // logging. Decoding the bytes as UTF-8 affects only the log text, not what was
                // sent.
                Log.InfoFormat("CertificateController.ImportCertificate8021(): HTTP REQUEST BODY: {0}", LogProtector.Protect(postDataRequest));

                HttpWebResponse httpWebResponse = null;
                try
                {
                    // A non-success HTTP status makes GetResponse throw a WebException with status
                    // ProtocolError, which is handled below.
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                    Log.InfoFormat("CertificateController.ImportCertificate8021(): HTTP RESPONSE HEADERS: {0}", BaseCertificateSetupController.ConvertHttpWebResponseToString(httpWebResponse));

                    // With no ETAG header the indexer returns null and Contains throws
                    // NullReferenceException. That escapes the inner catch, the response is closed
                    // in finally, and the outer catch reports UnknownError.
                    bool result = httpWebResponse.Headers["ETAG"].Contains("/basic/BasicApply.htm");

                    Log.InfoFormat("CertificateController.ImportCertificate8021(): returning = {0}", result);

                    if (!result)
                    {
                        string response = BaseCertificateSetupController.ReadResponse(httpWebResponse);
                        Log.InfoFormat("CertificateController.ImportCertificate8021(): response = \n{0}", response);
                        // The device page is read before throwing, so the caller receives it in
                        // OperationResult.HtmlResponse. The outer catch rethrows this exception
                        // unchanged.
                        throw new CertificateControllerException(new OperationResult(Result.Failed, Reason.UnknownError, response));
                    }

                    return result;
                }
                catch (WebException webException)
                {
                    Log.Error("CertificateController.ImportCertificate8021(): WebException caught:", webException);

                    if (webException.Status == WebExceptionStatus.Timeout ||
                        webException.Status == WebExceptionStatus.ConnectFailure)
                    {
                        throw new CertificateControllerException(Reason.ConnectionError, "", webException);
                    }
                    else if (webException.Status == WebExceptionStatus.ProtocolError && !url.Contains("https://"))
                    {
                        Log.Debug("CertificateController.ImportCertificate8021(): Trying to install client cert using HTTPS protocol");
                        return ImportCertificate8021(url.Replace("http://", "https://"), fileName, certificate, password, func, certType);
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.UnknownError, "", webException);
                    }
                }
                finally
                {
                    if (httpWebResponse != null)
                    {
                        httpWebResponse.Close();
                    }
                }
            }
            catch (CertificateControllerException)
            {
                // Exceptions already translated by the inner handlers, including those from the
                // https retry, pass through without being wrapped a second time.
                throw;
            }
            catch(WebException webException)
            {
                // WebExceptions reaching here come from sending the body (GetRequestStream, Write
                // or Close), before any response exists. This stage never retries over https.
                Log.Error("CertificateController.ImportCertificate8021(): WebException caught:", webException);

                if (webException.Status == WebExceptionStatus.Timeout ||
                    webException.Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new CertificateControllerException(Reason.ConnectionError, "", webException);
                }

                throw new CertificateControllerException(Reason.UnknownError, "", webException);
            }
            catch (Exception ex)
            {
                Log.Error("CertificateController.ImportCertificate8021(): Exception caught:", ex);
                // Everything else, such as an empty url or a missing ETAG header, becomes
                // UnknownError with the original exception kept as the inner exception.
                throw new CertificateControllerException(Reason.UnknownError, "", ex);
            }
        }

        /// <summary>
        /// Method checks if web server certificate is installed
        /// </summary>
        /// <param name="url">URL of the device.</param>
        /// <returns>Returns true if web server certificate is installed, otherwise false.</returns>
        private bool DeviceCertificateInstalled(string url)
        {
            // Uses index 5, the same number the import posts as arg02_CertType and the delete
            // posts as arg01_certtype.
            Log.InfoFormat("CertificateController.Certificate8021Installed(): url = '{0}'", url);
            return this.CertificateInstalled(url, 5);
        }

        /// <summary>
        /// Method checks if certificate is installed.
        /// </summary>
        /// <param name="url">URL of the device.</param>
        /// <param name="certificateNum">Certificate index.</param>
        /// <returns>Returns true if certificate is installed, otherwise false.</returns>
        private bool CertificateInstalled(string url, int certificateNum)
        {
            // Fetches the certificate view page for the given index and reports whether its body
            // holds a PEM certificate header. There is no outer catch here, so exceptions other
            // than WebException, for example from ReadResponse, propagate unwrapped. The public
            // methods then turn them into UnknownError.
            Log.InfoFormat("CertificateController.CertificateInstalled(): url = '{0}', certificateNum = '{1}'", url, certificateNum);

            if (!url.Contains("basic/CtfView.htm?arg1="))
            {
                url += url[url.Length - 1] == '/' ? "basic/CtfView.htm?arg1=" : "/basic/CtfView.htm?arg1=";
                url += certificateNum.ToString();
            }


            //Create HTTP request
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = WebRequestMethods.Http.Get;

            // Same cookie rule as the form posts: CCRX devices share the controller's container,
            // others start empty.
            if (this.CommunicationSettings.IsCCRX)
            {
                httpWebRequest.CookieContainer = CookieContainer;
            }
            else
            {
                httpWebRequest.CookieContainer = new CookieContainer();
            }        

            Log.InfoFormat("CertificateController.CertificateInstalled(): HTTP REQUEST HEADERS: {0}", BaseCertificateSetupController.ConvertHttpWebRequestToString(httpWebRequest));

            HttpWebResponse httpWebResponse = null;
            try
            {
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                Log.InfoFormat("CertificateController.CertificateInstalled(): HTTP RESPONSE HEADERS: {0}", BaseCertificateSetupController.ConvertHttpWebResponseToString(httpWebResponse));

                if (httpWebResponse.ResponseUri.ToString().Contains("https://") && !url.Contains("https://"))
                {
                    return CertificateInstalled(url.Replace("http://", "https://"), certificateNum);
                }
                else
                {
                    string response = BaseCertificateSetupController.ReadResponse(httpWebResponse);
                    Log.InfoFormat("CertificateController.CertificateInstalled(): HTTP RESPONSE BODY: {0}", response);

                    // Any page without the BEGIN CERTIFICATE marker yields false, including an
                    // error page served with a success status.
                    bool result = response.Contains("-----BEGIN CERTIFICATE-----");

                    return result;
                }
            }
            catch (WebException webException)
            {
                if (webException.Status == WebExceptionStatus.Timeout ||
                    webException.Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new CertificateControllerException(Reason.ConnectionError, "", webException);
                }
                else if (webException.Status == WebExceptionStatus.ProtocolError && !url.Contains("https://"))
                {
                    // Same one-time https retry on a protocol error as in the form posts.
                    Log.Debug("CertificateController.CertificateInstalled(): Trying to check root cert using HTTPS protocol");
                    return CertificateInstalled(url.Replace("http://", "https://"), certificateNum);
                }
                else
                {
                    throw new CertificateControllerException(Reason.UnknownError, "", webException);
                }
            }
            finally
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }
        }

        /// <summary>
        /// Method deletes web server certificate.
        /// </summary>
        /// <param name="url">URL of the device.</param>
        /// <returns>Returns true if certificate was deleted, otherwise false.</returns>
        private bool DeleteDeviceCertificate(string url)
        {
            // Deletes index 5 through the same set.cgi endpoint the import uses.
            Log.InfoFormat("CertificateController.DeleteCertificate8021(): url = '{0}'", url);
            return this.DeleteCertificate(url, 5);
        }

        /// <summary>
        /// Method deletes certficate.
        /// </summary>
        /// <param name="url">URL of the device.</param>
        /// <param name="certNumber">Certificate index.</param>
        /// <returns>Returns true if certificate was deleted, otherwise false.</returns>
        private bool DeleteCertificate(string url, int certNumber)
        {
            // Posts func deleteCert with the index as arg01_certtype. It applies the same ETAG
            // success test, one-time https retry and exception mapping as ImportCertificate8021,
            // so it returns true or throws CertificateControllerException.
            try
            {
                Log.Debug("CertificateController.DeleteCertificate(): Started");
                Log.InfoFormat("CertificateController.DeleteCertificate(): url = '{0}', certNumber = '{1}'", url, certNumber);

                if (!url.EndsWith("basic/set.cgi"))
                {
                    url += url[url.Length - 1] == '/' ? "basic/set.cgi" : "/basic/set.cgi";
                }

                //Create HTTP request
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = WebRequestMethods.Http.Post;

                if (this.CommunicationSettings.IsCCRX)
                {
                    httpWebRequest.CookieContainer = CookieContainer;
                }
                else
                {
                    httpWebRequest.CookieContainer = new CookieContainer();
                }

                PostData postData = new PostData();

                postData.Params.Add(new PostDataParam("okhtmfile", "/basic/BasicApply.htm"));
                // Only okhtmfile matters to the ETAG success test below; this code never inspects
                // failhtmfile.
                postData.Params.Add(new PostDataParam("failhtmfile", "/basic/BasicError.htm"));
                postData.Params.Add(new PostDataParam("func", "deleteCert"));
                postData.Params.Add(new PostDataParam("arg01_certtype", certNumber.ToString()));
                postData.Params.Add(new PostDataParam("Delete", "Delete"));

                var formData = postData.GetPostData(httpWebRequest);
                httpWebRequest.ContentLength = formData.Length;

                Log.InfoFormat("CertificateController.DeleteCertificate(): HTTP REQUEST HEADERS: {0}", BaseCertificateSetupController.ConvertHttpWebRequestToString(httpWebRequest));

                //add post data
                Stream postStream = httpWebRequest.GetRequestStream();
                postStream.Write(formData, 0, formData.Length);
                postStream.Close();

                string postDataRequest = Encoding.UTF8.GetString(formData);
                Log.InfoFormat("CertificateController.DeleteCertificate(): HTTP REQUEST BODY: {0}", postDataRequest);

                HttpWebResponse httpWebResponse = null;
                try
                {
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                    Log.InfoFormat("CertificateController.DeleteCertificate(): HTTP RESPONSE HEADERS: {0}", BaseCertificateSetupController.ConvertHttpWebResponseToString(httpWebResponse));

                    // As in the import, a missing ETAG header leads to NullReferenceException and
                    // an UnknownError result.
                    bool result = httpWebResponse.Headers["ETAG"].Contains("/basic/BasicApply.htm");

                    Log.InfoFormat("CertificateController.DeleteCertificate(): returning = {0}", result);

                    if (!result)
                    {
                        string response = BaseCertificateSetupController.ReadResponse(httpWebResponse);
                        Log.InfoFormat("CertificateController.DeleteCertificate(): response = \n{0}", response);
                        throw new CertificateControllerException(new OperationResult(Result.Failed, Reason.UnknownError, response));
                    }


                    return result;
                }
                catch (WebException webException)
                {
                    Log.Error("CertificateController.DeleteCertificate(): WebException caught:", webException);

                    if (webException.Status == WebExceptionStatus.Timeout ||
                        webException.Status == WebExceptionStatus.ConnectFailure)
                    {
                        throw new CertificateControllerException(Reason.ConnectionError, "", webException);
                    }
                    else if (webException.Status == WebExceptionStatus.ProtocolError && !url.Contains("https://"))
                    {
                        Log.Debug("CertificateController.DeleteCertificate(): Trying to delete cert using HTTPS protocol");
                        // The URL already ends in basic/set.cgi, so the https retry only swaps the
                        // scheme and appends nothing.
                        return this.DeleteCertificate(url.Replace("http://", "https://"), certNumber);
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.UnknownError, "", webException);
                    }
                }
                finally
                {
                    if (httpWebResponse != null)
                    {
                        httpWebResponse.Close();
                    }
                }
            }
            catch (CertificateControllerException)
            {
                throw;
            }
            catch (WebException webException)
            {
                Log.Error("CertificateController.DeleteCertificate(): WebException caught:", webException);

                if (webException.Status == WebExceptionStatus.Timeout ||
                    webException.Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new CertificateControllerException(Reason.ConnectionError, "", webException);
                }

                // Failures while sending the delete body never retry over https.
                throw new CertificateControllerException(Reason.UnknownError, "", webException);
            }
            catch(Exception ex)
            {
                Log.Error("CertificateController.DeleteCertificate(): Exception caught:", ex);
                throw new CertificateControllerException(Reason.UnknownError, "", ex);
            }
        }
        #endregion

        #region AutoCert support
        public ScepValue GetScepValuesFromDevice(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return null;
        }

        public OperationResult SetScepValuesToDevice(ScepValue scepValue)
        {
            return null;
        }

        public OperationResult CreateCSR(CsrValue csrvalue)
        {
            return null;
        }

        public OperationResult EnrollCertificate(CsrValue csrvalue)
        {
            return null;
        }

        public SCEPEnrollmentStatus CheckEnrollmentStatus(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return SCEPEnrollmentStatus.None;
        }

        public SCEP_ENROLLMENT_STATUS_TYPE GetCertificateEnrollmentStatus(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return SCEP_ENROLLMENT_STATUS_TYPE.NONE;
        }

        public OperationResult RenewalCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return null;
        }

        public OperationResult CancelEnrollment(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return null;
        }

        public VALIDATE_STATUS_TYPE CheckRevocation(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return VALIDATE_STATUS_TYPE.NONE;
        }

        public OperationResult DeleteCAIssuedCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return null;
        }

        public X509CertificateWrapper ViewCsrCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return null;
        }

        public OperationResult DeleteCsrCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return null;
        }

        public X509CertificateWrapper ViewCAIssuedCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return null;
        }

        public CERTIFICATE_STATUS_TYPE GetCertificateStatus(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            return CERTIFICATE_STATUS_TYPE.EMPTY;
        }
        #endregion

        public OperationResult RestartNetwork(bool isRestartNetworkRequired, OperationResult defaultOperationResult)
        {
            return null;
        }
    }
}
