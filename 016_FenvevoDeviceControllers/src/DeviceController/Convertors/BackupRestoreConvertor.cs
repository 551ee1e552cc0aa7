/*
 * Converts backup settings between device value objects and the values the UI shows, picking a
 * conversion by the ID of the property handed to Initialize. Initialize must run first, because
 * both directions read that property's ID. Selection method, backup mode and weekday enums map to
 * display strings and back. A target data entry is read by reflection into a list of
 * BackupTargetData named through convertTargetDataName, and such a list is written back field by
 * field through convertToOnOFF. A property ID with no branch yields null in both directions.
 */
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceController.Types;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class BackupRestoreConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");
        readonly Dictionary<string, string> _vo2UI = new Dictionary<string, string>();
        readonly Dictionary<string, string> _ui2Vo = new Dictionary<string, string>();
        /// <summary>
        /// Set only by Initialize; every branch in Vo2Ui and Ui2Vo tests its ID, so using the
        /// converter before Initialize throws on the null reference.
        /// </summary>
        private KmwsProperty _torlelinProperty;

        /// <summary>
        /// The XML convertor data is ignored; only the property is kept, and it decides which
        /// conversion later calls perform.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            this._torlelinProperty = torlelinProperty;
        }

        /// <summary>
        /// Each ID check stands alone, so at most one branch runs for a given property, and a null
        /// value skips all of them and returns null.
        /// </summary>
        public object Vo2Ui(object value)
        {
            object returnValue = null;

            // Selection method: ALL becomes "All" and ITEMS_FROM_LIST becomes "Custom"; any other
            // enum value leaves the result null rather than an empty string.
            if ((this._torlelinProperty.ID == 60634) && (value != null))
            {
                BACKUP_SELECTION_METHOD_TYPE _BACKUP_SELECTION_METHOD_TYPE = (BACKUP_SELECTION_METHOD_TYPE)value;

                switch (_BACKUP_SELECTION_METHOD_TYPE)
                {
                    case BACKUP_SELECTION_METHOD_TYPE.ALL:
                        returnValue = "All";
                        break;
                    case BACKUP_SELECTION_METHOD_TYPE.ITEMS_FROM_LIST:
                        returnValue = "Custom";
                        break;
                    default:
                        break;
                }
            }

            // Target data: the entry's properties are read by reflection instead of by name, so
            // every field the entry exposes is listed without a case for each one.
            if ((this._torlelinProperty.ID == 60635) && (value != null))
            {
                BACKUP_TARGET_DATA_ENTRY _BACKUP_TARGET_DATA_ENTRY = (BACKUP_TARGET_DATA_ENTRY)value;
                List<BackupTargetData> Alllist = new List<BackupTargetData>();

                List<BackupTargetData> NoneList = new List<BackupTargetData>();

                PropertyInfo[] properties = _BACKUP_TARGET_DATA_ENTRY.GetType().GetProperties();
                // First pass: collects the names of fields whose "Specified" flag is false, so
                // they can be dropped from the full list built in the second pass.
                foreach (PropertyInfo property in properties)
                {
                    // Matches any property whose name contains "Specified", not only those ending
                    // in it.
                    if (property.Name.Contains("Specified"))
                    {
                        object propValue = property.GetValue(_BACKUP_TARGET_DATA_ENTRY);
                        BackupTargetData _BackupTargetData = new BackupTargetData();
                        //remove the ending "Specified"
                        _BackupTargetData.TargetData = convertTargetDataName(property.Name.Replace("Specified", ""));
                        _BackupTargetData.IsChecked = false;
                        // The cast requires every "Specified" property to be a bool; only the
                        // unset flags are recorded.
                        if ((bool)propValue == false)
                        {
                            NoneList.Add(_BackupTargetData);
                        }
                    }

                }

                {
                    PropertyInfo[] properties2 = _BACKUP_TARGET_DATA_ENTRY.GetType().GetProperties();
                    // Second pass: every other property becomes one BackupTargetData whose check
                    // state is its ON/OFF value.
                    foreach (PropertyInfo property in properties2)
                    {

                        if (!property.Name.Contains("Specified"))
                        {
                            BackupTargetData _BackupTargetData = new BackupTargetData();
                            _BackupTargetData.TargetData = convertTargetDataName(property.Name.ToString());
                            // Each non-"Specified" property must hold an ON_OFF_TYPE, or the cast
                            // fails.
                            _BackupTargetData.IsChecked = convertToBool((ON_OFF_TYPE)property.GetValue(_BACKUP_TARGET_DATA_ENTRY, null));


                            Alllist.Add(_BackupTargetData);
                        }
                    }

                }

                // Example: if deviceSpecified is false and network is ON with networkSpecified
                // true, "Device settings" lands in this set and the result holds only ("Network
                // settings", checked). Matching is by display name, so two fields that map to the
                // same name drop each other.
                HashSet<string> namesInList2 = new HashSet<string>(NoneList.Select(backupItem => backupItem.TargetData));
                returnValue = Alllist.Where(backupItem => !namesInList2.Contains(backupItem.TargetData)).ToList(); ;

            }
            // Backup mode: NONE, DAILY and WEEKLY map to their display words; any other enum value
            // returns an empty string, not null.
            if ((this._torlelinProperty.ID == 60643) && (value != null))
            {
                BACKUP_MODE_TYPE _BACKUP_MODE_TYPE = (BACKUP_MODE_TYPE)value;
                String sReturn = "";
                switch (_BACKUP_MODE_TYPE)
                {
                    case BACKUP_MODE_TYPE.NONE:
                        sReturn = "None";
                        break;
                    case BACKUP_MODE_TYPE.DAILY:
                        sReturn = "Daily";
                        break;
                    case BACKUP_MODE_TYPE.WEEKLY:
                        sReturn = "Weekly";
                        break;
                    default:
                        break;
                }

                returnValue = sReturn;
            }

            // Weekday for weekly backup: each WEEK_TYPE maps to its English day name, and an
            // unmatched value returns an empty string.
            if ((this._torlelinProperty.ID == 60644) && (value != null))
            {
                WEEK_TYPE _WEEK_TYPE = (WEEK_TYPE)value;
                String sReturn = "";
                switch (_WEEK_TYPE)
                {

                    case WEEK_TYPE.SATURDAY:
                        sReturn = "Saturday";
                        break;
                    case WEEK_TYPE.SUNDAY:
                        sReturn = "Sunday";
                        break;
                    case WEEK_TYPE.MONDAY:
                        sReturn = "Monday";
                        break;
                    case WEEK_TYPE.TUESDAY:
                        sReturn = "Tuesday";
                        break;
                    case WEEK_TYPE.WEDNESDAY:
                        sReturn = "Wednesday";
                        break;
                    case WEEK_TYPE.THURSDAY:
                        sReturn = "Thursday";
                        break;
                    case WEEK_TYPE.FRIDAY:
                        sReturn = "Friday";
                        break;
                    default:
                        break;
                }

                returnValue = sReturn;
            }
            return returnValue;

        }


        /// <summary>
        /// Reverses Vo2Ui for the same four property IDs, turning display strings or lists back
        /// into device enum values or entries; a null value or an unknown ID returns null.
        /// </summary>
        public object Ui2Vo(object value)
        {

            object returnValue = null;

            // Built on every call but used only by the selection method branch, and only its enum
            // value is returned, not the entry itself.
            TARGET_DATA_SETTING_ENTRY _TARGET_DATA_SETTING_ENTRY = new TARGET_DATA_SETTING_ENTRY();

            if ((this._torlelinProperty.ID == 60634) && (value != null))
            {

                // Matches the exact, case-sensitive text from Vo2Ui; any other string leaves the
                // result null.
                switch (value.ToString())
                {
                    case "All":
                        _TARGET_DATA_SETTING_ENTRY.selection_method = BACKUP_SELECTION_METHOD_TYPE.ALL;
                        _TARGET_DATA_SETTING_ENTRY.selection_methodSpecified = true;
                        returnValue = _TARGET_DATA_SETTING_ENTRY.selection_method;
                        break;
                    case "Custom":
                        _TARGET_DATA_SETTING_ENTRY.selection_method = BACKUP_SELECTION_METHOD_TYPE.ITEMS_FROM_LIST;
                        _TARGET_DATA_SETTING_ENTRY.selection_methodSpecified = true;
                        returnValue = _TARGET_DATA_SETTING_ENTRY.selection_method;
                        break;
                    default:
                        break;
                }
            }
            if ((this._torlelinProperty.ID == 60635) && (value != null))
            {

                BACKUP_TARGET_DATA_ENTRY _BACKUP_TARGET_DATA_ENTRY = new BACKUP_TARGET_DATA_ENTRY();
                // The value must be enumerable; each item is treated as a BackupTargetData.
                foreach (object item in (value as IEnumerable))
                {
                    BackupTargetData _BackupTargetData = new BackupTargetData();

                    // The item must be a BackupTargetData; any other type gives null here, and
                    // reading TargetData then throws.
                    _BackupTargetData = item as BackupTargetData;
                    // Only names produced by convertTargetDataName for these ten fields are
                    // recognised. Other names, such as "Panel programs", reach the default case,
                    // so their fields and Specified flags stay unset.
                    switch (_BackupTargetData.TargetData)
                    {
                        case "Device settings":
                            // Setting the Specified flag alongside the value marks the field as
                            // present; fields for items absent from the list are left unspecified.
                            _BACKUP_TARGET_DATA_ENTRY.device = convertToOnOFF(_BackupTargetData.IsChecked);
                            _BACKUP_TARGET_DATA_ENTRY.deviceSpecified = true;

                            break;
                        case "Network settings":
                            _BACKUP_TARGET_DATA_ENTRY.network = convertToOnOFF(_BackupTargetData.IsChecked);
                            _BACKUP_TARGET_DATA_ENTRY.networkSpecified = true;

                            break;
                        case "User information and box":

                            _BACKUP_TARGET_DATA_ENTRY.user_information_and_box = convertToOnOFF(_BackupTargetData.IsChecked);
                            _BACKUP_TARGET_DATA_ENTRY.user_information_and_boxSpecified = true;

                            break;
                        case "Custom box documents":
                            _BACKUP_TARGET_DATA_ENTRY.custom_box_doc = convertToOnOFF(_BackupTargetData.IsChecked);
                            _BACKUP_TARGET_DATA_ENTRY.custom_box_docSpecified = true;

                            break;
                        case "FAX box/FAX forwarding settings documents":

                            _BACKUP_TARGET_DATA_ENTRY.fax_box_doc = convertToOnOFF(_BackupTargetData.IsChecked);
                            _BACKUP_TARGET_DATA_ENTRY.fax_box_docSpecified = true;

                            break;
                        case "Device address book":
                            _BACKUP_TARGET_DATA_ENTRY.device_addr_book = convertToOnOFF(_BackupTargetData.IsChecked);
                            _BACKUP_TARGET_DATA_ENTRY.device_addr_bookSpecified = true;

                            break;
                        case "FAX memory RX box documents":
                            _BACKUP_TARGET_DATA_ENTRY.fax_rx_data = convertToOnOFF(_BackupTargetData.IsChecked);
                            _BACKUP_TARGET_DATA_ENTRY.fax_rx_dataSpecified = true;

                            break;
                        case "Media catalog":

                            _BACKUP_TARGET_DATA_ENTRY.media_catalog = convertToOnOFF(_BackupTargetData.IsChecked);
                            _BACKUP_TARGET_DATA_ENTRY.media_catalogSpecified = true;

                            break;
                        case "Job accounting/User authentication settings":
                            _BACKUP_TARGET_DATA_ENTRY.job_account_and_user_auth = convertToOnOFF(_BackupTargetData.IsChecked);
                            _BACKUP_TARGET_DATA_ENTRY.job_account_and_user_authSpecified = true;

                            break;
                        case "Other documents":
                            _BACKUP_TARGET_DATA_ENTRY.other_doc = convertToOnOFF(_BackupTargetData.IsChecked);
                            _BACKUP_TARGET_DATA_ENTRY.other_docSpecified = true;

                            break;

                        default:
                            break;
                    }
                }
                // Returns the whole entry, unlike the enum branches, which return only the
                // converted value.
                returnValue = _BACKUP_TARGET_DATA_ENTRY;
            }
            // Backup mode: an unrecognised string leaves backup_mode at whatever the new entry
            // holds, and that value is still returned instead of null.
            if ((this._torlelinProperty.ID == 60643) && (value != null))
            {
                AUTO_BACKUP_SETTING_ENTRY _AUTO_BACKUP_SETTING_ENTRY = new AUTO_BACKUP_SETTING_ENTRY();
                switch (value.ToString())
                {
                    case "None":
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode = BACKUP_MODE_TYPE.NONE;
                        _AUTO_BACKUP_SETTING_ENTRY.backup_modeSpecified = true;
                        break;
                    case "Daily":
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode = BACKUP_MODE_TYPE.DAILY;
                        _AUTO_BACKUP_SETTING_ENTRY.backup_modeSpecified = true;
                        break;
                    case "Weekly":
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode = BACKUP_MODE_TYPE.WEEKLY;
                        _AUTO_BACKUP_SETTING_ENTRY.backup_modeSpecified = true;
                        break;
                    default:
                        break;
                }
                // Only the enum value is returned; the Specified flag set above goes no further
                // than this method.
                returnValue = _AUTO_BACKUP_SETTING_ENTRY.backup_mode;
            }

            // Weekday: like backup mode, an unknown day name returns the new entry's unset
            // backup_mode_weekly value rather than null.
            if ((this._torlelinProperty.ID == 60644) && (value != null))
            {
                AUTO_BACKUP_SETTING_ENTRY _AUTO_BACKUP_SETTING_ENTRY = new AUTO_BACKUP_SETTING_ENTRY();
                switch (value.ToString())
                {
                    case "Saturday":
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weekly = WEEK_TYPE.SATURDAY;
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weeklySpecified = true;
                        break;
                    case "Sunday":
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weekly = WEEK_TYPE.SUNDAY;
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weeklySpecified = true;
                        break;
                    case "Monday":
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weekly = WEEK_TYPE.MONDAY;
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weeklySpecified = true;
                        break;
                    case "Tuesday":
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weekly = WEEK_TYPE.TUESDAY;
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weeklySpecified = true;
                        break;
                    case "Wednesday":
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weekly = WEEK_TYPE.WEDNESDAY;
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weeklySpecified = true;
                        break;
                    case "Thursday":
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weekly = WEEK_TYPE.THURSDAY;
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weeklySpecified = true;
                        break;
                    case "Friday":
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weekly = WEEK_TYPE.FRIDAY;
                        _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weeklySpecified = true;
                        break;
                    default:
                        break;
                }
                returnValue = _AUTO_BACKUP_SETTING_ENTRY.backup_mode_weekly;
            }
            return returnValue;
        }

        /// <summary>
        /// Used by Vo2Ui to set IsChecked; ON gives true, and OFF or any other value gives false.
        /// </summary>
        public bool convertToBool(ON_OFF_TYPE targetdata)
        {
            bool RetrunValue = false;
            switch (targetdata)
            {
                case ON_OFF_TYPE.OFF:
                    RetrunValue = false;
                    break;
                case ON_OFF_TYPE.ON:
                    RetrunValue = true;
                    break;
                default:
                    break;
            }
            return RetrunValue;
        }

        /// <summary>
        /// Used by Ui2Vo for each recognised list item; true gives ON and false gives OFF.
        /// </summary>
        public ON_OFF_TYPE convertToOnOFF(bool targetdata)
        {
            ON_OFF_TYPE RetrunValue = ON_OFF_TYPE.OFF;
            if (targetdata)
            {
                RetrunValue = ON_OFF_TYPE.ON;
            }
            else
            {
                RetrunValue = ON_OFF_TYPE.OFF;
            }

            return RetrunValue;
        }
        /// <summary>
        /// Turns a reflected field name into the label the UI shows and Ui2Vo matches on. An
        /// unknown name returns lowercase "all" instead of the name itself, so unknown fields all
        /// share that label.
        /// </summary>
        public string convertTargetDataName(string name)
        {
            string targetDataName = "all";
            switch (name)
            {

                case "all":
                    targetDataName = "ALL";
                    break;
                case "none":
                    targetDataName = "NONE";
                    break;
                case "device":
                    targetDataName = "Device settings";
                    break;
                case "network":
                    targetDataName = "Network settings";
                    break;
                case "account_user":
                    targetDataName = "Account/User information";
                    break;
                case "user_information_and_box":
                    targetDataName = "User information and box";
                    break;
                case "custom_box":
                    targetDataName = "Custom box";
                    break;
                case "custom_box_doc":
                    targetDataName = "Custom box documents";
                    break;
                case "fax_box":
                    targetDataName = "FAX box/FAX forwarding settings";
                    break;
                case "fax_box_doc":
                    targetDataName = "FAX box/FAX forwarding settings documents";
                    break;
                case "panel_program":
                    targetDataName = "Panel programs";
                    break;
                case "device_addr_book":
                    targetDataName = "Device address book";
                    break;
                case "individual_addr_book":
                    targetDataName = "Individual address book";
                    break;
                case "fax_rx_data":
                    targetDataName = "FAX memory RX box documents";
                    break;
                case "media_catalog":
                    targetDataName = "Media catalog";
                    break;
                case "job_account_and_user_auth":
                    targetDataName = "Job accounting/User authentication settings";
                    break;
                case "other_doc":
                    targetDataName = "Other documents";
                    break;
                default:

                    break;

            }
            return targetDataName;
        }
    }
}
