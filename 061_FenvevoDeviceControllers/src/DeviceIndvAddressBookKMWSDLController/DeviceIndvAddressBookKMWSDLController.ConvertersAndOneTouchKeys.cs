/*
 * Maps between the device's SOAP address-book enums and the application's fax and sharing values,
 * logs SOAP address entries, and manages the device's one-touch keys. The static constructor fills
 * the lookup tables that the static converters read, so each converter has a fixed default for
 * values that were never registered. One-touch key changes are queued in add, edit and remove
 * caches and sent to the device in one batch by SubmitOneTouchKeys. Device calls first run Relogin
 * and then copy the fresh user token onto the one-touch service, and they report failure by
 * returning -1 rather than throwing.
 */
namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
    using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
    using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;
    using Fenvevo.Core.Security.Protection;
    using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
    using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
    using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
    using static Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue;
    using Fenvevo.Device.Controllers.DevicePACController;
    using Fenvevo.Device.Services.DeviceConnection;
    using ICSharpCode.Core;
    using log4net;
    using RESULT_CODE_TYPE = Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings.ONE_TOUCH_KEY_RESULT_TYPE;

    public partial class DeviceIndvAddressBookKMWSDLController : IDeviceIndvAddressBookController
    {
        /// <summary>
        /// Runs once before the class is first used. AddToSharedTypeString writes each pair into
        /// two maps, so every sharing type and its string must be registered only once.
        /// </summary>
        static DeviceIndvAddressBookKMWSDLController()
        {
            AddDicSize(SENDING_SIZE_TYPE.FAX300X450, IFaxPaperSize.A3_11x17);
            AddDicSize(SENDING_SIZE_TYPE.INVOICE, IFaxPaperSize.A4_LTR);
            AddDicSize(SENDING_SIZE_TYPE.LETTER, IFaxPaperSize.A4_LTR | IFaxPaperSize.A3_11x17);
            AddDicSize(SENDING_SIZE_TYPE.LETTER_B4, IFaxPaperSize.A4_LTR | IFaxPaperSize.B4);
            AddDicSize(SENDING_SIZE_TYPE.LETTER_B4_FAX300X450, IFaxPaperSize.A4_LTR | IFaxPaperSize.B4 | IFaxPaperSize.A3_11x17);
            AddDicSize(SENDING_SIZE_TYPE.B4_FAX300X450, IFaxPaperSize.B4 | IFaxPaperSize.A3_11x17);
            AddDicSize(SENDING_SIZE_TYPE.B4, IFaxPaperSize.B4);

            AddToSharedTypeString(SHARED_SETTING_TYPE.all_users, "On (by all users)");
            AddToSharedTypeString(SHARED_SETTING_TYPE.specified_users, "On (by specified users)");
            AddToSharedTypeString(SHARED_SETTING_TYPE.off, "Off");
        }

        /// <summary>
        /// A value not found in dicSize1 falls back to A4_LTR rather than Empty.
        /// </summary>
        public static IFaxPaperSize ConvertSENDING_SIZE_TYPEToIFaxPaperSize(SENDING_SIZE_TYPE value)
        {
            IFaxPaperSize result = IFaxPaperSize.Empty;

            // If the lookup misses, TryGetValue overwrites the Empty initializer with the default
            // value, so the Empty start value is never returned.
            if (dicSize1.TryGetValue(value, out result))
            {
                return result;
            }

            return IFaxPaperSize.A4_LTR;
        }

        /// <summary>
        /// The key is a whole flag combination, so only an exact match is found. For example,
        /// A4_LTR | B4 matches only if that exact combination is a key in dicSize2. Any other mix,
        /// including Empty, returns INVOICE.
        /// </summary>
        public static SENDING_SIZE_TYPE ConvertIFaxPaperSizeToSENDING_SIZE_TYPE(IFaxPaperSize value)
        {
            SENDING_SIZE_TYPE result;

            if (dicSize2.TryGetValue(value, out result))
            {
                return result;
            }

            return SENDING_SIZE_TYPE.INVOICE;
        }

        /// <summary>
        /// Maps each image format to its TIFF counterpart. Any other value falls back to TIFF_MH.
        /// </summary>
        public static IFaxFileFormat ConvertIFAX_IMAGE_FILE_FORMAT_TYPEToIFaxFileFormat(IFAX_IMAGE_FILE_FORMAT_TYPE value)
        {
            switch (value)
            {
                case IFAX_IMAGE_FILE_FORMAT_TYPE.JBIG_for_1bit:
                    return IFaxFileFormat.TIFF_JBIG;
                case IFAX_IMAGE_FILE_FORMAT_TYPE.MH:
                    return IFaxFileFormat.TIFF_MH;
                case IFAX_IMAGE_FILE_FORMAT_TYPE.MMR:
                    return IFaxFileFormat.TIFF_MMR;
                case IFAX_IMAGE_FILE_FORMAT_TYPE.MR:
                    return IFaxFileFormat.TIFF_MR;
                default:
                    return IFaxFileFormat.TIFF_MH;
            }
        }

        /// <summary>
        /// The inverse of the mapping above. Unlisted formats become MH, so an unknown format
        /// round-trips to MH in both directions.
        /// </summary>
        public static IFAX_IMAGE_FILE_FORMAT_TYPE ConvertIFaxFileFormatToIFAX_IMAGE_FILE_FORMAT_TYPE(IFaxFileFormat value)
        {
            switch (value)
            {
                case IFaxFileFormat.TIFF_JBIG:
                    return IFAX_IMAGE_FILE_FORMAT_TYPE.JBIG_for_1bit;
                case IFaxFileFormat.TIFF_MH:
                    return IFAX_IMAGE_FILE_FORMAT_TYPE.MH;
                case IFaxFileFormat.TIFF_MMR:
                    return IFAX_IMAGE_FILE_FORMAT_TYPE.MMR;
                case IFaxFileFormat.TIFF_MR:
                    return IFAX_IMAGE_FILE_FORMAT_TYPE.MR;
                default:
                    return IFAX_IMAGE_FILE_FORMAT_TYPE.MH;
            }
        }

        /// <summary>
        /// Only the three registered types are looked up. Any other enum value is shown as the
        /// all-users string.
        /// </summary>
        public static string ConvertSHAREDSETTINGTYPEToSharing(SHARED_SETTING_TYPE value)
        {
            switch (value)
            {
                case SHARED_SETTING_TYPE.all_users:
                case SHARED_SETTING_TYPE.specified_users:
                case SHARED_SETTING_TYPE.off:
                    return SharedTypeToString[value];
                default:
                    return SharedTypeToString[SHARED_SETTING_TYPE.all_users];
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive, so "off" or "Off " falls to the default and
        /// yields all_users. The case labels must stay identical to the strings registered in the
        /// static constructor, or the indexer lookup for a listed case finds no key.
        /// </summary>
        public static SHARED_SETTING_TYPE ConvertSharingToSHAREDSETTINGTYPE(string value)
        {
            switch (value)
            {
                case "On (by all users)":
                case "On (by specified users)":
                case "Off":
                    return StringToSharedType[value];
                default:
                    return StringToSharedType["On (by all users)"];
            }
        }

        /// <summary>
        /// Filling both directions in one call keeps the two maps in step, so a type converted to a
        /// string converts back to the same type.
        /// </summary>
        private static void AddToSharedTypeString(SHARED_SETTING_TYPE SharedType, string SharedTypeStr)
        {
            SharedTypeToString.Add(SharedType, SharedTypeStr);
            StringToSharedType.Add(SharedTypeStr, SharedType);
        }

        /// <summary>
        /// Builds one log entry for an account entry and writes it at Info level. A null entry is
        /// logged as "Object is NULL" instead of throwing.
        /// </summary>
        private static void InfoObject(string message, INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY o)
        {
            // The builder starts with the caller's message, so the first AppendLine puts the
            // header on the same line as that message.
            StringBuilder builder = new StringBuilder(message);
            if (o == null)
            {
                builder.AppendLine("Object is NULL");
            }
            else
            {
                builder.AppendLine(string.Format("Property values for '{0}' object:", o.GetType()));
                InfoSubObject("Property name_information", o.name_information, builder);
                InfoSubObject("Property email_information", o.shared_setting, builder);
            }
            Log.Info(builder.ToString());
        }

        /// <summary>
        /// Logs an entry's name and each transport section (email, fax, FTP, IFAX, SMB).
        /// InfoSubObject marks a missing section as NULL.
        /// </summary>
        private static void InfoObject(string message, PERSONAL_ADDRESS_ENTRY o)
        {
            StringBuilder builder = new StringBuilder(message);
            if (o == null)
            {
                builder.AppendLine("Object is NULL");
            }
            else
            {
                builder.AppendLine(string.Format("Property values for '{0}' object:", o.GetType()));
                InfoSubObject("Property name_information", o.name_information, builder);
                InfoSubObject("Property email_information", o.email_information, builder);
                InfoSubObject("Property fax_information", o.fax_information, builder);
                InfoSubObject("Property ftp_information", o.ftp_information, builder);
                InfoSubObject("Property ifax_information", o.ifax_information, builder);
                InfoSubObject("Property smb_information", o.smb_information, builder);
            }
            Log.Info(builder.ToString());
        }

        /// <summary>
        /// For a group, only the number of registered members is logged, not the members
        /// themselves.
        /// </summary>
        private static void InfoObject(string message, GROUP_ADDRESS_ENTRY o)
        {
            StringBuilder builder = new StringBuilder(message);
            if (o == null)
            {
                builder.AppendLine("Object is NULL");
            }
            else
            {
                builder.AppendLine(string.Format("Property values for '{0}' object:", o.GetType()));
                builder.AppendLine("Property name_information.address_number " + o.address_number.ToString());
                InfoSubObject("Property name_information", o.name_information, builder);
                if (o.group_address_registration_information == null)
                {
                    builder.AppendLine("Property group_address_registration_information: NULL");
                }
                else
                {
                    builder.AppendLine().AppendFormat("Property group_address_registration_information has {0} items:", o.group_address_registration_information.Length);
                }
            }
            Log.Info(builder.ToString());
        }

        /// <summary>
        /// Lists every public property of obj by reflection, one per line, with the name
        /// left-aligned in 30 characters and the value right-aligned in 20.
        /// </summary>
        public static void InfoSubObject(string mes, object obj, StringBuilder result)
        {
            if (obj == null)
            {
                result.AppendLine().AppendFormat("{0} : NULL", mes);
                return;
            }
            foreach (PropertyInfo property in obj.GetType().GetProperties())
            {
                try
                {
                    // Each value goes through LogProtector.Protect before it is formatted into the
                    // log text.
                    result.AppendLine().AppendFormat("{0}.{1,-30} has value {2,20}.", mes, property.Name, LogProtector.Protect(property.GetValue(obj, null)));
                }
                catch (Exception)
                {
                    // A property whose getter throws is logged as unreadable, and the loop goes on
                    // with the remaining properties.
                    result.AppendLine().AppendFormat("{0}.{1,-30} error occured while reading.", mes, property.Name);
                }
            }
        }

        /// <summary>
        /// Same layout as InfoObject, but it logs the account section instead of the sharing
        /// setting.
        /// </summary>
        private static void IndividualInfoObject(string message, INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY o)
        {
            StringBuilder builder = new StringBuilder(message);
            if (o == null)
            {
                builder.AppendLine("Object is NULL");
            }
            else
            {
                builder.AppendLine(string.Format("Property values for '{0}' object:", o.GetType()));
                InfoSubObject("Property name_information", o.name_information, builder);
                InfoSubObject("Property account", o.account, builder);
            }
            Log.Info(builder.ToString());
        }

        /// <summary>
        /// Gets value indicating whether OneTouchKey is supported.
        /// </summary>
        public bool IsSupportOneTouchKey
        {
            // True only when both this controller's flag and the KMWSDL model report one-touch key
            // support.
            get { return _isSupportOneTouchKey && this._model.KmwsdlModel.IsSupportOneTouchKey; }
        }

        /// <summary>
        /// Gets count of OneTouchKeys on device.
        /// </summary>
        public int GetOneTouchKeysCountFromDevice(int indvID)
        {
            // Relogin must run before the token is copied, so the request carries the current
            // session token.
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.GetOneTouchKeysCountFromDevice(): Started");

            try
            {
                Relogin();
                _oneTouchService.UserToken = _userToken;
                get_one_touch_key_countRequest request = new get_one_touch_key_countRequest();
                get_one_touch_key_countResponse response = _oneTouchService.get_one_touch_key_count(request);
                Log.InfoFormat("DeviceAddressBookBRAVALIAController.GetOneTouchKeysCountFromDevice(): oneTouchService result = {0}, isCountSpecified = {1}", response.result, response.countSpecified);
                // A successful result without a count is treated as a failure. Callers must read
                // -1 as "count unknown", and the same value is returned when an exception is
                // caught.
                if (response.result == RESULT_CODE_TYPE.success && response.countSpecified)
                {
                    return response.count;
                }
                Log.Info("DeviceAddressBookBRAVALIAController.GetOneTouchKeysCountFromDevice(): count = -1");
                return -1;
            }
            catch (Exception e)
            {
                Log.Error("DeviceAddressBookBRAVALIAController.GetOneTouchKeysCountFromDevice(): Exception caught:", e);
                return -1;
            }
        }

        public int GetOneTouchKeysCount(int indvID)
        {
            Log.Debug("DeviceAddressBookBRAVALIAController.GetOneTouchKeyCount(): Started");
            return 0;
        }

        /// <summary>
        /// Gets count of individual OneTouchKeys on device. (not all)
        /// </summary>
        public int GetIndvOneTouchKeysCountFromDevice(int INDV_ID)
        {
            // Same flow as GetOneTouchKeysCountFromDevice, but the request asks only about the
            // keys of the given individual.
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.GetIndvOneTouchKeysCountFromDevice(): Started");

            try
            {
                Relogin();
                _oneTouchService.UserToken = _userToken;
                get_individual_address_one_touch_key_countRequest request = new get_individual_address_one_touch_key_countRequest();
                request.individual_id = INDV_ID;
                get_individual_address_one_touch_key_countResponse response = _oneTouchService.get_individual_address_one_touch_key_count(request);
                Log.InfoFormat("DeviceIndvAddressBookBRAVALIAController.GetIndvOneTouchKeysCountFromDevice(): oneTouchService result = {0}, isCountSpecified = {1}", response.result, response.countSpecified);
                if (response.result == RESULT_CODE_TYPE.success && response.countSpecified)
                {
                    return response.count;
                }
                Log.Info("DeviceIndvAddressBookBRAVALIAController.GetIndvOneTouchKeysCountFromDevice(): count = -1");
                return -1;
            }
            catch (Exception e)
            {
                Log.Error("DeviceIndvAddressBookBRAVALIAController.GetIndvOneTouchKeysCountFromDevice(): Exception caught:", e);
                return -1;
            }
        }

        /// <summary>
        /// Gets count of individual OneTouchKeys which are on device and during current session were added and not removed.
        /// </summary>
        public int GetIndvOneTouchKeysCount(int INDVID)
        {
            // A local estimate that makes no device call: loaded keys plus queued adds minus
            // queued removes. For example, 10 loaded, 2 added and 1 removed gives 11. Queued edits
            // do not change the count.
            int count = _oneTouchKeys.Length + _casheAddIndvOneTouchKeys.Count - _casheRemoveIndvOneTouchKeys.Count;
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.GetIndvOneTouchKeyCount(): Started");
            Log.InfoFormat("DeviceIndvAddressBookBRAVALIAController.GetIndvOneTouchKeyCount(): this.IndvoneTouchKeys.Length = {0}, casheAddGroups.Count = {1}, this.casheRemoveOneTouchKeys.Count = {2}, GetIndvOneTouchKeysCount() = {3}", _oneTouchKeys.Length, _casheAddIndvOneTouchKeys.Count, _casheRemoveIndvOneTouchKeys.Count, count);
            return count;
        }

        public void LoadOneTouchKeyDataViaCallback(OperationResultDelegate callback, int indvID)
        {
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.LoadOneTouchKeyDataViaCallback(): Started");
            // The cancel flag is reset before the caches are cleared. If it is set again by the
            // time clearing ends, the device read is skipped.
            this._cancelSubmit = false;
            this.CleanAllOneTouchKeyCaches();
            if (this._cancelSubmit)
            {
                return;
            }
            this.ReadAllOneTouchKeysFromDevice(callback, indvID);
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.LoadOneTouchKeyDataViaCallback(): Finished");
        }

        /// <summary>
        /// Queues a removal for every loaded key, submits the batch, then empties the caches. It
        /// always returns true. The real outcome is delivered through OnResultCompleted as a single
        /// Clear result.
        /// </summary>
        public bool ClearOneTouchKey()
        {
            Log.Debug("DeviceAddressBookBRAVALIAController.ClearOneToucKey(): Started");
            OperationResultDescription resultDescription = new OperationResultDescription(0, OperationResult.OK, "");
            // These are reset so that only errors raised during this clear are reported. After the
            // submit, a set _wasAnyError turns the result into Error carrying _firstMessage.
            _firstMessage = null;
            _wasAnyError = false;
            _enableFireEvent = false;
            try
            {
                // This loop must run before CleanAllOneTouchKeyCaches, because that call replaces
                // _oneTouchKeys with an empty array.
                foreach (ONE_TOUCH_KEY_ENTRY oneTouchKeyEntry in _oneTouchKeys)
                {
                    RemoveOneTouchKeyRecord(oneTouchKeyEntry.id, INDV_ID);
                }
                SubmitOneTouchKeys();
                CleanAllOneTouchKeyCaches();
                if (_wasAnyError)
                {
                    resultDescription.Message = _firstMessage;
                    resultDescription.Result = OperationResult.Error;
                }
            }
            catch (Exception e)
            {
                Log.Error("DeviceAddressBookBRAVALIAController.ClearOneToucKey(): Exception caught:", e);
                resultDescription.SetException(ConvertException(e));
            }
            finally
            {
                // Runs even when an exception is caught, so _enableFireEvent is always switched
                // back on afterwards.
                _enableFireEvent = true;
            }
            Log.Debug("DeviceAddressBookBRAVALIAController.ClearOneToucKey(): Finished");
            OnResultCompleted(new GroupOperationResultDescription(OperationType.Clear, resultDescription));
            return true;
        }

        private void CleanAllOneTouchKeyCaches()
        {
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.CleanAllOneTouchKeyCaches(): Started");
            _casheAddIndvOneTouchKeys.Clear();
            _casheEditIndvOneTouchKeys.Clear();
            _casheRemoveIndvOneTouchKeys.Clear();
            _addedIndvOneTouchKeys.Clear();
            // Uses an empty array rather than null, so the Length read in GetIndvOneTouchKeysCount
            // and the foreach in ClearOneTouchKey stay valid.
            _oneTouchKeys = new ONE_TOUCH_KEY_ENTRY[0];
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.CleanAllOneTouchKeyCaches(): Finished");
        }

        public void ReInitializeOneTouchKey()
        {
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.ReInitializeOneTouchKey(): Started");
            CleanAllOneTouchKeyCaches();
            // Reads again for the individual stored in INDV_ID, which AddOneTouchKeyRecord last
            // set. No callback is passed.
            ReadAllOneTouchKeysFromDevice(null, INDV_ID);
            Log.Debug("DeviceAddressBookBRAVALIAController.ReInitializeOneTouchKey(): Finished");
        }

        /// <summary>
        /// Sends the queued changes in a fixed order: adds first, then edits, then removes.
        /// </summary>
        public void SubmitOneTouchKeys()
        {
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.SubmitOneTouchKeys(): Started");
            _cancelSubmit = false;
            SubmitCasheAddOneTouchKeys();
            SubmitCacheEditOneTouchKeys();
            SubmitCacheRemoveOneTouchKeys();
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.SubmitOneTouchKeys(): Finished");
        }

        /// <summary>
        /// Prepares the device to receive new or modified OneTouchKey.
        /// </summary>
        /// <param name="oneTouchKey">IndvOneTouchKeyValue to be added.</param>
        /// <returns>Returns OneTouchKey'ID if successfully added record, negative value otherwise.</returns>
        public int AddOneTouchKeyRecord(IndvOneTouchKeyValue oneTouchKey)
        {
            Log.Debug("DeviceIndvAddressBookBRAVALIAController.AddIndvOneTouchKeyRecord(): Started");
            // Stores the key's individual ID in the shared INDV_ID field, which ClearOneTouchKey
            // and ReInitializeOneTouchKey later use.
            this.INDV_ID = oneTouchKey.IndvID;
            List<int> OneTouchKeyIDs = new List<int>();

            // 連絡先数の上限をオーバーしているか
            if (GetIndvOneTouchKeysCount(INDV_ID) >= _model.MaxOneTouchKeys)
            {
                Log.Info("DeviceIndvAddressBookBRAVALIAController.AddIndvOneTouchKeyRecord(): GetIndvOneTouchKeysCount() >= _model.MaxOneTouchKeys");
                GroupOperationResultDescription groupDescription = new GroupOperationResultDescription(OperationType.AddIndvOneTouchKey);
                // The error is reported against the key's OldId, with the limit filled into the
                // resource message. The key is not queued, and its current Id is returned
                // unchanged.
                OperationResultDescription oneTouchKeyDescription = new OperationResultDescription(oneTouchKey.OldId, OperationResult.Error, string.Format(ResourceService.GetString("AbMaxOneTouchKeyReach"), _model.MaxOneTouchKeys));
                groupDescription.Results.Add(oneTouchKeyDescription);
                OnResultCompleted(groupDescription);
                return oneTouchKey.Id;
            }

            // 短縮番号が存在するか
            if (oneTouchKey.Id < 0)
            {
                oneTouchKey.Id = GetMinimumUnusedNumberForOneTouchKey(OneTouchKeyIDs);
            }

            // The add cache is locked while the key is appended, so two additions at once cannot
            // corrupt the list.
            lock (_casheAddIndvOneTouchKeys)
            {
                _casheAddIndvOneTouchKeys.Add(oneTouchKey);
            }
            Log.Debug("DeviceAddressBookBRAVALIAController.AddOneTouchKeyRecord(): Finished");
            return oneTouchKey.Id;
        }
    }
}
