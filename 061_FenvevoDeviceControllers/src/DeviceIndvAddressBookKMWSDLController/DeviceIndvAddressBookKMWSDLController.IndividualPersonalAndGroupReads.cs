/*
 * Reads a single individual's personal and group address entries from the device over SOAP, and
 * converts raw device entries into the controller's value objects. Each read method re-logs in,
 * opens a server-side enumeration for the given individual ID and pulls pages until the device
 * answers code_invalid_number. It then destroys the enumeration. After each page it refreshes the
 * cached array and the model's count, and hands that page's converted entries to the optional
 * callback. The Get…By… converters build those callback values; isTOC limits them to summary
 * fields, and the fax and ifax support flags gate the fax fields.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Common.Logging;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{

    public partial class DeviceIndvAddressBookKMWSDLController : Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IDeviceIndvAddressBookController
    {

        #region Logic methods Read routine

        /// <summary>
        /// Pages through one individual's personal addresses on the device. It stores the result in
        /// _indivPersonalAddBook and _model.CountPersonalAddress and streams each page to callBack
        /// as a Loading group result. ID is the individual whose book is enumerated. clr only
        /// empties the cache before reading; if the loop ends normally, the cache is replaced by
        /// what this call read whether or not clr was set. Any failure is logged and rethrown as
        /// the exception returned by ConvertException.
        /// </summary>
        protected void ReadAllIndvPersonalRecordsFromDevice(OperationResultDelegate callBack, int ID, bool clr)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.ReadAllIndvPersonalRecordsFromDevice(): Started");
            try
            {
                // With clr false, readers of the cache still see the previous contents until the
                // first page arrives.
                if (clr)
                    _indivPersonalAddBook = new PERSONAL_ADDRESS_ENTRY[0];
                // The token is copied onto the service only after Relogin, so every request below
                // uses whatever _userToken Relogin leaves behind.
                Relogin();
                _service.UserToken = _userToken;
                create_individual_personal_address_enumerationRequest enumerationRequest = new create_individual_personal_address_enumerationRequest();
                // number is the page size the device uses for each
                // get_individual_personal_address_list call on this enumeration.
                enumerationRequest.number = maxReadContactsAtATime;
                enumerationRequest.individual_id = ID;

                create_individual_personal_address_enumerationResponse enumerationResponse = _service.create_individual_personal_address_enumeration(enumerationRequest);

                Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndvPersonalRecordsFromDevice(): enumerationResponse.result = {0}", enumerationResponse.result);
                // Any result other than code_ok here aborts before an enumeration handle is used,
                // so there is nothing to destroy yet.
                if (enumerationResponse.result != RESULT_CODE_TYPE.code_ok)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                }

                // Accumulates every page, so the cache and count below always reflect the running
                // total, not only the latest page.
                var listResult = new List<PERSONAL_ADDRESS_ENTRY>();
                while (true)
                {
                    // Cancellation is polled once per page, before the request. A cancelled read
                    // leaves the loop quietly and still stores the partial list and destroys the
                    // enumeration, with no exception.
                    if (_cancelSubmit) break;
                    get_individual_personal_address_listRequest listRequest = new get_individual_personal_address_listRequest();
                    listRequest.enumeration = enumerationResponse.enumeration;
                    get_individual_personal_address_listResponse listResponse = _service.get_individual_personal_address_list(listRequest);

                    Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndvPersonalRecordsFromDevice(): getListResponse.result = {0}", listResponse.result);
                    // code_busy retries the same enumeration after waitForAWhileConst with no
                    // retry limit. Because continue skips the end-of-data test below, only a
                    // different result or cancellation ends the wait.
                    switch (listResponse.result)
                    {
                        case RESULT_CODE_TYPE.code_busy:
                            Log.Info("DeviceAddressBookKMWSDLController.ReadAllIndvPersonalRecordsFromDevice(): Go to sleep for a while");
                            Thread.Sleep(waitForAWhileConst);
                            continue;
                        case RESULT_CODE_TYPE.code_ok:
                        // code_invalid_number still carries data: it is treated like code_ok for
                        // this page and then also ends the loop below. For example, with page size
                        // 50 and 120 entries, the pages could be ok(50), ok(50),
                        // invalid_number(20), giving a final count of 120.
                        case RESULT_CODE_TYPE.code_invalid_number:
                            if (listResponse.personal_address != null)
                            {
                                listResult.AddRange(listResponse.personal_address);
                                // The cache and count are updated per page so progress is visible
                                // while the read is still running.
                                _indivPersonalAddBook = listResult.ToArray();
                                _model.CountPersonalAddress = listResult.Count;

                                if (callBack != null)
                                {
                                    // The callback receives only this page's entries, converted
                                    // with isTOC false so each carries full FTP, SMB and fax
                                    // detail. A page with a null personal_address produces no
                                    // callback at all.
                                    GroupOperationResultDescription gord = new GroupOperationResultDescription(OperationType.Loading);
                                    foreach (var personalAddressEntry in listResponse.personal_address)
                                    {
                                        OperationResultDescription ord = new OperationResultDescription(GetIndvPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(personalAddressEntry, false, ID), OperationResult.PersonalAddress);
                                        gord.Results.Add(ord);
                                    }
                                    callBack.Invoke(this, gord);
                                }
                            }
                            break;
                        // Any other result code aborts the whole read, and the enumeration is not
                        // destroyed on this path.
                        default:
                            throw new IndvAddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                    }
                    // This is the normal end-of-data signal; code_ok keeps requesting further
                    // pages.
                    if (listResponse.result == RESULT_CODE_TYPE.code_invalid_number)
                    {
                        break;  
                    }
                }

                // Ensures the cache equals the accumulated list even when the loop was left by
                // cancellation before any page was stored.
                _indivPersonalAddBook = listResult.ToArray();

                destroy_individual_personal_address_enumerationRequest destroyEnumerationRequest = new destroy_individual_personal_address_enumerationRequest();
                destroyEnumerationRequest.enumeration = enumerationResponse.enumeration;
                // The destroy call runs only after a normal or cancelled loop exit, never after an
                // exception thrown inside the loop.
                destroy_individual_personal_address_enumerationResponse destroyEnumerationResponse = _service.destroy_individual_personal_address_enumeration(destroyEnumerationRequest);


                Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndvPersonalRecordsFromDevice(): destroyEnumerationResponse.result = {0}", destroyEnumerationResponse.result);
                // A failed destroy fails the whole read even though the cache already holds the
                // new data.
                if (destroyEnumerationResponse.result != RESULT_CODE_TYPE.code_ok)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                }

                if (_indivPersonalAddBook == null)
                    _indivPersonalAddBook = new PERSONAL_ADDRESS_ENTRY[0];
                Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndvPersonalRecordsFromDevice(): GetPersonalRecordsCount = {0}", _indivPersonalAddBook.Length);
            }
            catch (Exception e)
            {
                Log.Error("DeviceAddressBookKMWSDLController.ReadAllIndvPersonalRecordsFromDevice(): Exception caught:", e);
                // Every exception, including this method's own IndvAddressBookControllerException,
                // is passed through ConvertException, and the converted exception is thrown.
                throw ConvertException(e);
            }
        }

        
        /// <summary>
        /// Converts one device personal entry into an IndvPersonalAddressValue tagged with the
        /// owning individual ID. Its Id comes from ConvertID(ID, pae) rather than straight from the
        /// entry. name, email, ftp and smb information are dereferenced without a null check, so
        /// the entry must contain them. Fax and ifax blocks are read only when the device supports
        /// them and they are present. With isTOC true, only names, mail, host names and fax numbers
        /// or addresses are filled; everything else keeps the value object's defaults.
        /// </summary>
        public IndvPersonalAddressValue GetIndvPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(PERSONAL_ADDRESS_ENTRY pae, bool isTOC, int ID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(): isTOC = {0}", isTOC);
            InfoObject("DeviceIndvAddressBookKMWSDLController.GetIndvPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(): (1) pae:", pae);
            IndvPersonalAddressValue pav = new IndvPersonalAddressValue();
            pav.IndvID = ID;
            pav.Id = ConvertID(ID, pae);
            // ConvertToNotNullString is applied to each string field, so the string fields filled
            // below go through that conversion instead of being assigned raw from the entry.
            pav.DisplayName = ConvertToNotNullString(pae.name_information.name);
            pav.DisplayNameKana = ConvertToNotNullString(pae.name_information.furigana);
            pav.MailAddress = ConvertToNotNullString(pae.email_information.address);
            pav.FtpHostName = ConvertToNotNullString(pae.ftp_information.server_name);
            pav.SmbHostName = ConvertToNotNullString(pae.smb_information.server_name);

            // Both conditions are needed: an unsupported fax feature leaves FaxNumber at its
            // default even if the entry carries fax data.
            if (isFaxSupported && pae.fax_information != null)
            {
                pav.FaxNumber = ConvertToNotNullString(pae.fax_information.fax_number);
            }
            if (isIFaxSupported && pae.ifax_information != null)
            {
                pav.InetFAXAddr = ConvertToNotNullString(pae.ifax_information.address);
            }

            // Credentials, paths, ports and detailed fax and ifax settings are copied only for
            // full (non-TOC) conversions.
            if (!isTOC)
            {
                pav.FtpPath = ConvertToNotNullString(pae.ftp_information.file_path);
                pav.FtpLoginName = ConvertToNotNullString(pae.ftp_information.login_name);
                pav.FtpLoginPasswd = ConvertToNotNullString(pae.ftp_information.login_password);
                // Ports are copied only when the device marked them as specified; otherwise
                // FtpPort and SmbPort keep their defaults instead of becoming the wire value.
                if (pae.ftp_information.port_numberSpecified)
                {
                    pav.FtpPort = pae.ftp_information.port_number;
                }
                pav.SmbPath = ConvertToNotNullString(pae.smb_information.file_path);
                pav.SmbLoginName = ConvertToNotNullString(pae.smb_information.login_name);
                pav.SmbLoginPasswd = ConvertToNotNullString(pae.smb_information.login_password);
                if (pae.smb_information.port_numberSpecified)
                {
                    pav.SmbPort = pae.smb_information.port_number;
                }

                if (isFaxSupported && pae.fax_information != null)
                {
                    pav.SendAddrName = ConvertToNotNullString(pae.fax_information.destination);
                    pav.SendCorpName = ConvertToNotNullString(pae.fax_information.company);
                    pav.SendPostName = ConvertToNotNullString(pae.fax_information.department);
                    // honorific_none maps to 2 and honorific_corresponder to 1. Any other
                    // honorific passes through as its underlying enum integer.
                    switch (pae.fax_information.honorific)
                    {
                        case HONORIFIC_TYPE.honorific_none: pav.SendKeisyou = 2; break;
                        case HONORIFIC_TYPE.honorific_corresponder: pav.SendKeisyou = 1; break;
                        default: pav.SendKeisyou = (int)pae.fax_information.honorific; break;
                    }
                    pav.FaxSubaddress = ConvertToNotNullString(pae.fax_information.fcode_sub_address);
                    pav.FaxPassword = ConvertToNotNullString(pae.fax_information.fcode_password);
                    pav.FaxCommSpeed = ConvertIntToFaxStartSpeed(pae.fax_information.connection_begining_speed);
                    pav.FaxECM = ConvertON_OFF_TYPEToFaxOnOff(pae.fax_information.ecm);
                    pav.FaxEncryptKeyNumber = pae.fax_information.code_key_id;
                    // Encryption is not a separate device field. It is derived from the key
                    // number, so key id 3 gives On and 0 gives Off.
                    pav.FaxEncryption = pav.FaxEncryptKeyNumber > 0 ? IndvPersonalAddressValue.FaxOnOff.On : IndvPersonalAddressValue.FaxOnOff.Off;
                    pav.FaxEncryptBoxEnabled = ConvertON_OFF_TYPEToFaxOnOff(pae.fax_information.code_box_setting);
                    // The box number is left-padded with zeros to at least four characters. For
                    // example, 7 becomes "0007", while 12345 stays "12345" because padding never
                    // truncates.
                    string indxID = pae.fax_information.code_box_number.ToString();
                    while (indxID.Length < 4) indxID = "0" + indxID;
                    pav.FaxEncryptBoxID = indxID;
                }
                if (isIFaxSupported && pae.ifax_information != null)
                {
                    pav.InetFAXMode = ConvertFAX_MODE_TYPEToIFaxMode(pae.ifax_information.mode);
                    // Resolution and data size are stored as the integer values of the converted
                    // enums, not as the enums themselves.
                    pav.InetFAXResolution = (int)ConvertFAX_MODE_TYPEToIFaxResolutionMode(pae.ifax_information.send_resolution);
                    pav.IFaxSendModeType = ConvertSENDINGMODETYPEToIFaxSENDINGMode(pae.ifax_information.sending_mode);
                    pav.InetFAXFileType = ConvertIFAX_IMAGE_FILE_FORMAT_TYPEToIFaxFileFormat(pae.ifax_information.file_format);
                    pav.InetFAXDataSize = (int)ConvertSENDING_SIZE_TYPEToIFaxPaperSize(pae.ifax_information.file_size);
                }
            }
            Log.InfoObject("DeviceAddressBookKMWSDLController.GetIndvPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(): (2) pav:", pav);
            return pav;
        }

        /// <summary>
        /// Group counterpart of ReadAllIndvPersonalRecordsFromDevice, with the same enumeration,
        /// paging, busy-retry, cancellation and destroy sequence. It differs in four ways: it pages
        /// by maxReadGroupsAtATime, fills _indivGroupAddBook and _model.CountGroupAddress, reports
        /// each entry as OperationResult.GrpupAddress, and uses the "ab_internal" resource text for
        /// its errors.
        /// </summary>
        protected void ReadAllIndvGroupRecordsFromDevice(OperationResultDelegate callBack, int ID, bool clr)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.ReadAllIndvGroupRecordsFromDevice(): Started");
            try
            {
                // Without clr, the old group cache stays visible until the first page or the end
                // of the loop replaces it.
                if (clr)
                    _indivGroupAddBook = new GROUP_ADDRESS_ENTRY[0];
                Relogin();
                _service.UserToken = _userToken;
                create_individual_group_address_enumerationRequest enumerationRequest = new create_individual_group_address_enumerationRequest();
                enumerationRequest.number = maxReadGroupsAtATime;
                enumerationRequest.individual_id = ID;

                create_individual_group_address_enumerationResponse enumerationResponse = _service.create_individual_group_address_enumeration(enumerationRequest);

                Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndvGroupRecordsFromDevice(): enumerationResponse.result = {0}", enumerationResponse.result);
                // A rejected enumeration request ends the read here, before any handle needs
                // destroying.
                if (enumerationResponse.result != RESULT_CODE_TYPE.code_ok)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
                }

                var listResult = new List<GROUP_ADDRESS_ENTRY>();
                while (true)
                {
                    if (_cancelSubmit) break;
                    get_individual_group_address_listRequest listRequest = new get_individual_group_address_listRequest();
                    listRequest.enumeration = enumerationResponse.enumeration;
                    get_individual_group_address_listResponse listResponse = _service.get_individual_group_address_list(listRequest);

                    Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndvGroupRecordsFromDevice(): getListResponse.result = {0}", listResponse.result);
                    switch (listResponse.result)
                    {
                        // Busy results retry indefinitely; continue bypasses the end-of-data check
                        // until the device reports something else or the read is cancelled.
                        case RESULT_CODE_TYPE.code_busy:
                            Log.Info("DeviceAddressBookKMWSDLController.ReadAllIndvGroupRecordsFromDevice(): Go to sleep for a while");
                            Thread.Sleep(waitForAWhileConst);
                            continue;
                        case RESULT_CODE_TYPE.code_ok:
                        case RESULT_CODE_TYPE.code_invalid_number:
                            if (listResponse.group_address != null)
                            {
                                // The cache and count follow the running total across pages, while
                                // the callback below gets only this page.
                                listResult.AddRange(listResponse.group_address);
                                _indivGroupAddBook = listResult.ToArray();
                                _model.CountGroupAddress = listResult.Count;

                                if (callBack != null)
                                {
                                    GroupOperationResultDescription gord = new GroupOperationResultDescription(OperationType.Loading);
                                    foreach (var groupAddressEntry in listResponse.group_address)
                                    {
                                        // Group entries are converted with isTOC false, so each
                                        // callback value includes its member ID lists.
                                        OperationResultDescription ord = new OperationResultDescription(GetIndvGroupAddressValueByGROUP_ADDRESS_ENTRY(groupAddressEntry, false, ID), OperationResult.GrpupAddress);
                                        gord.Results.Add(ord);
                                    }
                                    callBack.Invoke(this, gord);
                                }
                            }
                            break;
                        default:
                            throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
                    }
                    // code_invalid_number, after its page has been stored, is the only normal way
                    // out besides cancellation.
                    if (listResponse.result == RESULT_CODE_TYPE.code_invalid_number)
                    {
                        break;  
                    }
                }

                // Covers the cancelled case so the cache always matches the accumulated list after
                // the loop.
                _indivGroupAddBook = listResult.ToArray();

                destroy_individual_group_address_enumerationRequest destroyEnumerationRequest = new destroy_individual_group_address_enumerationRequest();
                destroyEnumerationRequest.enumeration = enumerationResponse.enumeration;
                destroy_individual_group_address_enumerationResponse destroyEnumerationResponse = _service.destroy_individual_group_address_enumeration(destroyEnumerationRequest);


                Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndvGroupRecordsFromDevice(): destroyEnumerationResponse.result = {0}", destroyEnumerationResponse.result);
                // A failed destroy fails the read after the new group data has already been
                // cached.
                if (destroyEnumerationResponse.result != RESULT_CODE_TYPE.code_ok)
                {
                    throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
                }

                if (_indivGroupAddBook == null)
                    _indivGroupAddBook = new GROUP_ADDRESS_ENTRY[0];
                Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllIndvGroupRecordsFromDevice(): GetGroupRecordsCount = {0}", _indivGroupAddBook.Length);
            }
            catch (Exception e)
            {
                Log.Error("DeviceAddressBookKMWSDLController.ReadAllIndvGroupRecordsFromDevice(): Exception caught:", e);
                throw ConvertException(e);
            }
        }


        /// <summary>
        /// Same conversion as GetIndvPersonalAddressValueByPERSONAL_ADDRESS_ENTRY, with two
        /// differences: IndvID is never set, and Id is taken directly from name_information.id
        /// without ConvertID. Values from this method therefore carry no individual ID beyond the
        /// value object's default.
        /// </summary>
        public IndvPersonalAddressValue GetPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(PERSONAL_ADDRESS_ENTRY pae, bool isTOC)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.GetPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.GetPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(): isTOC = {0}", isTOC);
            InfoObject("DeviceAddressBookKMWSDLController.GetPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(): (1) pae:", pae);

            IndvPersonalAddressValue pav = new IndvPersonalAddressValue();
            // Using the raw device id means this Id may differ from the ConvertID-based Id
            // produced for the same entry by the individual variant.
            pav.Id = pae.name_information.id;
            pav.DisplayName = ConvertToNotNullString(pae.name_information.name);
            pav.DisplayNameKana = ConvertToNotNullString(pae.name_information.furigana);
            pav.MailAddress = ConvertToNotNullString(pae.email_information.address);
            pav.FtpHostName = ConvertToNotNullString(pae.ftp_information.server_name);
            pav.SmbHostName = ConvertToNotNullString(pae.smb_information.server_name);

            if (isFaxSupported && pae.fax_information != null)
            {
                pav.FaxNumber = ConvertToNotNullString(pae.fax_information.fax_number);
            }
            if (isIFaxSupported && pae.ifax_information != null)
            {
                pav.InetFAXAddr = ConvertToNotNullString(pae.ifax_information.address);
            }

            if (!isTOC)
            {
                pav.FtpPath = ConvertToNotNullString(pae.ftp_information.file_path);
                pav.FtpLoginName = ConvertToNotNullString(pae.ftp_information.login_name);
                pav.FtpLoginPasswd = ConvertToNotNullString(pae.ftp_information.login_password);
                if (pae.ftp_information.port_numberSpecified)
                {
                    pav.FtpPort = pae.ftp_information.port_number;
                }
                pav.SmbPath = ConvertToNotNullString(pae.smb_information.file_path);
                pav.SmbLoginName = ConvertToNotNullString(pae.smb_information.login_name);
                pav.SmbLoginPasswd = ConvertToNotNullString(pae.smb_information.login_password);
                if (pae.smb_information.port_numberSpecified)
                {
                    pav.SmbPort = pae.smb_information.port_number;
                }

                if (isFaxSupported && pae.fax_information != null)
                {
                    pav.SendAddrName = ConvertToNotNullString(pae.fax_information.destination);
                    pav.SendCorpName = ConvertToNotNullString(pae.fax_information.company);
                    pav.SendPostName = ConvertToNotNullString(pae.fax_information.department);
                    // Same honorific mapping as the individual variant: none becomes 2,
                    // corresponder becomes 1, anything else is its enum integer.
                    switch (pae.fax_information.honorific)
                    {
                        case HONORIFIC_TYPE.honorific_none: pav.SendKeisyou = 2; break;
                        case HONORIFIC_TYPE.honorific_corresponder: pav.SendKeisyou = 1; break;
                        default: pav.SendKeisyou = (int)pae.fax_information.honorific; break;
                    }
                    pav.FaxSubaddress = ConvertToNotNullString(pae.fax_information.fcode_sub_address);
                    pav.FaxPassword = ConvertToNotNullString(pae.fax_information.fcode_password);
                    pav.FaxCommSpeed = ConvertIntToFaxStartSpeed(pae.fax_information.connection_begining_speed);
                    pav.FaxECM = ConvertON_OFF_TYPEToFaxOnOff(pae.fax_information.ecm);
                    pav.FaxEncryptKeyNumber = pae.fax_information.code_key_id;
                    // On exactly when the device reports a positive key id.
                    pav.FaxEncryption = pav.FaxEncryptKeyNumber > 0 ? IndvPersonalAddressValue.FaxOnOff.On : IndvPersonalAddressValue.FaxOnOff.Off;
                    pav.FaxEncryptBoxEnabled = ConvertON_OFF_TYPEToFaxOnOff(pae.fax_information.code_box_setting);
                    // Zero-padded to at least four characters, for example 42 becomes "0042".
                    string indxID = pae.fax_information.code_box_number.ToString();
                    while (indxID.Length < 4) indxID = "0" + indxID;
                    pav.FaxEncryptBoxID = indxID;
                }
                if (isIFaxSupported && pae.ifax_information != null)
                {
                    pav.InetFAXMode = ConvertFAX_MODE_TYPEToIFaxMode(pae.ifax_information.mode);
                    pav.InetFAXResolution = (int)ConvertFAX_MODE_TYPEToIFaxResolutionMode(pae.ifax_information.send_resolution);
                    pav.IFaxSendModeType = ConvertSENDINGMODETYPEToIFaxSENDINGMode(pae.ifax_information.sending_mode);
                    pav.InetFAXFileType = ConvertIFAX_IMAGE_FILE_FORMAT_TYPEToIFaxFileFormat(pae.ifax_information.file_format);
                    pav.InetFAXDataSize = (int)ConvertSENDING_SIZE_TYPEToIFaxPaperSize(pae.ifax_information.file_size);
                }
            }
            Log.InfoObject("DeviceAddressBookKMWSDLController.GetPersonalAddressValueByPERSONAL_ADDRESS_ENTRY(): (2) pav:", pav);
            return pav;
        }

        /// <summary>
        /// Converts one device group entry into an IndvGroupAddressValue for individual ID. It
        /// splits the group's members into per-destination ID arrays. Group names are copied raw,
        /// so unlike the personal converters they can be null. With isTOC true, only the identity
        /// and names are filled.
        /// </summary>
        public IndvGroupAddressValue GetIndvGroupAddressValueByGROUP_ADDRESS_ENTRY(GROUP_ADDRESS_ENTRY gae, bool isTOC, int ID)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetIndvGroupAddressValueByGROUP_ADDRESS_ENTRY(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetIndvGroupAddressValueByGROUP_ADDRESS_ENTRY(): isTOC = {0}", isTOC);
            InfoObject("DeviceIndvAddressBookKMWSDLController.GetIndvGroupAddressValueByGROUP_ADDRESS_ENTRY(): (1) gae:", gae);
            IndvGroupAddressValue gav = new IndvGroupAddressValue();
            gav.IndvID = ID;
            // The group's Id uses the same ConvertID(ID, …) mapping as its members below, so
            // member IDs and personal entry IDs from the individual converter are derived the same
            // way.
            gav.Id = ConvertID(ID, gae);
            gav.DisplayName = gae.name_information.name;
            gav.DisplayNameKana = gae.name_information.furigana;

            // The member arrays are built only for full conversions; a TOC value leaves all ID
            // arrays at their defaults.
            if (!isTOC)
            {
                var smb = new List<int>();
                var ftp = new List<int>();
                var mail = new List<int>();
                var fax = new List<int>();
                var ifax = new List<int>();
                // With no registration information, the group still gets empty SMB, FTP and mail
                // arrays, not null ones.
                if (gae.group_address_registration_information != null)
                {
                    foreach (GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY record in gae.group_address_registration_information)
                    {
                        int indx = ConvertID(ID, record.personal_address);
                        // Each member is filed under its address type. A member whose type matches
                        // none of the five cases is silently dropped, and the same personal ID can
                        // appear in several arrays.
                        switch (record.type)
                        {
                            case ADDRESS_TYPE.smb: smb.Add(indx); break;
                            case ADDRESS_TYPE.ftp: ftp.Add(indx); break;
                            case ADDRESS_TYPE.mail: mail.Add(indx); break;
                            case ADDRESS_TYPE.fax: fax.Add(indx); break;
                            case ADDRESS_TYPE.ifax: ifax.Add(indx); break;
                        }
                    }
                }
                gav.IdSMB = smb.ToArray();
                gav.IdFTP = ftp.ToArray();
                gav.IdMail = mail.ToArray();
                // On devices without fax or ifax support, IdFAX and IdIFax are never assigned and
                // fax members collected above are discarded.
                if (isFaxSupported)
                {
                    gav.IdFAX = fax.ToArray();
                }
                if (isIFaxSupported)
                {
                    gav.IdIFax = ifax.ToArray();
                }
            }
            Log.InfoObject("DeviceIndvAddressBookKMWSDLController.GetIndvGroupAddressValueByGROUP_ADDRESS_ENTRY(): (2) gav:", gav);
            return gav;
        }

        #endregion
    }

}
