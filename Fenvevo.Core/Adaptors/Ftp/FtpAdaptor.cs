/*
 * Talks to a device over FTP with FtpWebRequest. Request builds every request, TryConnect uses it
 * to check a login, and Put uses it to upload a byte array. Each call opens a fresh connection,
 * since keep-alive is off, and any exception becomes false or FTP_ERROR instead of being thrown.
 */
using System;
using System.IO;
using System.Net;
using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Core.Adaptors.Ftp
{
    /// <summary>
    /// FTP to the device: a login check and uploads (firmware, settings files).
    /// </summary>
    public class FtpAdaptor : Adaptor, IFtpAdaptor
    {
        public const int FTP_OK = 0;
        public const int FTP_ERROR = 1;

        public override string AdaptorName { get { return FTP; } }

        /// <summary>True when the device accepts the user and password.</summary>
        public bool TryConnect(FtpParams parameters)
        {
            try
            {
                // Printing the working directory needs nothing but a successful login, so a
                // refusal, a wrong password or a timeout all end in the catch.
                FtpWebRequest req = Request(parameters, "", WebRequestMethods.Ftp.PrintWorkingDirectory);
                using (req.GetResponse()) { }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Uploads data to path; FTP_OK or FTP_ERROR.</summary>
        public int Put(FtpParams parameters, byte[] data, string path)
        {
            try
            {
                FtpWebRequest req = Request(parameters, path, WebRequestMethods.Ftp.UploadFile);
                req.ContentLength = data.Length;
                using (Stream s = req.GetRequestStream())
                    s.Write(data, 0, data.Length);
                // Waiting for the response makes the result depend on the server's completion
                // reply, not just on the bytes having been written.
                using (req.GetResponse()) { }
                return FTP_OK;
            }
            catch (Exception)
            {
                return FTP_ERROR;
            }
        }

        private static FtpWebRequest Request(FtpParams p, string path, string method)
        {
            // An address containing a colon is treated as an IPv6 literal and bracketed, so its
            // colons are not read as the port separator. An address that is already bracketed is
            // kept as it is.
            string host = p.Address.Contains(":") && !p.Address.StartsWith("[") ? "[" + p.Address + "]" : p.Address;
            // Leading slashes are trimmed so exactly one slash follows the port. A null path
            // addresses the bare host.
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create("ftp://" + host + ":" + p.Port + "/" + (path ?? "").TrimStart('/'));
            req.Method = method;
            req.Credentials = new NetworkCredential(p.User, p.Pass ?? "");
            // A timeout of zero or less becomes 1 ms, and the same value bounds both the connect
            // and the data transfer.
            req.Timeout = req.ReadWriteTimeout = Math.Max(1, p.Timeout);
            req.UseBinary = true;
            req.UsePassive = true;
            req.KeepAlive = false;
            return req;
        }
    }
}
