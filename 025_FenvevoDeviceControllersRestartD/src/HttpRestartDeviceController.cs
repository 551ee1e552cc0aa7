/*
 * Restarts a device, or just its network interface, by POSTing a form to /basic/set.cgi over HTTP
 * or HTTPS. Both public methods build a form body and hand it to SendHttpToDevice.
 * SendHttpToDevice builds the URL from the adaptor address and SSL flag, attaches credentials from
 * GetCredential, and turns failures into DeviceController exceptions. GetCredential first reads an
 * authentication status by SNMP through SendGetIntMessage, so each restart makes one SNMP Get
 * before the HTTP request, and an SNMP timeout stops the restart.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using log4net;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.RestartDeviceController
{
    /// <summary>
    /// This class provides the restart device and restart network functions by HTTP/HTTPS.
    /// </summary>
    internal class HttpRestartDeviceController : IRestartDeviceController
    {
        #region Const variables
        private const string SECURITY_AUTHENTICATION_OID = ".1.3.6.1.4.1.1347.42.23.1.8.0";	//* Result
        /// <summary>
        /// GetCredential compares this with the SNMP result by plain equality, not as a bit test,
        /// so only a value of exactly 4 counts as off.
        /// </summary>
        private const int SECURITY_AUTHENTICATION_OFF_MASK =      4;	//* OFF
        #endregion
        #region Private fields
        private string modelName = null;
        /// <summary>
        /// Supplies the device address, the SSL flag, the SNMP target settings and both credential
        /// sets read by the private methods.
        /// </summary>
        private AdaptorParams adaptorParams = null;
        #endregion

        #region Factory method
        /// <summary>
        /// This is factory method to create an instance.
        /// </summary>
        /// <returns>An instance of HttpRestartDeviceController.</returns>
        internal static IRestartDeviceController GetController(string modelName, AdaptorParams adaptorParams)
        {
            // The constructor is private, so this is the only way to obtain an instance.
            return new HttpRestartDeviceController(modelName, adaptorParams);
        }
        #endregion

        /// <summary>
        /// A single named logger used for every debug message in the class.
        /// </summary>
        private ILog log = LogManager.GetLogger("fenvevo.log");
        
        #region Constructor
        private HttpRestartDeviceController(string modelName, AdaptorParams adaptorParams)
        {
            this.modelName = modelName;
            this.adaptorParams = adaptorParams;
        }
        #endregion

        #region Public Methods.
        /// <summary>
        /// [implements the method IRestartDeviceController.cs] 
        /// • Restart device by HTTP/HTTPS.
        /// </summary>
        public void RestartDevice()
        {

            // Fields are joined with '&' into a form-urlencoded body. It differs from
            // RestartNetwork only in the ok page and the func value.
            string postData = "okhtmfile=//basic//BasicRestart.htm" +
                              "&failhtmfile=//basic//BasicError.htm" +
                              "&func=restartEntireDevice";

            // Returns normally once the device has answered with a success status. Failures arrive
            // as DeviceController exceptions.
            SendHttpToDevice(postData);
        }

        /// <summary>
        /// [implements the method IRestartDeviceController.cs] 
        /// • Restart network by HTTP/HTTPS.
        /// </summary>
        public void RestartNetwork()
        {

            string postData = "okhtmfile=//basic//BasicNWRestart.htm" +
                              "&failhtmfile=//basic//BasicError.htm" +
                              "&func=restartNetworkInterface";

            SendHttpToDevice(postData);
        }
        #endregion

        #region Private Methods.

        private bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)

        {
          return true; // Always accept
        }

        /// <summary>
        /// Send POST HTTP RestartDevice or RestartNetwork to Device
        /// </summary>
        /// <param name="postData"></param>
        private void SendHttpToDevice(string postData)
        {

           // The real address is http:// (IPv4) or http://[IPv6]
           // submit http://xxxx.xxxx.xxxx/basic/set.cgi
           HttpWebRequest httpRequest;
           // Starts as null so the finally block can tell whether a response was ever obtained.
           HttpWebResponse httpResponse = null;

           try
           {

              //Call Login.cgi to pass thought http digest authentication.
              string url;

              url = "/start/login.cgi";
              try
              {
                  log.Debug("HttpRestartDeviceController(): url is = " + url);

                  // The SSL flag alone fixes both scheme and port: https with 443, or http with
                  // 80. No other port is taken from the parameters.
                  bool isUseSSL = adaptorParams.AdaptorSoapParams.IsUseSSL;

                  string protocol;
                  string port;

                  if (isUseSSL)
                  {
                     protocol = "https://";
                     port = ":443";
                  }
                  else
                  {
                     protocol = "http://";
                     port = ":80";
                  }


                  UTF8Encoding utf8 = new UTF8Encoding();

                  System.Net.IPAddress ip;
                  // Only an address that parses as IPv6 gets brackets. Host names and IPv4
                  // addresses go into the URL unchanged.
                  bool isIpV6Address = IPAddress.TryParse(
                      adaptorParams.AdaptorSoapParams.Address, out ip) && ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6;
                  if (isIpV6Address)
                  {
                      // IPv6
                      httpRequest = (HttpWebRequest)WebRequest.Create(
                          new System.Uri(
                              protocol +
                              "[" + adaptorParams.AdaptorSoapParams.Address.Replace("%" + ip.ScopeId, "") + "]" + port + "/basic/set.cgi"));
                  }
                  else
                  {
                      // IPv4
                      httpRequest = (HttpWebRequest)WebRequest.Create(
                      new System.Uri(
                      protocol + adaptorParams.AdaptorSoapParams.Address + port + "/basic/set.cgi"));
                  }


                  httpRequest.AuthenticationLevel = System.Net.Security.AuthenticationLevel.MutualAuthRequested;
             
                  httpRequest.ServerCertificateValidationCallback =
                  new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);

                  // GetCredential makes the SNMP request here. Anything it throws reaches the
                  // catch below, just like the HTTP errors do.
                  httpRequest.Credentials = GetCredential();
                  // Each call opens its own connection, and that connection is not reused after
                  // the single POST.
                  httpRequest.KeepAlive = false;
                  httpRequest.Method = "POST";
                  httpRequest.ContentType = "application/x-www-form-urlencoded";

                  // The body is encoded before ContentLength is set because the header must equal
                  // the byte count, not the character count.
                  byte[] data = utf8.GetBytes(postData);
               
                  httpRequest.ContentLength = data.Length;
                  httpRequest.GetRequestStream().Write(data, 0, data.Length);

                 // GetResponse throws a WebException for error status codes, so reaching Close
                 // means the device accepted the request. The response body is never read.
                 httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                 httpResponse.Close();
            
              }
              catch (Exception ex)
              {
                   log.Debug("HttpRestartDeviceController(): Exception.Message" + ex.Message);
                 
                   // Maps transport failures onto controller exceptions. Timeout, connect failure
                   // and proxy name failure become a timeout exception, and an HTTP 401 becomes an
                   // authentication exception.
                   if (ex is WebException)
                   {
                      if (((WebException)ex).Status == WebExceptionStatus.Timeout || ((WebException)ex).Status ==
                      WebExceptionStatus.ConnectFailure || (((WebException)ex).Status == WebExceptionStatus.ProxyNameResolutionFailure))
                      {
                      throw new DeviceControllerTimeoutException("Timeout was expired.");
                      }
                      if (((WebException)ex).Response is HttpWebResponse && ((HttpWebResponse)((WebException)ex).Response).StatusCode == HttpStatusCode.Unauthorized)
                      {
                      throw new DeviceControllerAuthenticationException("auth_fail");
                      }
                   }
               
                   // Anything not matched above is rethrown unchanged if it is already a
                   // DeviceControllerException. Otherwise it is wrapped, so an HTTP 500, for
                   // example, surfaces as UNEXPECTED_RESPONSE.
                   throw ex is DeviceControllerException ? ex : new DeviceControllerException("UNEXPECTED_RESPONSE");
               }
            }
            catch (Exception e)
            {
			    // Only DeviceControllerException instances are rethrown from here. Any other
			    // exception is logged and the method returns as if it had succeeded.
			    log.Debug("HttpRestartDeviceController(): ex.Message" + e.Message);
               //when return exception
               if (e is DeviceControllerException) 
               {
                  throw e;
               }

            }
			finally
			{
				// Closes the response in every case where one was assigned, including after an
				// exception.
				if (httpResponse != null)
				{
					httpResponse.Close();
				}
			}
      }
      #endregion

      #region Authentication
      /// <summary>
      /// Invokes Get-message with oid:".1.3.6.1.4.1.1347.42.23.1.8.0" to select the credential. </summary>
      /// Result              | Value | Remarks
      /// ON                  |   n/a | maybe occur when there is not "authentication_		
      ///                     |       | method_task" license.
      /// OFF                 |     4 |
      /// 
      /// <returns>
      /// • If authentication is OFF or unknown: adaptorParams.AdaptorFtpParams.User
      /// • Else              : adaptorParams.AdaptorLoginParams.UserAccessLogin</returns>
      private System.Net.NetworkCredential GetCredential()
      {

         // The SNMP destination is built from the SNMP parameters of the same adaptor used for the
         // HTTP address.
         SnmpTarget target = new SnmpTarget(this.adaptorParams.AdaptorSnmpParams.ToHashtable());
         int nAuthStatus = SendGetIntMessage(target, SECURITY_AUTHENTICATION_OID);
         // A result of -1 (an SNMP error status or no value) is treated like OFF, so the FTP user
         // and password are used. Any other value, such as 0 or 1, selects the login credentials.
         if (-1 == nAuthStatus || SECURITY_AUTHENTICATION_OFF_MASK == nAuthStatus)
         {
            return new System.Net.NetworkCredential(this.adaptorParams.AdaptorFtpParams.User, this.adaptorParams.AdaptorFtpParams.Pass);
         }
         else
         {
            return new System.Net.NetworkCredential(this.adaptorParams.AdaptorLoginParams.UserAccessLogin, this.adaptorParams.AdaptorLoginParams.UserAccessPassword);
         }

      }
      /// <summary>
      /// Act as: To obtain the value of the argument oid, it sends a Get-message, and returns the obtained value as an integer number
      /// Default return value: -1
      /// </summary>
      /// <param name="target">An SNMP object which becomes the destination point of the message</param>
      /// <param name="oid">Object's ID to be referred</param>
      private int SendGetIntMessage(SnmpTarget target, string oid)
      {
         log.Debug("HttpRestartDeviceController.SendGetIntMessage(): STARTED. OID is " + oid);
         // Stays -1 unless the device answers with error status 0 and a value.
         int result = -1;
         SnmpData responseData = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(target, oid);
         log.Debug("HttpRestartDeviceController.SendGetIntMessage(): responseData.OpStatus = " + responseData.OpStatus);
         if (responseData.OpStatus
            == SnmpWrapper.OperationStatus.TIMEOUT)
         {
            // A timeout throws rather than returning -1, so GetCredential never falls back to the
            // FTP credentials when the device is unreachable.
            throw new DeviceControllerTimeoutException("Timeout was expired.");
         }
         log.Debug("HttpRestartDeviceController.SendGetIntMessage(): responseData.ErrorStatus = " + responseData.ErrorStatus);
         if (0 == responseData.ErrorStatus)
         {
            // Only the first returned value is read, since a single OID was requested.
            SnmpValue val = responseData.ToValue(0);
            if (null != val)
            {
               // The numeric value is cast straight to int. A device reporting 4 therefore yields
               // 4, which GetCredential treats as authentication off.
               result = (int)(val.Num);
            }
         }
         log.Debug("HttpRestartDeviceController.SendGetIntMessage(): returning " + result);
         return result;
      }
      #endregion
   }
}
