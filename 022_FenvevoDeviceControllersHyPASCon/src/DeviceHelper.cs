/*
 * Sends HyPAS commands to a device as IPP Print-Job requests. The three Prepare methods build the
 * job document: either the raw package bytes or a UTF-8 command line. SentDataToDevice wraps that
 * document in an IPP request body and posts it over HTTP to port 631. It reads the status from the
 * reply and returns 0 or 1. Every network or protocol failure is logged and turned into 1, so the
 * method does not throw.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using log4net;

namespace Fenvevo.Device.Controllers.HyPASController
{
    /// <summary>
    /// Sends HyPAS commands to a device over IPP: a Print-Job to http://address:631/ippPath whose
    /// document is the package (install) or a command line (ACTIVATE serial id key, UNINSTALL id).
    /// </summary>
    public class DeviceHelper
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        public const int IPP_PORT = 631;

        /// <summary>
        /// Reads the whole package into memory. File errors are not caught here and reach the
        /// caller.
        /// </summary>
        public void PrepareInstallData(string packageFile, out byte[] data)
        {
            data = File.ReadAllBytes(packageFile);
        }

        public void PrepareActivateData(string serialNumber, string applicationId, string activationCode, out byte[] data)
        {
            // A null activation code becomes empty, and TrimEnd then drops the trailing space. For
            // example, "ACTIVATE S1 A1 " becomes "ACTIVATE S1 A1".
            data = Encoding.UTF8.GetBytes(string.Format("ACTIVATE {0} {1} {2}", serialNumber, applicationId, activationCode ?? string.Empty).TrimEnd());
        }

        public void PrepareUninstallData(string applicationId, out byte[] data)
        {
            data = Encoding.UTF8.GetBytes("UNINSTALL " + applicationId);
        }

        /// <summary>0 when the device took the job, 1 when it refused it or could not be reached.</summary>
        public int SentDataToDevice(string address, string ippPath, byte[] data)
        {
            string uri = string.Format("http://{0}:{1}/{2}", address, IPP_PORT, (ippPath ?? string.Empty).TrimStart('/'));
            try
            {
                MemoryStream body = new MemoryStream();
                body.Write(new byte[] { 1, 1, 0, 2, 0, 0, 0, 1, 1 }, 0, 9); // IPP 1.1 Print-Job, request 1, operation attributes
                Attribute(body, 0x47, "attributes-charset", "utf-8");
                Attribute(body, 0x48, "attributes-natural-language", "en");
                // The printer-uri attribute is the request URL with the ipp scheme in place of
                // http.
                Attribute(body, 0x45, "printer-uri", uri.Replace("http:", "ipp:"));
                Attribute(body, 0x42, "requesting-user-name", Environment.UserName);
                Attribute(body, 0x49, "document-format", "application/octet-stream");
                body.WriteByte(3); // end of attributes
                // The document follows the end-of-attributes tag directly. A null data array
                // throws here, which the catch turns into 1.
                body.Write(data, 0, data.Length);

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = "POST";
                request.ContentType = "application/ipp";
                byte[] bytes = body.ToArray();
                using (Stream s = request.GetRequestStream())
                    s.Write(bytes, 0, bytes.Length);
                // HTTP error statuses make GetResponse throw a WebException, which ends in the
                // catch block.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (BinaryReader reader = new BinaryReader(response.GetResponseStream()))
                {
                    byte[] head = reader.ReadBytes(4);
                    // In an IPP reply, the first two bytes are the version and the next two are
                    // the status code, read high byte first. A reply shorter than four bytes is
                    // treated as 0xFFFF.
                    int status = head.Length == 4 ? (head[2] << 8) | head[3] : 0xFFFF;
                    log.DebugFormat("DeviceHelper: IPP status 0x{0:X4} from {1}", status, uri);
                    // IPP status codes below 0x0100 are successful. For example, a reply starting
                    // 01 01 04 00 gives status 0x0400 and a result of 1.
                    return status < 0x0100 ? 0 : 1;
                }
            }
            catch (Exception ex)
            {
                log.Error("DeviceHelper: IPP job to " + uri + " failed", ex);
                // Callers therefore cannot tell an unreachable device from a job the device
                // refused.
                return 1;
            }
        }

        private static void Attribute(Stream s, byte tag, string name, string value)
        {
            // Writes one attribute as tag, name length, name, value length, value. Each length
            // takes two bytes, high byte first, so "en" is written with length bytes 00 02.
            byte[] n = Encoding.UTF8.GetBytes(name), v = Encoding.UTF8.GetBytes(value);
            s.WriteByte(tag);
            s.WriteByte((byte)(n.Length >> 8)); s.WriteByte((byte)n.Length);
            s.Write(n, 0, n.Length);
            s.WriteByte((byte)(v.Length >> 8)); s.WriteByte((byte)v.Length);
            s.Write(v, 0, v.Length);
        }
    }
}
