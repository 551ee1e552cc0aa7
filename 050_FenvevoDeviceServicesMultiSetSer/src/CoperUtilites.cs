using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using log4net;

namespace Fenvevo.Device.Services.MultiSetService
{
    /// <summary>
    /// The copiers' helpers of part 042 (device texts, logs, progress columns and messages) for the
    /// services of this version, plus what these add: waiting for the copy threads and the
    /// checksum that marks a settings file as written by the program. The progress messages are
    /// those of CommonOperations; device values are read from the device list.
    /// </summary>
    public class CoperUtilites
    {
        /// <summary>
        /// Ends every file a service writes: a comment after the document, holding the SHA-256 of
        /// the bytes before it.
        /// </summary>
        private const string ChecksumMark = "<!--checksum:";

        private static ILog Logger
        {
            get { return LogManager.GetLogger("fenvevo.log." + typeof(CoperUtilites)); }
        }

        /// <summary>
        /// The device as the user knows it, for messages ("deviceData": name, IP address, host
        /// name, model).
        /// </summary>
        public static string GetDeviceInformation(string deviceID)
        {
            return String.Format(LocalizeManager.GetLocalized("deviceData"),
                CommonOperations.GetDeviceProperty(deviceID, "DISPLAY_NAME"),
                CommonOperations.GetDeviceProperty(deviceID, "IP_ADDRESS"),
                CommonOperations.GetDeviceProperty(deviceID, "HOST_NAME"),
                DeviceInfoMemoryDB.GetCorrectModelName(deviceID));
        }

        public static void WriteLog(string message)
        {
            if (Logger.IsInfoEnabled)
                Logger.Info(message);
        }

        public static void WriteLog(string message, Exception exception)
        {
            if (Logger.IsInfoEnabled)
                Logger.Info(message, exception);
        }

        /// <summary>The device as "name (address)" for the copy's debug log (042's copy's form).</summary>
        public static string GetShortDeviceInformation(string deviceID)
        {
            Fenvevo.Device.Applications.DeviceInfo.DeviceInfo di = Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance;
            return di.GetDevicePropertyByDeviceId(deviceID, "DISPLAY_NAME") + " (" + di.GetDevicePropertyByDeviceId(deviceID, "IP_ADDRESS") + ')';
        }

        public static void WriteDebugLog(string message)
        {
            if (Logger.IsDebugEnabled)
                Logger.Debug(message);
        }

        public static void WriteErrorLog(string message)
        {
            if (Logger.IsErrorEnabled)
                Logger.Error(message);
        }

        public static void SetProgressStandardColumns(IProgressSender window)
        {
            CommonOperations.SetProgressStandardColumns(window);
        }

        public static void SetProgressFileColumns(IProgressSender window)
        {
            CommonOperations.SetProgressFileColumns(window);
        }

        /// <summary>A failure of a device's step (the error icon).</summary>
        public static void AddExtendedMessage(IProgressSender progress, string device, string action, string message, string reason)
        {
            AddExtendedMessage(progress, device, action, message, reason, ProgressSenderIconList.error, false);
        }

        public static void AddExtendedMessage(IProgressSender progress, string path, string action, string message, string reason, ProgressSenderIconList icon, bool isFile)
        {
            CommonOperations.AddExtendedMessage(progress, path, action, message, reason, icon, isFile);
        }

        public static void AddExtendedDeviceMessage(IProgressSender progress, string device, string action, string message, string reason, ProgressSenderIconList icon)
        {
            CommonOperations.AddExtendedDeviceMessage(progress, device, action, message, reason, icon);
        }

        public static void AddExtendedFileMessage(IProgressSender progress, string fileName, string action, string message, string reason, ProgressSenderIconList icon)
        {
            CommonOperations.AddExtendedFileMessage(progress, fileName, action, message, reason, icon);
        }

        /// <summary>
        /// Waits until every copy thread has set its event. One at a time: WaitHandle.WaitAll takes
        /// no more than 64 handles and none on an STA thread.
        /// </summary>
        public static void WaitAll(IEnumerable<WaitHandle> events)
        {
            foreach (WaitHandle finished in events)
                finished.WaitOne();
        }

        /// <summary>
        /// Logs in to a destination before a service writes to it, with the login kept in the
        /// device's connection (GuiCheckLogin asks for another while the device refuses it). False,
        /// logged with the reason, when the device refuses; the caller reports the failed copy.
        /// </summary>
        public static bool CheckLoginWithStandardDeviceColumns(IProgressSender sender, string deviceId, GuiCheckLogin.LoginLevel level, string serviceName)
        {
            return CheckLoginWithStandardDeviceColumns(sender, deviceId, GuiCheckLogin.LoginLevel.None, level, serviceName);
        }

        /// <summary>
        /// The same, with a login at networkLevel first (None: no such login).
        /// </summary>
        public static bool CheckLoginWithStandardDeviceColumns(IProgressSender sender, string deviceId, GuiCheckLogin.LoginLevel networkLevel, GuiCheckLogin.LoginLevel level, string serviceName)
        {
            try
            {
                if (GuiCheckLogin.Login(sender, deviceId, networkLevel) && GuiCheckLogin.Login(sender, deviceId, level))
                    return true;
            }
            catch (Exception ex)
            {
                sender.Result = ex;
            }
            Exception refused = sender.Result as Exception;
            WriteLog("MultiSet: " + serviceName + ": " + String.Format(LocalizeManager.GetLocalized("cantConnect"), GetDeviceInformation(deviceId))
                + (refused != null ? " " + refused.Message : string.Empty));
            return false;
        }

        /// <summary>
        /// Checks a settings file against its XML schema; throws XmlSchemaValidationException (or
        /// the reader's XmlException) at the first fault.
        /// </summary>
        public static void ValidateXml(string fileName, string schemaFile)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.XmlResolver = null;
            settings.ValidationType = ValidationType.Schema;
            using (XmlReader schema = XmlReader.Create(schemaFile))
                settings.Schemas.Add(null, schema);
            using (XmlReader reader = XmlReader.Create(fileName, settings))
                while (reader.Read()) { }
        }

        /// <summary>
        /// The same, reporting a fault to the progress window (the file's line, failed, the
        /// reason) instead of throwing.
        /// </summary>
        public static bool ValidateXml(string fileName, string schemaFile, IProgressSender sender)
        {
            try
            {
                ValidateXml(fileName, schemaFile);
                return true;
            }
            catch (Exception ex)
            {
                WriteErrorLog("MultiSet: " + fileName + " does not match " + schemaFile + ": " + ex.Message);
                AddExtendedFileMessage(sender, fileName, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("wrongSourceFile"), ProgressSenderIconList.error);
                return false;
            }
        }

        /// <summary>
        /// True when the XML file's document element has one of the names (the file is of that
        /// kind); false for another root or a file that cannot be read as XML.
        /// </summary>
        public static bool IsXmlFileHeaderMatchWithAnyRootName(string fileName, string[] rootNames)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.XmlResolver = null;
                settings.DtdProcessing = DtdProcessing.Ignore;
                using (XmlReader reader = XmlReader.Create(fileName, settings))
                {
                    reader.MoveToContent();
                    return Array.IndexOf(rootNames, reader.LocalName) >= 0;
                }
            }
            catch (Exception ex)
            {
                WriteLog("CoperUtilites.IsXmlFileHeaderMatchWithAnyRootName(" + fileName + ")", ex);
                return false;
            }
        }

        /// <summary>
        /// Marks a written settings file as the program's own, with the checksum of its content.
        /// </summary>
        public static void AddChecksum(string fileName)
        {
            byte[] content = ContentOf(File.ReadAllBytes(fileName));
            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                file.Write(content, 0, content.Length);
                byte[] mark = Encoding.ASCII.GetBytes(ChecksumMark + Hash(content) + "-->");
                file.Write(mark, 0, mark.Length);
            }
        }

        /// <summary>
        /// True when the file ends with the checksum of its content: it was written by the program
        /// and not changed since. A file without one, or one that cannot be read, gives false.
        /// </summary>
        public static bool CheckChecksum(string fileName)
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(fileName);
                byte[] content = ContentOf(bytes);
                if (content.Length == bytes.Length)
                    return false;
                string mark = Encoding.ASCII.GetString(bytes, content.Length, bytes.Length - content.Length);
                return mark == ChecksumMark + Hash(content) + "-->";
            }
            catch (Exception ex)
            {
                WriteLog("CoperUtilites.CheckChecksum(" + fileName + ")", ex);
                return false;
            }
        }

        /// <summary>
        /// The bytes before the checksum comment (all of them when there is none).
        /// </summary>
        private static byte[] ContentOf(byte[] bytes)
        {
            string tail = Encoding.ASCII.GetString(bytes, Math.Max(0, bytes.Length - 200), Math.Min(200, bytes.Length));
            int at = tail.LastIndexOf(ChecksumMark, StringComparison.Ordinal);
            if (at < 0 || !tail.EndsWith("-->"))
                return bytes;
            byte[] content = new byte[bytes.Length - (tail.Length - at)];
            Array.Copy(bytes, content, content.Length);
            return content;
        }

        private static string Hash(byte[] content)
        {
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(content)).Replace("-", "");
        }
    }
}
