/*
 * Holds the authentication settings used in a multi-set copy to one destination model. The
 * settings are filled either from a source device's controller or from an XML file, depending on
 * which constructor was used, and can be written back out as XML. Every constructor chains to the
 * one taking only the model name, which resets the settings to local authentication with ten empty
 * domain slots. LoadAll runs the load once under a lock: it first fetches the destination security
 * model, then copies the settings from the source. Load failures are reported through the progress
 * sender's Result instead of being thrown.
 */
using System;
using System.Xml;
using System.Reflection;
using System.Collections.Generic;
using System.IO;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;
using log4net;
namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    public class MultiSetAuthSettingsController : IAuthSettingsController
    {
        /// <summary>
        /// Both root element names are accepted when reading a file, but StoreToXML only ever
        /// writes the v5_2 name.
        /// </summary>
        private const string DOCUMENT_ELEMENT_NAME = "DeviceAuthenticationSettings";
        private const string DOCUMENT_ELEMENT_NAME_v5_2 = "DeviceAuthenticationSettings_v5_2";
        /// <summary>
        /// The leading backslash is needed because it is appended directly to Directory.FullName,
        /// which has no trailing separator.
        /// </summary>
        private const string SCHEMA_FILE_NAME = "\\XmlSchemas\\AuthenticationSettingsXMLSchema.xsd";

        private static ILog log = LogManager.GetLogger("fenvevo.log");
        private string sourceDeviceID;
        private string fileName;
        private string destinationModelName;
        private SecurityModel model;
        private SecurityValue settings = new SecurityValue();
        private IAuthSettingsController sourceController;

        private bool _isDataChanged = false;
        /// <summary>
        /// Set at the end of LoadAllInternal even when errors were counted, so a failed load is not
        /// retried by a later LoadAll. The one exception is a cancel after Reinitialize, which
        /// returns before the flag is set.
        /// </summary>
        private bool dataLoaded = false;
        private object syncObject = new object();

        public MultiSetAuthSettingsController(string destinationModelName)
        {
            this.destinationModelName = destinationModelName;
            Clear();
        }

        public MultiSetAuthSettingsController(IAuthSettingsController controller, string destinationModelName, string deviceID) : this(destinationModelName)
        {
            this.sourceController = controller;
            this.sourceDeviceID = deviceID;
        }

        public MultiSetAuthSettingsController(string fileName, string destinationModelName) : this(destinationModelName)
        {
            this.fileName = fileName;
        }

        public void LoadAll(UpdateProgressParams updateParams)
        {
            // Double-checked locking. The outer test skips the lock once data is loaded. The inner
            // test stops a second waiting thread from loading again after the first one has
            // finished.
            if (!dataLoaded)
            {
                lock (syncObject)
                {
                    if (!dataLoaded)
                    {
                        // Resets to defaults so a file load deserializes over a fresh
                        // SecurityValue rather than leftovers.
                        Clear();
                        LoadAllInternal(updateParams);
                    }
                }
            }
        }

        public void SaveToFile(string filename)
        {
            StoreToXML(filename);
        }

        public static bool IsCorrectFileType(string fileName)
        {
            // Lower-casing lets ".XML" pass as well. A name without an extension gives an empty
            // string and returns false.
            string extension = Path.GetExtension(fileName).ToLower();
            if (extension == ".xml")
            {
                try
                {
                    CoperUtilites.WriteDebugLog("MultiSet: MultiSetAuthSettingsController: IsCorrectFileType: Started: " + fileName);
                    XmlDocument doc = new XmlDocument();
                    // A null resolver stops external DTDs and entities from being fetched while
                    // parsing.
                    doc.XmlResolver = null;

                    using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        doc.Load(fileStream);
                    }

                    XmlElement rootElement = doc.DocumentElement;
                    if (rootElement != null)
                    {
                        CoperUtilites.WriteDebugLog("MultiSet: MultiSetAuthSettingsController: IsCorrectFileType: rootName: " + rootElement.Name);
                        if ((rootElement.Name == DOCUMENT_ELEMENT_NAME) || (rootElement.Name == DOCUMENT_ELEMENT_NAME_v5_2))
                        {
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: MultiSetAuthSettingsController: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                    CoperUtilites.WriteDebugLog("MultiSet: MultiSetAuthSettingsController: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
                }
                // Reached when the root element is missing, has neither accepted name, or the load
                // threw.
                return false;
            }
            else return false;
        }

        private void Clear()
        {
            settings = new SecurityValue();
            settings.AuthenticationType = SecurityValue.AuthenticationTypes.Local;
            settings.DomainNamesList = new List<string>();
            // Ten null placeholders give the domain list a fixed size before anything is loaded.
            for (int i = 0; i < 10; i++)
                settings.DomainNamesList.Add(null);
        }

        private void LoadAllInternal(UpdateProgressParams updateParams)
        {
            IProgressSender sender = updateParams.ProgresssSender;
            int errorsCount = 0;

            try
            {
                // Fetched before either source is read. If this throws, the outer catch counts an
                // error and no settings are copied.
                model = SNMPAuthSettingsController.GetSecurityModel(this.destinationModelName);

                if (sourceController != null)
                {
                    try
                    {
                        // On success the increments add up to 200: 40 + 40 + 80 + 40. If
                        // GetSettingsValue throws, the 80 is skipped and only 160 is reported.
                        sender.IncrementProgress(40);
                        sourceController.Reinitialize();
                        sender.IncrementProgress(40);

                        // Returning here skips setting dataLoaded, so a cancelled load is
                        // attempted again on the next LoadAll.
                        if (sender.IsCanceled) return;
                        try
                        {
                            settings = sourceController.GetSettingsValue();
                            // Forced to true on every copy taken from a source, as
                            // SetSettingsValue does too.
                            settings.IsICCardActivated = true;
                            sender.IncrementProgress(80);
                        }
                        catch (Exception ex)
                        {
                            CoperUtilites.AddExtendedMessage(sender,
                                sourceDeviceID,
                                LocalizeManager.GetLocalized("readingAuthSett"),
                                LocalizeManager.GetLocalized("Failed"),
                                ex.Message,
                                ProgressSenderIconList.error, false);
                            errorsCount++;
                        }
                        sender.IncrementProgress(40);
                    }
                    finally
                    {
                    }
                }

                // Each constructor sets at most one of sourceController and fileName, so at most
                // one of these two branches does any work.
                if (this.fileName != null)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: MultiSetAuthSettingsController: Checks exist");
                    if (!File.Exists(this.fileName))
                    {
                        CoperUtilites.WriteErrorLog("MultiSet: MultiSetAuthSettingsController: File " + this.fileName + " does not exist");
                        // Thrown into the outer catch, which turns it into a counted error and a
                        // SourceCommunicationException result.
                        throw new SourceCommunicationException();
                    }

                    string extension = Path.GetExtension(this.fileName).ToUpper();
                    switch (extension)
                    {
                        case ".XML":
                            LoadFromXML(this.fileName, sender); break;
                        // Any extension other than .xml counts as an error without an exception
                        // being thrown.
                        default: errorsCount++; break;
                    }
                }
            }
            catch (Exception ex)
            {
                errorsCount++;
                sender.Result = new SourceCommunicationException();
            }

            dataLoaded = true;

            if (errorsCount > 0)
            {
                if (updateParams.UpdateProgressSenderHeader)
                    sender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                sender.Result = new SourceCommunicationException();
            }
            else
            {
            }
        }

        /// <summary>
        /// Parses the file, validates it against the schema, and deserializes the root into the
        /// existing settings. A FileInvalidException raised during validation propagates unchanged.
        /// An XmlException becomes a FileInvalidException. Any other failure only sets the error
        /// flag, which also ends in a FileInvalidException.
        /// </summary>
        protected void LoadFromXML(string filename, IProgressSender sender)
        {
            bool error = false;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    doc.Load(fileStream);
                }

                // The schema is looked up in the XmlSchemas folder next to the executing assembly.
                string codeBase = System.Reflection.Assembly.GetExecutingAssembly().Location;
                FileInfo codeBaseInfo = new FileInfo(codeBase);
                string xmlSchemaFile = codeBaseInfo.Directory.FullName + SCHEMA_FILE_NAME;

                CoperUtilites.ValidateXml(fileName, xmlSchemaFile);
            }
            catch (FileInvalidException)
            {
                throw;
            }
            catch (XmlException ex)
            {
                log.Debug("MultiSetAuthSettingsController->LoadFromXML() (1) exception catch while loading XML file:", ex);
                error = true;
                throw new FileInvalidException();
            }
            catch (Exception ex1)
            {
                log.Debug("MultiSetAuthSettingsController->LoadFromXML() (2) exception catch while loading XML file:", ex1);
                error = true;
            }

            if (!error)
            {
                XmlElement rootElement = doc.DocumentElement;
                if (rootElement != null)
                {
                    if ((rootElement.Name != DOCUMENT_ELEMENT_NAME) && (rootElement.Name != DOCUMENT_ELEMENT_NAME_v5_2)) error = true;
                    else
                    {
                        settings.Deserialize(rootElement);
                        if (settings.AuthenticationType == null) log.Debug("MultiSetAuthSettingsController.LoadFromXML. AuthenticationType: null");
                        else log.Debug("MultiSetAuthSettingsController.LoadFromXML. AuthenticationType: " + settings.AuthenticationType.ToString());
                    }
                }
                else error = true;
            }

            if (error) throw new FileInvalidException();
        }

        /// <summary>
        /// Always writes the v5_2 root name, so files saved here are accepted by IsCorrectFileType.
        /// Serialization runs outside the try, so its exceptions propagate as they are. Only
        /// failures in writing the file or adding the checksum become the generic "Write errors"
        /// exception.
        /// </summary>
        protected void StoreToXML(string filename)
        {
            bool error = false;

            XmlDocument doc = new XmlDocument();

            XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", null, null);

            doc.AppendChild(xmlDeclaration);

            XmlElement element;
            element = doc.CreateElement(DOCUMENT_ELEMENT_NAME_v5_2);
            doc.AppendChild(element);
            if (settings.AuthenticationType == null) log.Debug("MultiSetAuthSettingsController.StoreToXML. AuthenticationType: null");
            else log.Debug("MultiSetAuthSettingsController.StoreToXML. AuthenticationType: " + settings.AuthenticationType.ToString());

            settings.Serialize(element);

            try
            {
                using (FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    doc.Save(fileStream);
                }
                // Called after the using block has closed the stream, so the checksum is added to
                // the complete file.
                CoperUtilites.AddChecksum(filename);
            }
            catch (Exception)
            {
                error = true;
            }

            if (error) throw new Exception("Write errors");
        }

        #region IAuthSettingsController Members

        /// <summary>
        /// Nothing to refresh: the settings live in memory or in a file.
        /// </summary>
        public void Reinitialize()
        {
        }

        public bool isDataChanged
        {
            get
            {
                return _isDataChanged;
            }
            set
            {
                _isDataChanged = value;
            }
        }

        /// <summary>
        /// Null until LoadAll has fetched the model for the destination.
        /// </summary>
        public SecurityModel GetModel()
        {
            return model;
        }

        public SecurityValue GetSettingsValue()
        {
            return (SecurityValue)settings.Clone();
        }

        /// <summary>
        /// Stores a clone of the argument with IsICCardActivated forced on. It always returns true.
        /// </summary>
        public bool SetSettingsValue(SecurityValue settingsValue)
        {
            settings = (SecurityValue)settingsValue.Clone();
            settings.IsICCardActivated = true;
            return true;
        }
        #endregion
    }
}
