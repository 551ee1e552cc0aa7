/*
 * Reads and writes FAX device settings as an XML file whose root element is DeviceFAXSettings_v5_2
 * and whose child elements each hold one setting in a value attribute. Reading runs through
 * SetSourceFile and CheckSourceFile, which checks that the file exists, has an .xml extension,
 * parses and has the expected root. ReadFromXml then streams the file into a new FAXSettingsValue
 * kept in faxDevice. ViewAndEdit opens the settings dialog, seeded with faxDevice when a source
 * file was read, and records "new" or "open" in operation. Writing goes Copy, StartCopy,
 * WriteToXml: CreateBaseElement takes values from the dialog's data row when operation is set and
 * a row exists, otherwise from faxDevice, then the file is saved to targetFilePath and given a
 * checksum.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using System.Windows.Forms;
using System.Data;


using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;

using Fenvevo.Device.Controllers.DeviceFAXController.ValueObjects;
using Fenvevo.Device.Applications.DeviceFAXSettings;
using Fenvevo.Device.Applications.DeviceFAXSettings.Gui;


namespace Fenvevo.Device.Applications.MultiSet.Copiers.FAXSettingsCopiers
{
    /// <summary>
    /// This class copies information from one file to another.
    /// The implementation of IAddableSettingsCopier interface.
    /// </summary>
    public class FAXSettingsCopier : CommonBaseCopier, IAddableSettingsCopier
    {
        #region Private fields

        const string name = "DeviceFAXSettings";
        const string sourceFileFilter = "MsXmlFileFilter";
        /// <summary>
        /// Root element name. IsCorrectFileType and CheckSourceFile accept a file only when its
        /// document element has exactly this name, compared case-sensitively. ReadFromXml ignores
        /// every node until it meets this local name, and CreateBaseElement uses it as the name of
        /// the element it builds.
        /// </summary>
        const string XML_FAX_SETTINGS_DEVICE_VALUE = "DeviceFAXSettings_v5_2";
        /// <summary>
        /// Name of the single attribute that holds each setting's text. AddElement writes one
        /// element per setting carrying this attribute, and every case in ReadFromXml reads it back
        /// with GetAttribute, so the writer and the reader must use the same name.
        /// </summary>
        const string XML_VALUE = "value";

        const string XML_MAX_PORT = "MaxPort";

        // Port settings
        const string XML_FAXNAME_FURIGANA_PORT1 = "FAXNameKanaPort1";
        const string XML_FAXNAME_FURIGANA_PORT2 = "FAXNameKanaPort2";
        const string XML_FAXNAME_PORT1 = "FAXNamePort1";
        const string XML_FAXNAME_PORT2 = "FAXNamePort2";
        const string XML_FAXNUMBER_PORT1 = "FAXNumberPort1";
        const string XML_FAXNUMBER_PORT2 = "FAXNumberPort2";

        // DialinIdentifierMode
        const string XML_DIALIN_ALLOW = "AllowDialIn";
        const string XML_DIALIN_MODE = "DialinMode";
        const string XML_DIALIN_PHONE = "DialinPhoneNumber";
        const string XML_DIALIN_FAX = "DialinFAXNumber";

        // DialingMode
        const string XML_DIALINGMODE_ALLOW = "AllowLineSetting";
        /// <summary>
        /// Both line settings are written from their stored string forms rather than from the enum
        /// values, and the cases in ReadFromXml read them back into both forms.
        /// </summary>
        const string XML_DIALINGMODE_PORT1 = "LineSettingPort1";
        const string XML_DIALINGMODE_PORT2 = "LineSettingPort2";

        // ReceptionSettings
        const string XML_RX_SETTINGS = "ReceptionSetting";

        // RingSettings
        const string XML_RING_AUTO = "RingsAutoNormal";
        /// <summary>
        /// Like RingsAutoNormal and the retry count, these ring counts are turned back into
        /// integers with Int32.Parse when the file is read.
        /// </summary>
        const string XML_RING_TAD = "RingsAutoTAD";
        const string XML_RING_FAXTEL = "RingsAutoFAXTEL";
        const string XML_RETRY_TIMES = "RingsRetryTimes";

        /// <summary>
        /// The three Allow flags are written with bool.ToString, giving "True" or "False", and read
        /// back as value.Contains("True"). So "False" reads as false, and so does a lower-case
        /// "true", because the test is case-sensitive.
        /// </summary>
        const string XML_RING_NORMAL_ALLOW = "AllowRingsAutoNormal";
        const string XML_RING_FAXTEL_ALLOW = "AllowRingsAutoFAXTEL";
        const string XML_RING_TAD_ALLOW = "AllowRingsAutoTAD";

        // Misc settings
        const string XML_IS_JAPAN_MODEL = "IsJapanModel";
        /// <summary>
        /// Not copied from the source settings. CreateBaseElement computes it and appends it after
        /// all other settings, and ReadFromXml stores it in IsJapanese.
        /// </summary>
        const string XML_COUNTRY_CODE = "CountryCode";
        const string XML_RECEPTION_PATTERN = "ReceptionPattern";
        const string XML_DRD_PATTERN = "AutoDRDPattern";
        /// <summary>
        /// On read the selected pattern maps as follows: "1" gives PatternType_A, "2" gives
        /// PatternType_B, "3" gives PatternType_C, and any other non-empty text gives
        /// PatternType_All.
        /// </summary>
        const string XML_SELECTED_DRD_PATTERN = "AutoDRDSelectedPattern";

        const string XML_MODEL_NAME = "ModelName";

        const string SCHEMA_FILE_NAME = @"\XmlSchemas\FAXSettingsXMLSchema.xsd";

        private const string COUNTRY_CODE_UNKNOWN = "unknown";
        private const string COUNTRY_CODE_NORTH_AMERICA = "181";
        private const string COUNTRY_CODE_EUROPE = "253";
        private const string COUNTRY_CODE_SOUTH_AMERICA = "159";
        private const string COUNTRY_CODE_SAUDI_ARABIA = "152";
        private const string COUNTRY_CODE_ISRAEL = "088";
        private const string COUNTRY_CODE_AUSTRALIA = "009";
        private const string COUNTRY_CODE_NEW_ZEALAND = "126";
        private const string COUNTRY_CODE_SINGAPORE = "156";
        private const string COUNTRY_CODE_TAIWAN = "254";
        private const string COUNTRY_CODE_KOREA = "097";
        private const string COUNTRY_CODE_CHINA = "038";
        /// <summary>
        /// The only country code this class compares against. CreateBaseElement sets IsJapanModel
        /// when the data row's country_code equals it.
        /// </summary>
        private const string COUNTRY_CODE_JAPAN = "000";
        private const string COUNTRY_CODE_ARGENTINA = "007";
        #endregion

        #region Private variables
        /// <summary>
        /// Empty until ViewAndEdit runs with a source controller, after which it holds "new" or
        /// "open". Any non-empty value makes CreateBaseElement look up the dialog's data row first,
        /// and nothing in this class sets it back to empty.
        /// </summary>
        private string operation = string.Empty;
        private string targetModelName = "";
        private bool isCheckSource;
        private bool isCheckTarget;
        /// <summary>
        /// Created empty in the constructor and never reassigned in this class, so it is not null
        /// here.
        /// </summary>
        private List<string> targetDeviceIDs;       //Список устройств
        private string targetFilePath;              //Путь к файлу назначения
        private string sourceDeviceID;              //ИДешник устройство источника

        /// <summary>
        /// Set by SetSourceFile before any validation, so it can name a file that failed to load.
        /// ViewAndEdit therefore also requires faxDevice before it chooses "open".
        /// </summary>
        private string sourceFilePath;              //Путь к файлу-источнику
        //Объект Settings который прочитан из файла
        private FAXSettingsValue faxDevice;
        //Cервис ответственный за все операции с настроеками принтра
        private FAXSettingsService faxSettingsService;
        /// <summary>
        /// Set to null by SetSourceFile on every call, both on the normal path and on the exception
        /// path.
        /// </summary>
        private Fenvevo.Device.Controllers.DeviceFAXController.IDeviceFAXController sourceDeviceFAXController;
        /// <summary>
        /// Shared by both directions. CheckSourceFile loads the source file into it only to check
        /// the root name, and CreateDocument replaces it with a fresh document to build the output,
        /// so a write discards the loaded source document.
        /// </summary>
        private XmlDocument document;
        #endregion

        #region Constructors
        /// <summary>
        /// Both check flags start true and the device list starts empty. GetMultiSetService is
        /// called here so that faxSettingsService and commonServiceBase are set before
        /// IsServiceInitialized, ViewAndEdit or DeletePreviousSettings dereference them.
        /// SetMultiSetService may later replace that service.
        /// </summary>
        public FAXSettingsCopier()
        {
            isCheckSource = true;
            isCheckTarget = true;
            this.targetDeviceIDs = new List<string>();

            GetMultiSetService();
        }
        #endregion

        #region CopierWindowView _implementation_
        /// <summary>
        /// This function sets a destination file name.
        /// </summary>
        public override void SetDestinationFile(string fileName)
        {
            // An empty or null path makes StartCopy skip writing entirely, although it still logs
            // that the copy ended.
            targetFilePath = fileName;
            isCheckTarget = true;
        }

        public override bool IsServiceInitialized
        {
            get
            {
                // True once the current service has a source controller. The controller is not
                // created here; ViewAndEdit calls InitSourceController before it checks the same
                // property.
                return faxSettingsService.SourceController != null;
            }
        }

        public override void ViewAndEdit()
        {
            // InitSourceController must come first because the dialog needs
            // SourceController.Model. If the controller is still null afterwards, only a message
            // box is shown and operation keeps its previous value.
            InitSourceController();
            if (faxSettingsService.SourceController != null)
            {
                // operation starts as "new" and becomes "open" only when a source path is set and
                // ReadFromXml produced a settings object. The "open" constructor receives that
                // object, so the dialog starts from the file's values.
                operation = "new";
                DeviceFAXSettingsPropertyController propertyController;
                if (!string.IsNullOrEmpty(sourceFilePath) && faxDevice != null)
                {
                    operation = "open";
                    propertyController = new DeviceFAXSettingsPropertyController(faxSettingsService.SourceController.Model, faxDevice, true, true);
                }
                else
                    propertyController = new DeviceFAXSettingsPropertyController(faxSettingsService.SourceController.Model, true, true);

                // Modal: the call blocks until the dialog closes, and its result is not checked,
                // so operation stays set even after a cancel. CreateBaseElement later asks
                // DeviceFAXSettingsPropertyController for the data row stored under this same
                // CurrentControllerId string.
                DeviceFAXSettingsDlg dlg = new DeviceFAXSettingsDlg(propertyController, CurrentControllerId.ToString(), operation);
                dlg.ShowDialog();
            }
            else
            {
                // The method returns normally after the message, and operation and the dialog are
                // left untouched.
                MessageBox.Show("Source controller is not initialized");
            }
        }

        protected override IMultiSetService GetMultiSetService()
        {
            // Creates a fresh FAXSettingsService and stores it in both fields, the typed one used
            // in this class and the base-class one, so both refer to the same object.
            faxSettingsService = new FAXSettingsService();
            commonServiceBase = faxSettingsService;
            return faxSettingsService;
        }

        /// <summary>
        /// This function sets service
        /// </summary>
        public override void SetMultiSetService(IMultiSetService service)
        {
            // The cast throws InvalidCastException for any service that is not a
            // FAXSettingsService. It does so before either field is assigned, so a rejected
            // service leaves the current one in place.
            faxSettingsService = (FAXSettingsService)service;
            commonServiceBase = (CommonServiceBase)service;

            base.SetMultiSetService(service);
        }
        #endregion

        /// <summary>
        /// Forwards to the flag on whichever service is current. After SetMultiSetService it reads
        /// and writes the new service's value, and the copier itself stores nothing.
        /// </summary>
        public bool DeletePreviousSettings { get { return ((CommonServiceBase)faxSettingsService).DeletePreviousSettings; } set { ((CommonServiceBase)faxSettingsService).DeletePreviousSettings = value; } }


        /// <summary>
        /// This function copies information accumulated in service.
        /// </summary>
        public override void Copy()
        {
            // From the caller's view the copy is synchronous, because StartCopy waits for the
            // write thread to finish. Copy neither throws nor reports a failed write; the outcome
            // shows only in the logs.
            StartCopy();
        }

        #region Write part

        /// <summary>
        /// This function starts copy
        /// </summary>
        private void StartCopy()
        {
            try
            {
                // Stays null when there is no target path. In that case nothing is written and
                // only the final "Copy ends" log line runs.
                Thread thread = null;
                if (!string.IsNullOrEmpty(targetFilePath))
                {
                    CoperUtilites.WriteDebugLog("MultiSet: FAXSettingsCopier: Start write to file " + targetFilePath);
                    thread = new Thread(WriteToXml);
                    thread.Start();
                }
                if (thread != null)
                {
                    // Join blocks until WriteToXml returns. WriteToXml has to catch its own
                    // exceptions, because an exception thrown on the worker thread would not reach
                    // the catch block below and would end the process instead.
                    thread.Join();
                    CoperUtilites.WriteDebugLog("MultiSet: FAXSettingsCopier: Write to file ends");
                }
                CoperUtilites.WriteDebugLog("MultiSet: FAXSettingsCopier: Copy ends");
            }
            catch (Exception ex)
            {
                // Only failures in creating, starting or joining the thread land here, since the
                // write itself runs on the other thread.
                CoperUtilites.WriteLog("MultiSet: FAXSettingsCopier: StartCopy Exception catch ", ex);
            }
        }

        /// <summary>
        /// This function writes data to target xml-file
        /// </summary>
        private void WriteToXml()
        {
            // The document must be fully built before Save, and the checksum step runs on the
            // saved file only after Save returned. A failure at any step skips the remaining ones,
            // so an error while building the document never reaches Save.
            try     //to Save XmlDocument
            {
                //Откроем файл xml 
                CreateDocument();
                //Сохраняем в целевой файл
                document.Save(targetFilePath);
                CoperUtilites.AddChecksum(targetFilePath);
            }
            catch (XmlException ex)
            {
                // All three handlers log the same localized message, the exception text and the
                // stack trace, and none rethrows. XmlException and IOException are listed
                // separately but are handled exactly like any other exception.
                CoperUtilites.WriteErrorLog("MultiSet: FAXSettingsCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteErrorLog("MultiSet: FAXSettingsCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: FAXSettingsCopier: " + ex.StackTrace);
            }
            catch (IOException ex)
            {
                CoperUtilites.WriteErrorLog("MultiSet: FAXSettingsCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteErrorLog("MultiSet: FAXSettingsCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: FAXSettingsCopier: " + ex.StackTrace);
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteErrorLog("MultiSet: FAXSettingsCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteErrorLog("MultiSet: FAXSettingsCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: FAXSettingsCopier: " + ex.StackTrace);
            }
        }

        private void CreateDocument()
        {
            // Replaces the shared document field on every call, so repeated copies start from an
            // empty document rather than appending to the previous output.
            document = new XmlDocument();

            // Only the version is given. Encoding and standalone are null, so the declaration node
            // carries neither attribute.
            XmlDeclaration xmlDeclaration = document.CreateXmlDeclaration("1.0", null, null);
            document.AppendChild(xmlDeclaration);

            XmlElement element = CreateBaseElement();
            document.AppendChild(element);
        }


        private XmlElement CreateBaseElement()
        {
            // Builds the root element and all its children. The data source is chosen in two
            // steps. A non-empty operation means the dialog was opened, so the row for
            // CurrentControllerId is requested. That row is used only when one comes back;
            // otherwise the settings read from the source file in faxDevice are used.
            XmlElement element = document.CreateElement(XML_FAX_SETTINGS_DEVICE_VALUE);

            bool isJapanModel = false;
            DataRow drFAXSetting = null;

            if (!string.IsNullOrEmpty(operation))
            {
                drFAXSetting = DeviceFAXSettingsPropertyController.GetDataSetRowData(CurrentControllerId.ToString());
            }

            // With a row, IsJapanModel is object.Equals of the country_code value and
            // COUNTRY_CODE_JAPAN. It is true only for a string equal to that constant; a DBNull or
            // non-string value gives false. Without a row, it is true when the service's
            // TargetModelName contains the substring "(J)", for example a name ending in "(J)".
            if (drFAXSetting != null)
                isJapanModel = drFAXSetting["country_code"].Equals(COUNTRY_CODE_JAPAN);
            else
                isJapanModel = faxSettingsService.TargetModelName.Contains("(J)");

            // Both branches write the same 26 elements in the same order, with ReceptionPattern
            // before ReceptionSetting, and ReadFromXml depends on that order. DataRow's string
            // indexer throws for a missing column, and WriteToXml logs it. A DBNull cell becomes
            // an empty string, which the reader skips, so that setting keeps the default of a new
            // FAXSettingsValue.
            if (drFAXSetting != null)
            {
                AddElement(XML_FAXNAME_FURIGANA_PORT1, drFAXSetting["fax_name_kana_port1"].ToString(), element);
                AddElement(XML_FAXNAME_FURIGANA_PORT2, drFAXSetting["fax_name_kana_port2"].ToString(), element);
                AddElement(XML_FAXNAME_PORT1, drFAXSetting["fax_name_port1"].ToString(), element);
                AddElement(XML_FAXNAME_PORT2, drFAXSetting["fax_name_port2"].ToString(), element);
                AddElement(XML_FAXNUMBER_PORT1, drFAXSetting["fax_number_port1"].ToString(), element);
                AddElement(XML_FAXNUMBER_PORT2, drFAXSetting["fax_number_port2"].ToString(), element);
                AddElement(XML_DIALIN_ALLOW, drFAXSetting["allow_dial_in"].ToString(), element);
                AddElement(XML_DIALIN_MODE, drFAXSetting["dialin"].ToString(), element);
                AddElement(XML_DIALIN_PHONE, drFAXSetting["dialin_phone_number"].ToString(), element);
                AddElement(XML_DIALIN_FAX, drFAXSetting["dialin_fax_number"].ToString(), element);
                AddElement(XML_DIALINGMODE_ALLOW, drFAXSetting["has_line_setting_support"].ToString(), element);
                AddElement(XML_DIALINGMODE_PORT1, drFAXSetting["line_setting_port1"].ToString(), element);
                AddElement(XML_DIALINGMODE_PORT2, drFAXSetting["line_setting_port2"].ToString(), element);
                AddElement(XML_RECEPTION_PATTERN, drFAXSetting["reception_pattern"].ToString(), element);
                // The row's reception_setting is copied as it is. Unlike the faxDevice branch,
                // nothing here chooses between two reception strings.
                AddElement(XML_RX_SETTINGS, drFAXSetting["reception_setting"].ToString(), element);
                AddElement(XML_RING_AUTO, drFAXSetting["rings_auto_normal"].ToString(), element);
                AddElement(XML_RING_TAD, drFAXSetting["rings_auto_tad"].ToString(), element);
                AddElement(XML_RING_FAXTEL, drFAXSetting["rings_auto_fax_tel"].ToString(), element);
                AddElement(XML_RETRY_TIMES, drFAXSetting["retry_times"].ToString(), element);
                AddElement(XML_RING_NORMAL_ALLOW, drFAXSetting["allow_bell_ring_normal"].ToString(), element);
                AddElement(XML_RING_FAXTEL_ALLOW, drFAXSetting["allow_bell_ring_fax_tel"].ToString(), element);
                AddElement(XML_RING_TAD_ALLOW, drFAXSetting["allow_bell_ring_tad"].ToString(), element);
                AddElement(XML_COUNTRY_CODE, drFAXSetting["country_code"].ToString(), element);
                AddElement(XML_DRD_PATTERN, drFAXSetting["auto_drd_pattern"].ToString(), element);
                AddElement(XML_SELECTED_DRD_PATTERN, drFAXSetting["auto_drd_selected_pattern"].ToString(), element);
                AddElement(XML_MAX_PORT, drFAXSetting["max_port"].ToString(), element);
            }
            else
            {
                // This branch needs a faxDevice produced by a successful ReadFromXml. If it is
                // null, the first property access throws, WriteToXml logs the exception, and Save
                // is never reached, so the target file is not written.
                AddElement(XML_FAXNAME_FURIGANA_PORT1, faxDevice.FAXNameKanaPort1.ToString(), element);
                AddElement(XML_FAXNAME_FURIGANA_PORT2, faxDevice.FAXNameKanaPort2.ToString(), element);
                AddElement(XML_FAXNAME_PORT1, faxDevice.FAXNamePort1.ToString(), element);
                AddElement(XML_FAXNAME_PORT2, faxDevice.FAXNamePort2.ToString(), element);
                AddElement(XML_FAXNUMBER_PORT1, faxDevice.FAXNumberPort1.ToString(), element);
                AddElement(XML_FAXNUMBER_PORT2, faxDevice.FAXNumberPort2.ToString(), element);
                AddElement(XML_DIALIN_ALLOW, faxDevice.AllowDialIn.ToString(), element);
                AddElement(XML_DIALIN_MODE, faxDevice.DialinMode.ToString(), element);
                AddElement(XML_DIALIN_PHONE, faxDevice.DialinPhoneNumber.ToString(), element);
                AddElement(XML_DIALIN_FAX, faxDevice.DialinFAXNumber.ToString(), element);
                AddElement(XML_DIALINGMODE_ALLOW, faxDevice.AllowLineSettings.ToString(), element);
                // Written from the stored string form rather than the enum. For example "2" is
                // written as "2", and ReadFromXml casts it back to (LineSetting)2 after
                // Int32.Parse.
                AddElement(XML_DIALINGMODE_PORT1, faxDevice.LineSettingPort1String, element);
                AddElement(XML_DIALINGMODE_PORT2, faxDevice.LineSettingPort2String, element);
                AddElement(XML_RECEPTION_PATTERN, faxDevice.ReceptionPattern.ToString(), element);
                // Only one of the two reception setting strings is written. "pattern2" selects the
                // second set; any other pattern, including empty, selects ReceptionSettingString.
                // This must stay in step with the read side, which picks the second set only for
                // "pattern2".
                string rxSettings = "pattern2".Equals(faxDevice.ReceptionPattern) ?
                faxDevice.ReceptionSettingString2 : faxDevice.ReceptionSettingString;
                // Example: with ReceptionPattern "pattern2" and ReceptionSettingString2 "3", this
                // element gets "3". ReadFromXml maps it back to RXMode2.OnlyN3 because
                // ReceptionPattern was written just before it.
                AddElement(XML_RX_SETTINGS, rxSettings, element);
                AddElement(XML_RING_AUTO, faxDevice.RingsAutoNormal.ToString(), element);
                AddElement(XML_RING_TAD, faxDevice.RingsAutoTAD.ToString(), element);
                AddElement(XML_RING_FAXTEL, faxDevice.RingsAutoFAXTEL.ToString(), element);
                AddElement(XML_RETRY_TIMES, faxDevice.RingsRetryTimes.ToString(), element);
                AddElement(XML_RING_NORMAL_ALLOW, faxDevice.AllowRingsAutoNormal.ToString(), element);
                AddElement(XML_RING_FAXTEL_ALLOW, faxDevice.AllowRingsAutoFaxTel.ToString(), element);
                AddElement(XML_RING_TAD_ALLOW, faxDevice.AllowRingsAutoTAD.ToString(), element);
                AddElement(XML_COUNTRY_CODE, faxDevice.CountryCode.ToString(), element);
                AddElement(XML_DRD_PATTERN, faxDevice.AutoDRDPattern.ToString(), element);
                // Like the line settings, the selected DRD pattern is written from its string
                // property, so the reader gets back the same text it maps to a DRD_PATTERN_TYPE.
                AddElement(XML_SELECTED_DRD_PATTERN, faxDevice.AutoDRDSelectedPatternString, element);
                AddElement(XML_MAX_PORT, faxDevice.MaxPort.ToString(), element);
            }
            // Appended after both branches, so it is always the last child. bool.ToString gives
            // "True" or "False", which ReadFromXml tests with Contains("True").
            AddElement(XML_IS_JAPAN_MODEL, isJapanModel.ToString(), element);

            return element;
        }

        /// <summary>
        /// Creates an element named after the setting, sets its value attribute to the given text
        /// and appends it to the element passed as child, which is really the parent: the root
        /// built by CreateBaseElement. Nodes are created through the shared document field, so that
        /// field must already hold the document being built.
        /// </summary>
        private void AddElement(string name, string value, XmlElement child)
        {
            XmlElement element = document.CreateElement(name);
            XmlAttribute atributteValue = document.CreateAttribute(XML_VALUE);
            atributteValue.Value = value;
            element.Attributes.Append(atributteValue);
            child.AppendChild(element);
        }
        #endregion

        #region Read part

        /// <summary>
        /// A quick type check that only parses the file and compares the root name. Unlike
        /// CheckSourceFile it neither looks at the extension nor reads any settings. A missing or
        /// unreadable file or malformed XML throws inside the try and returns false, and so does
        /// any other root name.
        /// </summary>
        public override bool IsCorrectFileType(string fileName)
        {
            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: FAXSettingsCopier: IsCorrectFileType: Started: " + fileName);
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while it loads.
                doc.XmlResolver = null;
                XmlElement element;
                //Откроем xml-файл для чтения
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    doc.Load(stream);      //load xml-file
                }
                element = doc.DocumentElement;

                if (element != null)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: FAXSettingsCopier: IsCorrectFileType: rootName: " + element.Name);
                    // Exact, case-sensitive match. A root with the same name but another version
                    // suffix is rejected.
                    if (element.Name == XML_FAX_SETTINGS_DEVICE_VALUE)
                    {    //Если это файлы с настройками то все хорошо
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Rejection is logged only at debug level, so a file of the wrong type leaves no
                // error-log entry.
                CoperUtilites.WriteDebugLog("MultiSet: FAXSettingsCopier: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: FAXSettingsCopier: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// This function sets a source file name.
        /// </summary>
        public override void SetSourceFile(string fileName)
        {
            try
            {
                // State from the previous source is reset before validation. The path is stored
                // even if the file later fails, the device id is emptied and the source controller
                // is dropped.
                sourceFilePath = fileName;
                sourceDeviceID = string.Empty;
                isCheckSource = true;
                sourceDeviceFAXController = null;
                // A null or empty name only clears the source. No check or read happens and
                // nothing is thrown.
                if (string.IsNullOrEmpty(fileName))
                    return;
                // Any exception that escapes CheckSourceFile is logged below and replaced by a
                // SourceCommunicationException, which is created without the original exception.
                CheckSourceFile();  //Start check source file
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceFAXSettingsCopier: SetSourceFile: " + fileName);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceFAXSettingsCopier: SetSourceFile: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: DeviceFAXSettingsCopier: SetSourceFile: " + ex.StackTrace);
                sourceDeviceFAXController = null;
                throw new SourceCommunicationException();
            }
        }

        private void CheckSourceFile()
        {
            // Validates the source in four stages, each of which logs and returns on failure: the
            // file exists, the extension is .xml, the content parses, and the root element has the
            // expected name. Only then does ReadFromXml fill faxDevice. Because a failure returns
            // normally, the caller cannot tell a rejected file from an accepted one except through
            // the logs.
            CoperUtilites.WriteLog("MultiSet: DeviceFAXSettingsCopier: Validate starts");
            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: DeviceFAXSettingsCopier: Checks exist");
                if (!File.Exists(sourceFilePath))
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + " does not exist");
                    return;
                }
                CoperUtilites.WriteDebugLog("MultiSet: DeviceFAXSettingsCopier: Checks extention");
                // ToUpper makes the test case-insensitive: "a.xml" and "a.XML" pass, while "a.txt"
                // and a name with no extension, where GetExtension returns an empty string, fail.
                if (!Path.GetExtension(sourceFilePath).ToUpper().Equals(".XML"))
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + " is not an XML file");
                    return;
                }

                try
                {
                    // The loaded document is used only for the root-name check below. The settings
                    // themselves are read from the file again by ReadFromXml.
                    document = new XmlDocument();
                    document.XmlResolver = null;
                    //Проверка на валидность
                    CoperUtilites.WriteDebugLog("MultiSet: DeviceFAXSettingsCopier: Checks load document");
                    using (FileStream stream = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read))
                    {
                        document.Load(stream);      //load xml-file
                    }
                }
                catch (IOException)
                {
                    // Both handlers log the same message and return, so a locked file and
                    // malformed XML are reported the same way and nothing is read.
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: Cant load file " + sourceFilePath);
                    return;
                }
                catch (Exception)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: Cant load file " + sourceFilePath);
                    return;
                }
                CoperUtilites.WriteDebugLog("MultiSet: DeviceFAXSettingsCopier: Checks DeviceFAXSettings_v5_2");
                try
                {
                    // DocumentElement can be null. Reading Name then throws, and the catch below
                    // reports the file as having no settings, the same as for a wrong root name.
                    XmlElement element = document.DocumentElement;
                    if (element.Name != XML_FAX_SETTINGS_DEVICE_VALUE)   //root name of XmlDocument                    
                    {
                        CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + " does not have settings");
                        return;
                    }
                }
                catch (Exception)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + " does not have settings");
                    return;
                }
                // Reached only when every check passed. ReadFromXml logs its own handled failures
                // and returns normally, so the success line below is written even then.
                CoperUtilites.WriteDebugLog("MultiSet: DeviceFAXSettingsCopier: Checks read");
                //Считывание данных
                ReadFromXml();

                CoperUtilites.WriteLog("MultiSet: DeviceFAXSettingsCopier: Validate end Success");
            }
            catch (Exception ex)
            {
                // Catches anything the stages above let through, including exceptions ReadFromXml
                // does not handle itself, such as I/O errors while reading.
                CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + " unknown exeption");
                CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Streams the file with XmlReader instead of using the loaded document. A new
        /// FAXSettingsValue replaces faxDevice when the root element is met, so settings missing
        /// from the file keep that object's defaults and nothing carries over from a previously
        /// read file.
        /// </summary>
        private void ReadFromXml()
        {
            CoperUtilites.WriteLog("MultiSet: DeviceFAXSettingsCopier: Read from file starts");
            // success means the root element was found, not that every value parsed. Parse errors
            // are logged per element and do not change it.
            bool success = false;
            XmlReader reader = null;
            //Откроем файл xml для чтения
            CoperUtilites.WriteDebugLog("MultiSet: DeviceFAXSettingsCopier: ReadFromXml: Create " + sourceFilePath);
            try
            {
                // Only InvalidOperationException is handled here. Any other exception from Create
                // leaves this method and is logged by CheckSourceFile. On that path reader is
                // never assigned, and the return comes before the try whose finally closes it.
                reader = XmlReader.Create(sourceFilePath);
            }
            catch (InvalidOperationException)
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + " is not an XML file");
                return;
            }

            CoperUtilites.WriteDebugLog("MultiSet: DeviceFAXSettingsCopier: ReadFromXml: start read");
            try
            {
                try
                {
                    // Read visits every node: the declaration, whitespace, start tags and end
                    // tags. Nodes whose local name matches no case, such as whitespace or the
                    // root's end tag, fall through the switch untouched.
                    while (reader.Read()) //Пока не достигнет конца файла
                    {
                        if (!success)
                        {   //Начало файла
                            // Until the root is found, every node is skipped. The root's own start
                            // tag is handled here and never reaches the switch.
                            if (reader.LocalName == XML_FAX_SETTINGS_DEVICE_VALUE)
                            {     //Если нашли корневой элемент то создадим новые настройки и установим success 
                                faxDevice = new FAXSettingsValue();
                                success = true;
                            }
                        }
                        else
                        {   //Внутри файла
                            // Each case reads the value attribute of the current node. On end tags
                            // and other non-element nodes GetAttribute returns null, and a missing
                            // or empty attribute is skipped as well, so the field keeps its prior
                            // value. If an element appears twice, the later one overwrites the
                            // earlier.
                            switch (reader.LocalName)       //Узнаем что за элемент
                            {

                                case XML_FAXNAME_FURIGANA_PORT1:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // Text settings are stored unchanged; no length or
                                            // character check is made.
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.FAXNameKanaPort1 = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read FAXNameKanaPort1 attribute");
                                        }
                                        break;
                                    }
                                case XML_FAXNAME_FURIGANA_PORT2:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.FAXNameKanaPort2 = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read FAXNameKanaPort2 attribute");
                                        }
                                        break;
                                    }
                                case XML_FAXNAME_PORT1:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.FAXNamePort1 = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read FAXNamePort1 attribute");
                                        }
                                        break;
                                    }
                                case XML_FAXNAME_PORT2:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.FAXNamePort2 = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read FAXNamePort2 attribute");
                                        }
                                        break;
                                    }
                                case XML_FAXNUMBER_PORT1:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.FAXNumberPort1 = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read FAXNumberPort1 attribute");
                                        }
                                        break;
                                    }
                                case XML_FAXNUMBER_PORT2:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.FAXNumberPort2 = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read FAXNumberPort2 attribute");
                                        }
                                        break;
                                    }
                                case XML_DIALIN_ALLOW:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // Only a substring is tested, so any value containing
                                            // "True" reads as true. The writer produces just
                                            // "True" or "False".
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.AllowDialIn = value.Contains("True");
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read DialinMode attribute");
                                        }
                                        break;
                                    }

                                case XML_DIALIN_MODE:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // This flag tests for the substring "ON" instead of
                                            // "True": "ON" gives true and "OFF" gives false,
                                            // case-sensitively.
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.DialinMode = value.Contains("ON");
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read DialinMode attribute");
                                        }
                                        break;
                                    }
                                case XML_DIALIN_PHONE:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.DialinPhoneNumber = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read DialinPhoneNumber attribute");
                                        }
                                        break;
                                    }
                                case XML_DIALIN_FAX:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.DialinFAXNumber = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read DialinFAXNumber attribute");
                                        }
                                        break;
                                    }

                                case XML_DIALINGMODE_ALLOW:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.AllowLineSettings = value.Contains("True");
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read LineSettingPort1 attribute");
                                        }
                                        break;
                                    }

                                case XML_DIALINGMODE_PORT1:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // The string is stored before parsing. So for "abc",
                                            // LineSettingPort1String becomes "abc" while
                                            // Int32.Parse throws and LineSettingPort1 keeps its
                                            // earlier value. For "2" both are set, the enum by
                                            // casting 2 to LineSetting. An enum cast does not
                                            // check range, so an integer with no named value is
                                            // stored too.
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                faxDevice.LineSettingPort1String = value;
                                                faxDevice.LineSettingPort1 =
                                                    (Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.LineSetting)Int32.Parse(value);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read LineSettingPort1 attribute");
                                        }
                                        break;
                                    }
                                case XML_DIALINGMODE_PORT2:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // Same two-step handling as port 1: the string is
                                            // stored first, then parsed and cast.
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                faxDevice.LineSettingPort2String = value;
                                                faxDevice.LineSettingPort2 =
                                                    (Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.LineSetting)Int32.Parse(value);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read LineSettingPort2 attribute");
                                        }
                                        break;
                                    }
                                case XML_RECEPTION_PATTERN:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // Must be read before ReceptionSetting, because the
                                            // ReceptionSetting case tests it to choose a set.
                                            // CreateBaseElement writes the two in that order.
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.ReceptionPattern = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read ReceptionPattern attribute");
                                        }                                        
                                        break;
                                    }
                                case XML_DRD_PATTERN:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.AutoDRDPattern = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read AutoDRDPattern attribute");
                                        }
                                        break;
                                    }
                                case XML_RX_SETTINGS:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                // Decides which reception set the value belongs to
                                                // from the ReceptionPattern already read. If the
                                                // pattern element is missing, is empty or comes
                                                // later in the file, the value goes to the first
                                                // set.
                                                if (!string.IsNullOrEmpty(faxDevice.ReceptionPattern) &&
                                                    faxDevice.ReceptionPattern.Equals("pattern2"))
                                                {
                                                    faxDevice.ReceptionSettingString2 = value;
                                                    // Second set: "1", "2" and "3" give OnlyN1, OnlyN2
                                                    // and OnlyN3, "4" gives Manual, and any other text,
                                                    // such as "0", gives Automatic.
                                                    switch (value)
                                                    {
                                                        case "1":
                                                            faxDevice.ReceptionSetting2 =
                                                                Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.RXMode2.OnlyN1;
                                                            break;
                                                        case "2":
                                                            faxDevice.ReceptionSetting2 =
                                                                Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.RXMode2.OnlyN2;
                                                            break;
                                                        case "3":
                                                            faxDevice.ReceptionSetting2 =
                                                                Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.RXMode2.OnlyN3;
                                                            break;
                                                        case "4":
                                                            faxDevice.ReceptionSetting2 =
                                                                Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.RXMode2.Manual;
                                                            break;
                                                        default:
                                                            faxDevice.ReceptionSetting2 =
                                                                Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.RXMode2.Automatic;
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    faxDevice.ReceptionSettingString = value;
                                                    // The first set has no "4": "1" and "2" give
                                                    // RingType1 and RingType2, "3" gives Manual, and
                                                    // anything else, including "4", gives Automatic.
                                                    switch (value)
                                                    {
                                                        case "1":
                                                            faxDevice.ReceptionSetting =
                                                                Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.RXMode.RingType1;
                                                            break;
                                                        case "2":
                                                            faxDevice.ReceptionSetting =
                                                                Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.RXMode.RingType2;
                                                            break;
                                                        case "3":
                                                            faxDevice.ReceptionSetting =
                                                                Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.RXMode.Manual;
                                                            break;
                                                        default:
                                                            faxDevice.ReceptionSetting =
                                                                Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.RXMode.Automatic;
                                                            break;
                                                    }                                                    
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read ReceptionSetting attribute");
                                        }                 
                                        break;
                                    }

                                case XML_RING_NORMAL_ALLOW:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.AllowRingsAutoNormal = value.Contains("True");
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsAutoNormal attribute");
                                        }
                                        break;
                                    }
                                case XML_RING_AUTO:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // Int32.Parse accepts an optional sign and surrounding
                                            // whitespace. It throws on non-digits or overflow,
                                            // such as "99999999999"; the catch then logs and the
                                            // count stays as it was. No range check is made on the
                                            // parsed value.
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.RingsAutoNormal = Int32.Parse(value);
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsAutoNormal attribute");
                                        }
                                        break;
                                    }
                                case XML_RING_TAD_ALLOW:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.AllowRingsAutoTAD = value.Contains("True");
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsAutoNormal attribute");
                                        }
                                        break;
                                    }
                                case XML_RING_TAD:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.RingsAutoTAD = Int32.Parse(value);
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsAutoTAD attribute");
                                        }
                                        break;
                                    }
                                case XML_RING_FAXTEL_ALLOW:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.AllowRingsAutoFaxTel = value.Contains("True");
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsAutoFAXTEL attribute");
                                        }
                                        break;
                                    }
                                case XML_RING_FAXTEL:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.RingsAutoFAXTEL = Int32.Parse(value);
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsAutoFAXTEL attribute");
                                        }
                                        break;
                                    }
                                case XML_RETRY_TIMES:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.RingsRetryTimes = Int32.Parse(value);
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsRetryTimes attribute");
                                        }
                                        break;
                                    }
                                case XML_COUNTRY_CODE:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // Stored as text. It is not compared with the
                                            // COUNTRY_CODE constants while reading.
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.CountryCode = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsRetryTimes attribute");
                                        }
                                        break;
                                    }
                                case XML_SELECTED_DRD_PATTERN:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // The string is stored first and then mapped. This
                                            // mapping cannot throw, because unknown text such as
                                            // "0" falls through to PatternType_All.
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                faxDevice.AutoDRDSelectedPatternString = value;
                                                switch (value)
                                                {
                                                    case "1":
                                                        faxDevice.AutoDRDSelectedPattern =
                                                            Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.DRD_PATTERN_TYPE.PatternType_A;
                                                        break;
                                                    case "2":
                                                        faxDevice.AutoDRDSelectedPattern =
                                                            Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.DRD_PATTERN_TYPE.PatternType_B;
                                                        break;
                                                    case "3":
                                                        faxDevice.AutoDRDSelectedPattern =
                                                            Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.DRD_PATTERN_TYPE.PatternType_C;
                                                        break;
                                                    default:
                                                        faxDevice.AutoDRDSelectedPattern =
                                                            Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling.FAXModel.DRD_PATTERN_TYPE.PatternType_All;
                                                        break;
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsRetryTimes attribute");
                                        }                                              
                                        break;
                                    }
                                    case XML_IS_JAPAN_MODEL:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // Takes the flag exactly as the writer computed it;
                                            // nothing is recomputed from the model name or country
                                            // code on read.
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.IsJapanese = value.Contains("True");
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsRetryTimes attribute");
                                        }
                                        break;
                                    }

                                    case XML_MAX_PORT:
                                    {
                                        string value = reader.GetAttribute(XML_VALUE);
                                        try
                                        {
                                            // Kept as the raw string, with no parsing or range
                                            // check.
                                            if (!string.IsNullOrEmpty(value))
                                                faxDevice.MaxPort = value;
                                        }
                                        catch (Exception)
                                        {
                                            CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + "Can't read RingsRetryTimes attribute");
                                        }
                                        break;
                                    }
                            
                            }
                        }
                    }
                }
                catch (XmlException)
                {
                    // A malformed document stops reading at the point of the error. Values read so
                    // far stay in faxDevice, the success and failure log lines below are skipped,
                    // and the finally still closes the reader.
                    CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + " is not an XML file");
                    return;
                }
            }
            finally
            {
                // reader is not null here, because the failed-Create path returned before entering
                // this try.
                reader.Close();
            }
            // success is false only when no node carried the root element's name. In that case
            // faxDevice was not replaced.
            if (success)
            {
                CoperUtilites.WriteLog("MultiSet: DeviceFAXSettingsCopier: Read from file Success");
            }
            else
            {
                CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: File " + sourceFilePath + " is not an XML file");
                CoperUtilites.WriteErrorLog("MultiSet: DeviceFAXSettingsCopier: Read from file failed");
            }
        }
        #endregion
    }
}
