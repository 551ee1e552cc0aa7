/*
 * Holds a list of CloudAccessObj entries in memory behind the ICloudAccessController interface, so
 * a copy task can treat a loaded source like a device controller. LoadAll fills the list once,
 * from a real device controller or from an XML file checked against a schema, or leaves it empty.
 * Copy tasks then read it through GetCloudAccessList, and SaveToFile writes it out as XML with a
 * checksum. The members that act on a live device, such as Clear, Submit and the lock calls, have
 * empty bodies here, so the list changes only through loading, add, update and remove.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CloudAccessController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    using System.Reflection;

    public class MultiSetCloudAccessController : ICloudAccessController
    {
        #region Constants
        /// <summary>
        /// Either root name is accepted when reading a file; StoreToXML always writes the v5_2
        /// name.
        /// </summary>
        private const string DOCUMENT_ELEMENT_NAME = "DeviceCloudAccess";
        private const string DOCUMENT_ELEMENT_NAME_v5_2 = "DeviceCloudAccess_v5_2";
        private const string GROUP_ELEMENT_NAME = "CloudAccess";
        /// <summary>
        /// Appended to the directory of the executing assembly to locate the schema used by
        /// LoadFromXML.
        /// </summary>
        private const string SCHEMA_FILE_NAME = @"\XmlSchemas\CloudAccessXMLSchema.xsd";
        #endregion

        #region Vars Constructors
        private bool _isDataChanged;
        /// <summary>
        /// Set by LoadAllInternal even when loading failed, so LoadAll does not retry a failed
        /// load.
        /// </summary>
        private bool dataLoaded = false;
        private string destinationModelName;
        private string fileName;
        private bool groupAuthorizationOnOff;
        private CloudAccessModel model;
        private ICloudAccessController sourceController;
        private string sourceDeviceID;

        /// <summary>
        /// May be replaced wholesale by the list the source device controller returns.
        /// </summary>
        private List<CloudAccessObj> cloudAccessList = new List<CloudAccessObj>();
        #endregion

        #region Other Vars
        private object syncObject = new object();
        #endregion

        #region Constructors
        /// <summary>
        /// Model-only constructor: with no device or file, loading leaves the list empty.
        /// </summary>
        public MultiSetCloudAccessController(string destinationModelName)
        {
            this.destinationModelName = destinationModelName;
        }

        public MultiSetCloudAccessController(ICloudAccessController controller, string destinationModelName, string deviceID)
            : this(destinationModelName)
        {
            sourceController = controller;
            sourceDeviceID = deviceID;
        }

        public MultiSetCloudAccessController(string fileName, string destinationModelName)
            : this(destinationModelName)
        {
            this.fileName = fileName;
        }
        #endregion

        #region Properties
        public bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }
        #endregion

        #region Methods
        public void Reinitialize()
        {
        }

        public List<CloudAccessObj> GetCloudAccessConnections()
        {
            return cloudAccessList;
        }

        public void Clear()
        {
        }

        /// <summary>
        /// Replaces the first entry whose CloudId matches; with no match, the list is left as it
        /// was.
        /// </summary>
        public void UpdateCloudAccessConnection(CloudAccessObj cloudAccessObj)
        {
            int iter = 0;
            CloudAccessObj cao = new CloudAccessObj();
            foreach (CloudAccessObj list in cloudAccessList)
            {
                if (list.CloudId == cloudAccessObj.CloudId)
                {
                    cloudAccessList[iter] = cloudAccessObj;
                    return;
                }

                iter++;
            }
        }

        public CloudAccessModel GetModel()
        {
            return model;
        }

        /// <summary>
        /// Each item is removed with List.Remove, which drops the first equal entry and ignores
        /// items that are not present.
        /// </summary>
        public void RemoveCloudAccessConnection(List<CloudAccessObj> cloudList)
        {
            foreach (CloudAccessObj cobj in cloudList)
            {
                cloudAccessList.Remove(cobj);
            }
        }
        /// <summary>
        /// Accepts a file only if its extension is .xml in any letter case and its root element is
        /// one of the two document names.
        /// </summary>
        public static bool IsCorrectFileType(string fileName)
        {
            bool result = false;

            if (Path.GetExtension(fileName).ToLower() == ".xml")
            {
                result = CoperUtilites.IsXmlFileHeaderMatchWithAnyRootName(
                    fileName,
                    new string[] { DOCUMENT_ELEMENT_NAME, DOCUMENT_ELEMENT_NAME_v5_2 });
            }

            return result;
        }

        public List<CloudAccessObj> GetCloudAccessList()
        {
            log.Debug("MultiSetCloudAccessController->GetCloudAccessList started");
            return cloudAccessList;
        }

        /// <summary>
        /// Gets count of objects stored in collection
        /// </summary>
        /// <returns></returns>
        public int GetGroupsCount()
        {
            return cloudAccessList.Count;
        }

        public bool IsFAXInstalled()
        {
            return true;
        }

        /// <summary>
        /// Double-checked locking: the unlocked test skips the lock once data is loaded, and the
        /// test inside the lock keeps two concurrent callers from loading twice.
        /// </summary>
        public void LoadAll(UpdateProgressParams updateParams)
        {
            if (!dataLoaded)
            {
                lock (syncObject)
                {
                    if (!dataLoaded)
                    {
                        Clear();
                        LoadAllInternal(updateParams);
                    }
                }
            }
        }

        public void LockSecurity()
        {
        }

        /// <summary>
        /// Exceptions from StoreToXML pass through to the caller; the file copy task turns them
        /// into a failed result.
        /// </summary>
        public void SaveToFile(String filename)
        {
            StoreToXML(filename);
        }

        public void SetGroupAuthorizationOnOff(bool value)
        {
            this.groupAuthorizationOnOff = value;
        }

        public void SetIgnoreLock(bool pIgnoreLock)
        {
        }

        /// <summary>
        /// Do submit
        /// </summary>
        public void Submit()
        {
        }

        /// <summary>
        /// do UnlockSecurity
        /// </summary>
        public void UnlockSecurity()
        {
        }

        /// <summary>
        /// do WakeUp 
        /// </summary>
        public void WakeUp()
        {
        }

        /// <summary>
        /// Entries are appended without any duplicate check; the copy task passes a one-entry list
        /// each time.
        /// </summary>
        public void AddCloudAccessConnection(List<CloudAccessObj> cloudAccessObjList)
        {
            foreach (CloudAccessObj cobj in cloudAccessObjList)
            {
                cloudAccessList.Add(cobj);
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Reads the file, validates it against the schema next to the executing assembly, then
        /// adds each direct child named CloudAccess as an entry. An XmlException becomes
        /// FileInvalidException at once. Other exceptions are logged and still let the root be
        /// read, but the method then ends by throwing FileInvalidException.
        /// </summary>
        protected void LoadFromXML(String filename, IProgressSender sender)
        {
            bool failed = false;
            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    xmlDocument.Load(fs);
                }

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string schemaFilePath = fileInfo.Directory.FullName + SCHEMA_FILE_NAME;
                CoperUtilites.ValidateXml(fileName, schemaFilePath);
            }
            catch (FileInvalidException invEx)
            {
                throw invEx;
            }
            catch (XmlException xEx)
            {
                log.Debug("MultiSetCloudAccessController->LoadFromXML() (1) exception catch while loading XML file:", xEx);
                failed = true;
                throw new FileInvalidException();
            }
            catch (Exception eEx)
            {
                log.Debug("MultiSetCloudAccessController->LoadFromXML() (2) exception catch while loading XML file:", eEx);
                failed = true;
            }

            XmlElement rootElement = xmlDocument.DocumentElement;

            if (rootElement != null)
            {
                // A root with any other name marks the file invalid and adds nothing.
                if (rootElement.Name != DOCUMENT_ELEMENT_NAME && rootElement.Name != DOCUMENT_ELEMENT_NAME_v5_2)
                {
                    failed = true;
                }
                else
                {
                    foreach (XmlNode nd in rootElement.ChildNodes)
                    {
                        // Child nodes with other names are skipped.
                        if (nd.Name == GROUP_ELEMENT_NAME)
                        {
                            CloudAccessObj cloudAccess = new CloudAccessObj();
                            cloudAccess.Deserialize(nd);
                            cloudAccessList.Add(cloudAccess);
                        }
                    }
                }
            }
            else
            {
                failed = true;
            }

            if (failed) throw new FileInvalidException();
        }

        /// <summary>
        /// Store data to xml fie
        /// </summary>
        /// <param name="filename"></param>
        protected void StoreToXML(String filename)
        {
            // The whole document is built in memory before the file is opened with
            // FileMode.Create, which replaces any existing file, and the checksum is added only
            // after a successful save. UnauthorizedAccessException is rethrown unchanged; any
            // other failure becomes a general Write errors exception.
            bool failed = false;
            XmlDocument xmlDocument = new XmlDocument();

            XmlDeclaration xmldecl;
            xmldecl = xmlDocument.CreateXmlDeclaration("1.0", null, null);
            xmlDocument.AppendChild(xmldecl);

            // Adding root element to xml document.
            XmlElement rootElement = xmlDocument.CreateElement(DOCUMENT_ELEMENT_NAME_v5_2);
            xmlDocument.AppendChild(rootElement);

            foreach (CloudAccessObj caObj in cloudAccessList)
            {
                XmlElement nodeElem = xmlDocument.CreateElement(GROUP_ELEMENT_NAME);
                caObj.Serialize(nodeElem);
                rootElement.AppendChild(nodeElem);
            }

            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    xmlDocument.Save(fs);
                }
                CoperUtilites.AddChecksum(filename);
            }
            catch (UnauthorizedAccessException unauthorizedAccException)
            {
                failed = true;
                throw unauthorizedAccException;
            }
            catch (Exception)
            {
                failed = true;
            }

            if (failed)
            {
                throw new Exception("Write errors");
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Fetches the model for the destination, then fills the list from the source device or
        /// from the source file; the constructors set at most one of these. Errors are not
        /// rethrown. They are counted in e and end up as a SourceCommunicationException result on
        /// the sender, with an Error header when the caller owns the header.
        /// </summary>
        private void LoadAllInternal(UpdateProgressParams updateParams)
        {
            IProgressSender sender = updateParams.ProgresssSender;
            int e = 0;

            try
            {
                model = CloudAccessController.GetCloudAccessModel(destinationModelName);

                if (sourceController != null)
                {
                    cloudAccessList.Clear();
                    try
                    {
                        // Two 40-unit steps are reported before the read, 80 units in all.
                        sender.IncrementProgress(40);

                        sender.IncrementProgress(40);
                        cloudAccessList = sourceController.GetCloudAccessConnections();
                    }
                    catch (Exception ex)
                    {
                        // A failed device read is reported as a message only; it does not count
                        // toward e, so the list stays empty and no error result is set.
                        CoperUtilites.AddExtendedMessage(sender, sourceDeviceID, LocalizeManager.GetLocalized("readingPAC"),
                            LocalizeManager.GetLocalized("Failed"), ex.Message, ProgressSenderIconList.error, false);
                    }
                }
                if (fileName != null)
                {
                    cloudAccessList.Clear();

                    log.Debug("MultiSet: MultiSetCloudAccessController: Checks exist");

                    // A missing file throws; the outer catch turns this into an error count and a
                    // failed result.
                    if (!File.Exists(fileName))
                    {
                        log.Debug("MultiSet: MultiSetCloudAccessController: File " + fileName + " does not exist");
                        throw new SourceCommunicationException();
                    }
                    else
                    {
                        // This extension test ignores letter case; a file with any other extension
                        // counts as an error and is not read.
                        if (Path.GetExtension(fileName).ToUpper() == ".XML")
                        {
                            LoadFromXML(fileName, sender);
                        }
                        else
                        {
                            e++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including FileInvalidException from LoadFromXML, lands here.
                e++;
                sender.Result = new SourceCommunicationException();
            }

            dataLoaded = true;

            if (e > 0)
            {
                if (updateParams.UpdateProgressSenderHeader)
                {
                    sender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                }
                sender.Result = new SourceCommunicationException();
            }
        }
        #endregion

        private static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
    }
}
