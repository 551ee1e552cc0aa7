/*
 * Keeps a list of mailbox entries and a total size for one destination model, and serves them
 * through the IVMBController interface. The entries come either from another controller (device
 * mode) or from an XML file (folder mode), depending on which constructor was used. LoadAll fills
 * the list once, guarded by a lock and the dataLoaded flag. Load failures are reported on the
 * progress sender rather than thrown. The interface methods then query and edit the list, and
 * SaveToFile writes it back as XML with a checksum.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Collections.Generic;
using System.Reflection;

using ICSharpCode.Core;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceVMBController;

using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;
using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceVMBController.ModelHandling;

using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    public class MultiSetVMBController : IVMBController
    {
        static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        private const string DOCUMENT_ELEMENT_NAME = "VMB";
        /// <summary>
        /// Root element name of the newer format. Both root names are accepted when reading, but
        /// StoreToXML always writes this one.
        /// </summary>
        private const string DOCUMENT_ELEMENT_NAME_v5_2 = DOCUMENT_ELEMENT_NAME + "_v5_2";
        private const string MAILBOX_ELEMENT_NAME = "mailbox";

        /// <summary>
        /// Root attribute that holds maximumVMBSize. An empty value stands for -1, meaning no size
        /// is set.
        /// </summary>
        private const string MAXIMUM_VMB_SIZE_ATTRIBUTE_NAME = "maximumVMBsize";

        /// <summary>
        /// Relative path to VMB schema XML file
        /// </summary>
        private const string SCHEMA_FILE_NAME = @"\XmlSchemas\VMBXMLSchema.xsd";

        /// <summary>
        /// Set at the end of LoadAllInternal even when errors occurred, so a failed load is not
        /// retried. Only a cancelled device read leaves it false.
        /// </summary>
        private bool dataLoaded = false;
        private object syncObject = new object();

        /// <summary>
        /// Only the device constructor sets sourceController and sourceDeviceID, and only the
        /// folder constructor sets fileName. LoadAllInternal checks each for null to pick the
        /// source.
        /// </summary>
        private string sourceDeviceID;
        private string fileName;
        private string destinationModelName;
        /// <summary>
        /// Looked up from destinationModelName in LoadAllInternal. It stays null until then, so
        /// GetModel returns null and GetMaxVMBCount and GetUnusedVMBCount throw before LoadAll has
        /// run.
        /// </summary>
        private VMBModel model;
        private IVMBController sourceController;

        private List<VMBValue> mailBoxes = new List<VMBValue>();
        /// <summary>
        /// Replaced by the source controller's value on a device load. A file load leaves this
        /// initial value in place.
        /// </summary>
        private long availableMaximumVMBSize = 10484711424;    // max size
        /// <summary>
        /// -1 means no size is set. StoreToXML writes any negative value as an empty attribute, and
        /// LoadFromXML reads an empty attribute back as -1.
        /// </summary>
        private long maximumVMBSize = -1;

        /// <summary>
        /// With only this constructor, LoadAll just looks up the model and leaves the list empty.
        /// </summary>
        public MultiSetVMBController(string destinationModelName)
        {
            this.destinationModelName = destinationModelName;
        }
        /// <summary>
        /// Init VMB from device (sourceController)
        /// </summary>
        public MultiSetVMBController(IVMBController controller, string destinationModelName, string deviceID)
            : this(destinationModelName)
        {
            sourceController = controller;
            sourceDeviceID = deviceID;
        }
        /// <summary>
        /// Used for folder mode.
        /// </summary>
        public MultiSetVMBController(string fileName, string destinationModelName)
            : this(destinationModelName)
        {
            this.fileName = fileName;
        }

        public void LoadAll(UpdateProgressParams updateParams)
        {
            // Double-checked flag: the outer test skips the lock once loading is done, and the
            // inner test stops a second thread that waited on the lock from loading again.
            if (!dataLoaded)
                lock (syncObject)
                    if (!dataLoaded)
                        LoadAllInternal(updateParams);
        }

        public void SaveToFile(string filename)
        {
            // Write failures surface as a plain Exception with the message "Write errors".
            StoreToXML(filename);
        }
        
        /// <summary>
        /// Check xml file. Load xml and obtain name of root element and compare with constants.
        /// </summary>
        public static bool IsCorrectFileType(string fileName)
        {
            // Every failure inside the try, such as a missing file or malformed XML, is logged and
            // turns into a false result.
            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: MultiSetVMBController: IsCorrectFileType: Started: " + fileName);

                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while loading.
                doc.XmlResolver = null;
                using (FileStream stream = new FileStream(fileName, FileMode.Open,
                    FileAccess.Read))
                {
                    doc.Load(stream);
                }
                XmlElement root = doc.DocumentElement;
                if (root != null)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: MultiSetVMBController: IsCorrectFileType: rootName: " + root.Name);
                    // Only the root element name is checked, not the content. A root of "VMB" or
                    // "VMB_v5_2" passes; any other name returns false.
                    if ( root.Name == DOCUMENT_ELEMENT_NAME
                         || root.Name == DOCUMENT_ELEMENT_NAME_v5_2
                        )
                        return true;
                }
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: MultiSetVMBController: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: MultiSetVMBController: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
            }
            return false;
        }

        private void LoadAllInternal(UpdateProgressParams updateParams)
        {
            IProgressSender sender = updateParams.ProgresssSender;

            // Each failure adds to this count instead of ending the method, except a missing file,
            // which goes straight to the outer catch. Any count above zero turns into a
            // SourceCommunicationException on sender.Result at the end.
            int errorCount = 0;
            try
            {
                // If the model lookup throws, the outer catch records the error and neither source
                // is read.
                model = VMBController.GetVMBModel(destinationModelName);

                #region Obtain data from device

                if (sourceController != null)
                {
                    mailBoxes.Clear();
                    try
                    {
                        // The device path reports five steps of 40 each, 200 in total, if every
                        // step is reached.
                        sender.IncrementProgress(40);

                        sourceController.Reinitialize();

                        maximumVMBSize = sourceController.GetTotalSize();
                        sender.IncrementProgress(40);
                        availableMaximumVMBSize = sourceController.GetAvailableMaximumVMBSize();
                        sender.IncrementProgress(40);
                        int count = sourceController.GetVMBCount();
                        sender.IncrementProgress(40);
                        for (int i = 0; i < count; i++)
                        {
                            // Returning here skips setting dataLoaded and skips the error result,
                            // so a later LoadAll call starts the load again.
                            if (sender.IsCanceled) return;
                            try
                            {
                                VMBValue item = sourceController.GetVMBByIndex(i);
                                // Every entry copied from the source has its passwords zeroed and
                                // its lock disabled.
                                item.NewPassword = 0;
                                item.OldPassword = 0;
                                item.PasswordLock = VMBValue.PasswordLockType.Disabled;
                                mailBoxes.Add(item);
                            }
                            catch (Exception ex)
                            {
                                CoperUtilites.AddExtendedMessage(
                                    sender, sourceDeviceID,
                                    LocalizeManager.GetLocalized("readingVMB"),
                                    LocalizeManager.GetLocalized("Failed"), ex.Message);
                                errorCount += 1;
                                // Reading stops at the first failed entry. Entries read before it
                                // stay in the list.
                                break;
                            }
                        }
                        sender.IncrementProgress(40);
                    }
                    catch (Exception ex)
                    {
                        log.Debug("MultiSetVMBController.LoadAllInternal Exception catch: ", ex);
                        // A VMBControllerException message is shown as is; any other exception is
                        // reported with the localized "UnknownError" text.
                        string message = ex is VMBControllerException
                                             ? ex.Message
                                             : LocalizeManager.GetLocalized("UnknownError");
                        CoperUtilites.AddExtendedMessage(
                            sender, sourceDeviceID,
                            LocalizeManager.GetLocalized("readingVMB"),
                            LocalizeManager.GetLocalized("Failed"), message);
                        errorCount += 1;
                    }
                    finally
                    {
                    }
                }

                #endregion

                if (fileName != null)
                {
                    #region Load addition information about VMB from file

                    CoperUtilites.WriteDebugLog("MultiSet: MultiSetVMBController: Checks exist");
                    // The exception thrown here is caught by the outer catch, which counts it and
                    // sets the result.
                    if (!File.Exists(fileName))
                    {
                        CoperUtilites.WriteErrorLog("MultiSet: MultiSetVMBController: File " + fileName + " does not exist");
                        throw new SourceCommunicationException();
                    }
                    mailBoxes.Clear();
                    // The extension is compared in upper case, so "a.xml" and "b.XML" both load.
                    // Any other extension counts as an error and leaves the list empty.
                    string extension = Path.GetExtension(fileName).ToUpper();
                    switch (extension)
                    {
                        case ".XML":
                            // LoadFromXML ends in an exception on invalid input. The outer catch
                            // counts it.
                            LoadFromXML(fileName, sender);
                            break;
                        default:
                            errorCount += 1;
                            break;
                    }

                    #endregion
                }
            }
            catch (Exception)
            {
                errorCount += 1;
                sender.Result = new SourceCommunicationException();
            }
            dataLoaded = true;
            if (errorCount > 0)
            {
                if (updateParams.UpdateProgressSenderHeader)
                    sender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                // The same exception type is reported whatever the cause. The header text changes
                // only when the caller asks for it.
                sender.Result = new SourceCommunicationException();
            }
        }

        /// <summary>
        /// Works in two phases: loading and validating, then parsing. An XmlException while loading
        /// throws at once. Other load failures only set error, so parsing still runs on whatever
        /// the document holds, and the method throws at the end. Entries are appended without
        /// clearing the list, so entries added before a later failure stay in it.
        /// </summary>
        protected void LoadFromXML(string filename, IProgressSender sender)
        {
            bool error = false;

            #region Load XML

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                using (FileStream stream = new FileStream(filename, FileMode.Open,
                           FileAccess.Read))
                {
                    doc.Load(stream);
                }
                // Validate XML
                // Load path to executing assembly
                string path = Assembly.GetExecutingAssembly().Location;
                // Get directory path from executing assembly file path
                FileInfo file = new FileInfo(path);
                // Prefer use absolute path to correct XmlSchemas path
                string schemaPath = file.Directory.FullName + SCHEMA_FILE_NAME;

                CoperUtilites.ValidateXml(fileName, schemaPath);

            }
            catch (FileInvalidException fex)
            {
                throw fex;
            }
            catch (XmlException xmlex)
            {
                log.Debug("MultiSetVMBController->LoadFromXML() (1) exception catch while loading XML file:", xmlex);
                error = true;
                throw new FileInvalidException();
            }
            catch (Exception ex)
            {
                log.Debug("MultiSetVMBController->LoadFromXML() (2) exception catch while loading XML file:", ex);
                error = true;
            }

            #endregion

            try
            {
                XmlElement root = doc.DocumentElement;
                if (root != null)
                {
                    if (root.Name != DOCUMENT_ELEMENT_NAME && root.Name != DOCUMENT_ELEMENT_NAME_v5_2)
                        error = true;
                    else
                    {
                        // Only the first attribute with the matching name is used. "1024" gives
                        // 1024, an empty value gives -1, and a non-numeric value makes Int64.Parse
                        // throw, which becomes a FileInvalidException.
                        foreach (XmlAttribute attribute in root.Attributes)
                            if (attribute.Name == MAXIMUM_VMB_SIZE_ATTRIBUTE_NAME)
                            {
                                if (string.IsNullOrEmpty(attribute.Value))
                                    maximumVMBSize = -1;
                                else
                                    maximumVMBSize = Int64.Parse(attribute.Value);
                                break;
                            }

                        // Only direct children named "mailbox" become entries; other child nodes
                        // are ignored.
                        foreach (XmlNode node in root.ChildNodes)
                            if (node.Name == MAILBOX_ELEMENT_NAME)
                            {
                                VMBValue value = new VMBValue();
                                value.Deserialize(node);
                                mailBoxes.Add(value);
                            }
                    }
                }
                else error = true;
            }
            catch (Exception ex)
            {
                log.Debug("MultiSetVMBController.LoadFromXML() (3) exception:", ex);
                error = true;
            }
            if (error)
                throw new FileInvalidException();
        }

        /// <summary>
        /// The document is built fully in memory first. Only the file write and the checksum are
        /// inside the try, so an exception from Serialize propagates unchanged.
        /// </summary>
        protected void StoreToXML(string filename)
        {
            bool error = false;
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
            doc.AppendChild(xmldecl);
            // create id document
            XmlElement root;
            XmlElement item;
            root = doc.CreateElement(DOCUMENT_ELEMENT_NAME_v5_2);
            doc.AppendChild(root);

            XmlAttribute attr = doc.CreateAttribute(MAXIMUM_VMB_SIZE_ATTRIBUTE_NAME);
            // For example, -1 is written as "" and 5000 as "5000", and both read back to the same
            // values in LoadFromXML.
            if (maximumVMBSize >= 0)
                attr.Value = maximumVMBSize.ToString();
            else
                attr.Value = "";
            root.Attributes.Append(attr);
            foreach (VMBValue value in mailBoxes)
            {
                item = doc.CreateElement(MAILBOX_ELEMENT_NAME);
                value.Serialize(item);
                root.AppendChild(item);
            }
            try
            {
                // FileMode.Create overwrites an existing file.
                using (FileStream stream = new FileStream(filename, FileMode.Create,
                                                          FileAccess.Write))
                {
                    doc.Save(stream);
                }
                // Runs after the using block has closed the stream, so the checksum is added to
                // the fully written file.
                CoperUtilites.AddChecksum(filename);
            }
            catch (Exception)
            {
                error = true;
            }

            if (error)
                throw new Exception("Write errors");
        }

        #region IVBMController

        /// <summary>
        /// Rejects an ID that is already present. The list stores the object returned by Clone, not
        /// the argument. Its lock state comes from NewPassword: nonzero enables the lock, zero
        /// disables it.
        /// </summary>
        public void AddVMB(VMBValue value)
        {
            foreach (VMBValue item in mailBoxes)
                if (item.ID == value.ID)
                    throw new VMBControllerException(
                        string.Format(ResourceService.GetString("vmbc_mailboxid_aleady_exists"), value.ID));
            VMBValue clonedValue = (VMBValue) value.Clone();
            if (clonedValue.NewPassword != 0)
                clonedValue.PasswordLock = VMBValue.PasswordLockType.Enabled;
            else
                clonedValue.PasswordLock = VMBValue.PasswordLockType.Disabled;

            mailBoxes.Add(clonedValue);
        }

        public void ChangeVMBMasterPassword(int oldPassword, int newPasword)
        {
        }

        public void DeleteAll()
        {
        }

        public void EditVMB(VMBValue value)
        {
            // The first entry with a matching ID is replaced at the same index, so list order is
            // kept. Lock state is derived as in AddVMB.
            foreach (VMBValue item in mailBoxes)
                if (item.ID == value.ID)
                {
                    VMBValue clonedValue = (VMBValue) value.Clone();
                    if (clonedValue.NewPassword != 0)
                        clonedValue.PasswordLock = VMBValue.PasswordLockType.Enabled;
                    else
                        clonedValue.PasswordLock = VMBValue.PasswordLockType.Disabled;
                    mailBoxes[mailBoxes.IndexOf(item)] = clonedValue;
                    return;
                }
            throw new VMBControllerException(
                string.Format(ResourceService.GetString("vmbc_mailboxid_not_exists"), value.ID));
        }

        public long GetAvailableMaximumVMBSize()
        {
            // Holds the value from the last device load, or the initial value if no device load
            // ran.
            return availableMaximumVMBSize;
        }

        public int GetMaxVMBCount()
        {
            return model.MaxEmails;
        }

        public VMBModel GetModel()
        {
            return model;
        }

        public long GetTotalSize()
        {
            return maximumVMBSize;
        }

        public int GetUnusedVMBCount()
        {
            // For example, with MaxEmails 100 and 30 entries this gives 70. Nothing limits the
            // list to MaxEmails, so a larger file can make the result negative.
            return GetMaxVMBCount() - GetVMBCount();
        }

        public long GetUsedSize()
        {
            return 0;
        }

        public VMBValue GetVMBByIndex(int index)
        {
            // An index outside 0 to count-1 throws ArgumentOutOfRangeException.
            return mailBoxes[index];
        }

        public int GetVMBCount()
        {
            return mailBoxes.Count;
        }

        public void Reinitialize()
        {
        }

        public void RemoveVMB(VMBValue value)
        {
            foreach (VMBValue item in mailBoxes)
                if (item.ID == value.ID)
                {
                    // The return right after Remove matters: changing the list while foreach runs
                    // would make the next step of the enumerator throw InvalidOperationException.
                    mailBoxes.Remove(item);
                    return;
                }
            throw new VMBControllerException(
                string.Format(ResourceService.GetString("vmbc_mailboxid_not_exists"), value.ID));
        }

        public void SetMaximumVMBSize(long size)
        {
            maximumVMBSize = size;
        }

        public void Submit()
        {
        }

        #endregion

        public void Clear()
        {
            // Only the entries are cleared. The model, the sizes and dataLoaded are kept, so
            // LoadAll will not refill the list afterwards.
            mailBoxes.Clear();
        }

        // Only for VMB
        public int GetAlternativeUnusedID(int ID)
        {
            // Returns ID itself when no entry uses it; an empty list always returns ID. Otherwise
            // it returns the lowest gap in the sorted IDs, counting from 1.
            List<int> list = new List<int>();
            foreach (VMBValue mb in mailBoxes)
            {
                list.Add(mb.ID);
            }
            if (!list.Contains(ID))
            {
                return ID;
            }
            list.Sort();
            // Starting at 0 makes 1 the first candidate. For IDs 1, 2, 5 and request 2: 1 and 2
            // are not gaps, then 2+1 < 5 returns 3. For IDs 1, 2, 3 no gap is found and 4 is
            // returned.
            int prev = 0;
            foreach (int key in list)
            {
                if (prev + 1 < key)
                {
                    return prev + 1;
                }
                prev = key;
            }
            return prev + 1;

        }
    }
}
