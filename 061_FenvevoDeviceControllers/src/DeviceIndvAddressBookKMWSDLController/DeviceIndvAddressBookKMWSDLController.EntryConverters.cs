/*
 * Translates between the controller's personal and group address values and the SOAP address book
 * entry types the device exchanges. A personal value is turned into a PERSONAL_ADDRESS_ENTRY.
 * Group entries are converted in both directions. The instance flags isFaxSupported and
 * isIFaxSupported decide whether fax and Internet-fax sections are built or read at all. The isTOC
 * argument limits a conversion to identifying fields and skips the detailed settings. When a group
 * value is turned into an entry, each member is resolved against locally held personal entries.
 * The static converters map enum, flag and string values between the two models and are used by
 * the entry builders.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using log4net;
using Fenvevo.Core.Common;
using Fenvevo.Core.Common.Logging;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Controllers.UserController;

namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    public partial class DeviceIndvAddressBookKMWSDLController:DeviceAddressBookIndividualController.IDeviceIndvAddressBookController
    {
        #region - methods -
        #region - HostType-: SMB, FAX, FTP, and E-mail        
        /// <summary>
        /// Builds a device entry from a personal address value. When isTOC is true, only names,
        /// mail address, FTP and SMB host names, fax number and Internet-fax address are copied.
        /// When it is false, paths, logins, ports and the full fax and Internet-fax settings are
        /// added too. The result is only returned; nothing is sent from here.
        /// </summary>
        public PERSONAL_ADDRESS_ENTRY GetPERSONAL_ADDRESS_ENTRYByPersonalAddressValue(IndvPersonalAddressValue pav, bool isTOC)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetPERSONAL_ADDRESS_ENTRYByPersonalAddressValue(): Started");
            Log.InfoFormat("DeviceIndvAddressBookKMWSDLController.GetPERSONAL_ADDRESS_ENTRYByPersonalAddressValue(): isTOC = {0}", isTOC);
            Log.InfoObject("DeviceIndvAddressBookKMWSDLController.GetPERSONAL_ADDRESS_ENTRYByPersonalAddressValue(): (1) pav: ", pav);

            int indvID = pav.IndvID;
            int id = pav.Id;

            // The email, FTP, name and SMB sections are created unconditionally so the later
            // assignments never hit a null section. The fax sections exist only when the device
            // supports them, and every later fax write is guarded by the same flag.
            PERSONAL_ADDRESS_ENTRY entry = new PERSONAL_ADDRESS_ENTRY();
            entry.email_information = new EMAIL_INFORMATION_ENTRY();
            entry.ftp_information = new FTP_INFORMATION_ENTRY();
            entry.name_information = new NAME_INFORMATION_ENTRY();
            entry.smb_information = new SMB_INFORMATION_ENTRY();

            if (isFaxSupported)
            {
                entry.fax_information = new FAX_INFORMATION_ENTRY();
            }
            if (isIFaxSupported)
            {
                entry.ifax_information = new IFAX_INFORMATION_ENTRY();
            }

            // The entry id is derived from both the owner id and the address id through ConvertID.
            // idSpecified must be true because the XML serializer omits a value-type field unless
            // its matching Specified flag is set; this applies to every *Specified assignment
            // below.
            entry.name_information.id = ConvertID(indvID, id);
            entry.name_information.idSpecified = true;
            entry.name_information.name = pav.DisplayName;
            // When the locale has no reading subname, the display name is reused as furigana, so
            // that field is still filled.
            entry.name_information.furigana = LocaleChecker.IsSubnameAvailable ? pav.DisplayNameKana : pav.DisplayName;

            entry.email_information.address = pav.MailAddress;

            entry.ftp_information.server_name = pav.FtpHostName;

            entry.smb_information.server_name = pav.SmbHostName;

            if (isFaxSupported)
            {
                entry.fax_information.fax_number = pav.FaxNumber;
            }
            if (isIFaxSupported)
            {
                entry.ifax_information.address = pav.InetFAXAddr;
            }

            if (!isTOC)
            {
                entry.ftp_information.file_path = pav.FtpPath;
                entry.ftp_information.login_name = pav.FtpLoginName;
                entry.ftp_information.login_password = pav.FtpLoginPasswd;
                // The Specified flag is set before the port value, but both are written before the
                // entry is returned, so the order does not matter.
                entry.ftp_information.port_numberSpecified = true;
                entry.ftp_information.port_number = pav.FtpPort;

                entry.smb_information.file_path = pav.SmbPath;
                entry.smb_information.login_name = pav.SmbLoginName;
                entry.smb_information.login_password = pav.SmbLoginPasswd;
                entry.smb_information.port_numberSpecified = true;
                entry.smb_information.port_number = pav.SmbPort;

                if (isFaxSupported)
                {
                    entry.fax_information.destination = pav.SendAddrName;
                    entry.fax_information.company = pav.SendCorpName;
                    entry.fax_information.department = pav.SendPostName;

                    // The honorific is only sent when the device supports it; otherwise
                    // honorificSpecified stays false and the field is left out of the request.
                    if (this.isKeisyouSupported)
                    {
                        entry.fax_information.honorificSpecified = true;

                        // SendKeisyou 1 maps to DearSir and 2 to Madam. Any other number is cast
                        // straight to HONORIFIC_TYPE, so it must already match a member's
                        // underlying value.
                        if (pav.SendKeisyou == 1)
                        {
                            entry.fax_information.honorific = HONORIFIC_TYPE.DearSir;
                        }
                        else if (pav.SendKeisyou == 2)
                        {
                            entry.fax_information.honorific = HONORIFIC_TYPE.Madam;
                        }
                        else
                        {
                            entry.fax_information.honorific = (HONORIFIC_TYPE)pav.SendKeisyou;
                        }
                    }

                    entry.fax_information.fcode_sub_address = pav.FaxSubaddress;
                    entry.fax_information.fcode_password = pav.FaxPassword;
                    entry.fax_information.connection_begining_speedSpecified = true;
                    // The start speed is sent as a plain bit rate. For example, BPS_14400 becomes
                    // 14400.
                    entry.fax_information.connection_begining_speed = ConvertFaxStartSpeedToInt(pav.FaxCommSpeed);
                    entry.fax_information.ecmSpecified = true;
                    entry.fax_information.ecm = ConvertFaxOnOffToON_OFF_TYPE(pav.FaxECM);

                    entry.fax_information.code_send_settingSpecified = true;
                    entry.fax_information.code_send_setting = ConvertFaxOnOffToON_OFF_TYPE(pav.FaxEncryption);

                    // code_send_setting was already set from FaxEncryption above; each branch here
                    // writes it again with the same result. When encryption is on, the key number
                    // is sent and the F-code fields are blanked. When it is off, a key id of 0 is
                    // still sent with its Specified flag set.
                    if (pav.FaxEncryption == IndvPersonalAddressValue.FaxOnOff.On)
                    {
                        entry.fax_information.code_send_setting = ON_OFF_TYPE.On;
                        entry.fax_information.code_key_id = pav.FaxEncryptKeyNumber;
                        entry.fax_information.code_key_idSpecified = true;

                        // set fcode_sub_address and fcode_password as empty string to prevent device error
                        // default value could not pass device checking
                        entry.fax_information.fcode_sub_address = string.Empty;
                        entry.fax_information.fcode_password = string.Empty;
                    }
                    else
                    {
                        entry.fax_information.code_send_setting = ON_OFF_TYPE.Off;
                        entry.fax_information.code_key_id = 0;
                        entry.fax_information.code_key_idSpecified = true;
                    }

                    entry.fax_information.code_box_settingSpecified = true;
                    entry.fax_information.code_box_setting = ConvertFaxOnOffToON_OFF_TYPE(pav.FaxEncryptBoxEnabled);
                    int boxnumber;
                    // The TryParse result is ignored, so a null, empty or non-numeric box ID
                    // leaves boxnumber at 0. For example, "12" sends 12 and "" sends 0.
                    int.TryParse(pav.FaxEncryptBoxID, out boxnumber);
                    entry.fax_information.code_box_numberSpecified = true;
                    entry.fax_information.code_box_number = boxnumber;
                }

                if (isIFaxSupported)
                {
                    entry.ifax_information.modeSpecified = true;
                    entry.ifax_information.mode = ConvertIFaxModeToFAX_MODE_TYPE(pav.InetFAXMode);

                    // InetFAXResolution is stored as a number and cast to the IFaxResolution flag
                    // set, which expands into one array element per supported flag that is set. No
                    // Specified flag is set because the field is an array.
                    entry.ifax_information.send_resolution = ConvertIFaxResolutionModeToFAX_MODE_TYPE((IndvPersonalAddressValue.IFaxResolution)pav.InetFAXResolution);

                    entry.ifax_information.file_formatSpecified = true;
                    entry.ifax_information.file_format = ConvertIFaxFileFormatToIFAX_IMAGE_FILE_FORMAT_TYPE(pav.InetFAXFileType);

                    entry.ifax_information.file_sizeSpecified = true;
                    // The stored paper size number is cast to IFaxPaperSize before it is looked up
                    // as a sending size.
                    entry.ifax_information.file_size = ConvertIFaxPaperSizeToSENDING_SIZE_TYPE((IndvPersonalAddressValue.IFaxPaperSize)pav.InetFAXDataSize);
                    entry.ifax_information.sending_mode = ConvertIFaxSENDINGModeToSENDING_MODE_TYPE(pav.IFaxSendModeType);
                    entry.ifax_information.sending_modeSpecified = true;
                }
            }

            InfoObject("DeviceIndvAddressBookKMWSDLController.GetPERSONAL_ADDRESS_ENTRYByPersonalAddressValue() pae:", entry);
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetPERSONAL_ADDRESS_ENTRYByPersonalAddressValue(): Finished");

            return entry;
        }
        #endregion

        /// <summary>
        /// Reads a device group entry into a group value. Id and names are copied directly. Unless
        /// isTOC is true, the members are sorted into one id list per address type.
        /// </summary>
        public IndvGroupAddressValue GetGroupAddressValueByGROUP_ADDRESS_ENTRY(GROUP_ADDRESS_ENTRY gae, bool isTOC)
        {
            Log.Debug("DeviceAddressBookKMWSDLController.GetGroupAddressValueByGROUP_ADDRESS_ENTRY(): Started");
            Log.InfoFormat("DeviceAddressBookKMWSDLController.GetGroupAddressValueByGROUP_ADDRESS_ENTRY(): isTOC = {0}", isTOC);
            InfoObject("DeviceAddressBookKMWSDLController.GetGroupAddressValueByGROUP_ADDRESS_ENTRY(): (1) gae:", gae);
            IndvGroupAddressValue gav = new IndvGroupAddressValue();

            // The id is copied as the device reports it, with no reverse of the ConvertID step
            // used when building entries.
            gav.Id = gae.name_information.id;
            gav.DisplayName = gae.name_information.name;
            gav.DisplayNameKana = gae.name_information.furigana;


            if (!isTOC)
            {
                List<int> smbList = new List<int>();
                List<int> ftpList = new List<int>();
                List<int> mailList = new List<int>();
                List<int> faxList = new List<int>();
                List<int> ifaxList = new List<int>();
                // A group with no registrations yields empty arrays rather than null for the SMB,
                // FTP and mail lists, and for the fax lists when those are supported.
                if (null != gae.group_address_registration_information)
                {
                    foreach (GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY grie in gae.group_address_registration_information)
                    {
                        int memberId = grie.personal_address.name_information.id;
                        // The switch has no default, so a registration whose type is not one of
                        // the five listed is dropped silently. The same member id can appear in
                        // several lists if it is registered under several types.
                        switch (grie.type)
                        {
                            case ADDRESS_TYPE.Smb:
                                smbList.Add(memberId);
                                break;
                            case ADDRESS_TYPE.Ftp:
                                ftpList.Add(memberId);
                                break;
                            case ADDRESS_TYPE.Mail:
                                mailList.Add(memberId);
                                break;
                            case ADDRESS_TYPE.Fax:
                                faxList.Add(memberId);
                                break;
                            case ADDRESS_TYPE.IFax:
                                ifaxList.Add(memberId);
                                break;
                        }
                    }
                }
                gav.IdSMB = smbList.ToArray();
                gav.IdFTP = ftpList.ToArray();
                gav.IdMail = mailList.ToArray();
                // When fax or Internet fax is unsupported, those lists are collected but not
                // assigned, so IdFAX and IdIFax keep whatever the new value object starts with.
                if (isFaxSupported)
                {
                    gav.IdFAX = faxList.ToArray();
                }
                if (isIFaxSupported)
                {
                    gav.IdIFax = ifaxList.ToArray();
                }
            }

            Log.InfoObject("DeviceAddressBookKMWSDLController.GetGroupAddressValueByGROUP_ADDRESS_ENTRY(): (2) gav:", gav);

            return gav;
        }

        /// <summary>
        /// Builds a device group entry from a group value. Every member id becomes a registration
        /// entry in this order: SMB, FTP, mail, fax, Internet fax. A member missing from the local
        /// personal entries makes the whole call throw.
        /// </summary>
        public GROUP_ADDRESS_ENTRY GetGROUP_ADDRESS_ENTRYByGroupAddressValue(IndvGroupAddressValue gav)
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetGROUP_ADDRESS_ENTRYByGroupAddressValue(): Started");
            Log.InfoObject("DeviceIndvAddressBookKMWSDLController.GetGROUP_ADDRESS_ENTRYByGroupAddressValue(): (1) gav:", gav);

            int indvID = gav.IndvID;
            int id = gav.Id;

            GROUP_ADDRESS_ENTRY gae = new GROUP_ADDRESS_ENTRY();
            gae.address_number = gav.Id;
            gae.name_information = new NAME_INFORMATION_ENTRY();
            gae.name_information.id = ConvertID(indvID, id);
            gae.name_information.idSpecified = true;
            // Both names are converted with ConvertToNotNullString, so a null name is sent as an
            // empty string instead of being omitted.
            gae.name_information.furigana = ConvertToNotNullString(LocaleChecker.IsSubnameAvailable ? gav.DisplayNameKana : gav.DisplayName);
            gae.name_information.name = ConvertToNotNullString(gav.DisplayName);

            List<GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY> grieList = new List<GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY>();
            // The member arrays are iterated directly, so IdSMB, IdFTP and IdMail are expected to
            // be non-null. The fax arrays are only read when their feature flag is on.
            foreach (int memberId in gav.IdSMB)
            {
                grieList.Add(CreateRegistrationEntry(ADDRESS_TYPE.Smb, memberId, indvID));
            }
            foreach (int memberId in gav.IdFTP)
            {
                grieList.Add(CreateRegistrationEntry(ADDRESS_TYPE.Ftp, memberId, indvID));
            }
            foreach (int memberId in gav.IdMail)
            {
                grieList.Add(CreateRegistrationEntry(ADDRESS_TYPE.Mail, memberId, indvID));
            }
            if (isFaxSupported)
            {
                foreach (int memberId in gav.IdFAX)
                {
                    grieList.Add(CreateRegistrationEntry(ADDRESS_TYPE.Fax, memberId, indvID));
                }
            }

            if (isIFaxSupported)
            {
                foreach (int memberId in gav.IdIFax)
                {
                    grieList.Add(CreateRegistrationEntry(ADDRESS_TYPE.IFax, memberId, indvID));
                }
            }

            // address_number ends up as the member count rather than the group id assigned above.
            // For example, two SMB members and one mail member give three registrations and an
            // address_number of 3. With no members, the registration array is set to null and the
            // count to 0.
            if (grieList.Count > 0)
            {
                gae.group_address_registration_information = grieList.ToArray();
                gae.address_number = grieList.Count;
            }
            else
            {
                gae.group_address_registration_information = null;
                gae.address_number = 0;
            }

            InfoObject("DeviceIndvAddressBookKMWSDLController.GetGROUP_ADDRESS_ENTRYByGroupAddressValue(): (1) gae:", gae);

            return gae;
        }

        /// <summary>
        /// Resolves one member through GetIndvPersonalAddressEntryFromLocal, using memberId and
        /// indvID. It returns a registration that carries the address type and only the id of the
        /// found entry.
        /// </summary>
        private GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY CreateRegistrationEntry(ADDRESS_TYPE address_type, int memberId, int indvID)
        {
            PERSONAL_ADDRESS_ENTRY pae = this.GetIndvPersonalAddressEntryFromLocal(memberId, indvID);

            // A member that cannot be found locally stops the conversion with a localized internal
            // error, so no partial group is ever returned.
            if (pae == null)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.CreateRegistrationEntry(): Cannot find pae");
                throw new IndvAddressBookControllerException(ResourceService.GetString("ab_internal"));
            }

            GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY grie = new GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY();
            grie.type = address_type;
            grie.personal_address = new PERSONAL_ADDRESS_ENTRY();
            grie.personal_address.name_information = new NAME_INFORMATION_ENTRY();
            // The id comes from the locally found entry rather than from memberId, so the
            // registration uses the same id form as that stored entry.
            grie.personal_address.name_information.id = pae.name_information.id;
            grie.personal_address.name_information.idSpecified = true;
            // Name and furigana are left null; with XML serialization, null reference fields are
            // normally omitted, so only the id identifies the member.
            grie.personal_address.name_information.name = null;
            grie.personal_address.name_information.furigana = null;

            return grie;
        }
        #endregion

        #region - Converters -
        /// <summary>
        /// Turns null into an empty string and returns any other string unchanged, including an
        /// empty one.
        /// </summary>
        public static string ConvertToNotNullString(string value)
        {
            return null != value ? value : string.Empty;
        }

        /// <summary>
        /// The counterpart of ConvertToNotNullString: both null and "" become null, so callers can
        /// treat a blank field as absent.
        /// </summary>
        public static string ConvertToNullString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Only the three exact rates 9600, 14400 and 33600 are recognized. Any other number, such
        /// as 0 or 28800, falls back to BPS_9600.
        /// </summary>
        public static IndvPersonalAddressValue.FaxStartSpeed ConvertIntToFaxStartSpeed(int value)
        {
            if (value == 9600)
            {
                return IndvPersonalAddressValue.FaxStartSpeed.BPS_9600;
            }
            if (value == 14400)
            {
                return IndvPersonalAddressValue.FaxStartSpeed.BPS_14400;
            }
            if (value == 33600)
            {
                return IndvPersonalAddressValue.FaxStartSpeed.BPS_33600;
            }
            return IndvPersonalAddressValue.FaxStartSpeed.BPS_9600;
        }

        /// <summary>
        /// Turns the speed enum back into a bit rate. BPS_9600 gives 9600 and BPS_14400 gives
        /// 14400. Any member not matched by the checks below also returns 9600.
        /// </summary>
        public static int ConvertFaxStartSpeedToInt(IndvPersonalAddressValue.FaxStartSpeed value)
        {
            if (value == IndvPersonalAddressValue.FaxStartSpeed.BPS_9600)
            {
                return 9600;
            }
            if (value == IndvPersonalAddressValue.FaxStartSpeed.BPS_14400)
            {
                return 14400;

            }
            if (value == 0)
            {
                return 33600;

            }
            return 9600;
        }

        /// <summary>
        /// Only On maps to FaxOnOff.On; every other device value is read as Off.
        /// </summary>
        public static IndvPersonalAddressValue.FaxOnOff ConvertON_OFF_TYPEToFaxOnOff(ON_OFF_TYPE value)
        {
            if (value == ON_OFF_TYPE.On)
            {
                return IndvPersonalAddressValue.FaxOnOff.On;
            }
            return IndvPersonalAddressValue.FaxOnOff.Off;
        }

        /// <summary>
        /// Only FaxOnOff.On maps to On; every other value is sent as Off.
        /// </summary>
        public static ON_OFF_TYPE ConvertFaxOnOffToON_OFF_TYPE(IndvPersonalAddressValue.FaxOnOff value)
        {
            if (value == IndvPersonalAddressValue.FaxOnOff.On)
            {
                return ON_OFF_TYPE.On;
            }
            return ON_OFF_TYPE.Off;
        }

        /// <summary>
        /// Full maps to Full, and every other device mode becomes Simple.
        /// </summary>
        public static IndvPersonalAddressValue.IFaxMode ConvertFAX_MODE_TYPEToIFaxMode(FAX_MODE_TYPE value)
        {
            if (value == FAX_MODE_TYPE.Full)
            {
                return IndvPersonalAddressValue.IFaxMode.Full;
            }
            return IndvPersonalAddressValue.IFaxMode.Simple;
        }

        /// <summary>
        /// Full maps to Full, and every other mode is sent as Simple.
        /// </summary>
        public static FAX_MODE_TYPE ConvertIFaxModeToFAX_MODE_TYPE(IndvPersonalAddressValue.IFaxMode value)
        {
            if (value == IndvPersonalAddressValue.IFaxMode.Full)
            {
                return FAX_MODE_TYPE.Full;
            }
            return FAX_MODE_TYPE.Simple;
        }

        /// <summary>
        /// DIRECT_SMTP maps to DirectSmtp, and every other value is sent as Ifax.
        /// </summary>
        public static SENDING_MODE_TYPE ConvertIFaxSENDINGModeToSENDING_MODE_TYPE(IndvPersonalAddressValue.SENDINGMODETYPE value)
        {
            if (value == IndvPersonalAddressValue.SENDINGMODETYPE.DIRECT_SMTP)
            {
                return SENDING_MODE_TYPE.DirectSmtp;
            }
            return SENDING_MODE_TYPE.Ifax;
        }

        /// <summary>
        /// DirectSmtp maps to DIRECT_SMTP, and every other device value becomes IFAX.
        /// </summary>
        public static IndvPersonalAddressValue.SENDINGMODETYPE ConvertSENDINGMODETYPEToIFaxSENDINGMode(SENDING_MODE_TYPE value)
        {
            if (value == SENDING_MODE_TYPE.DirectSmtp)
            {
                return IndvPersonalAddressValue.SENDINGMODETYPE.DIRECT_SMTP;
            }
            return IndvPersonalAddressValue.SENDINGMODETYPE.IFAX;
        }

        /// <summary>
        /// Collapses the device's resolution list into one flag value by OR-ing one flag per
        /// recognized element. For example, [Res200x200, Res600x600] gives Res_200x200 |
        /// Res_600x600. Duplicates add nothing, unlisted types are ignored, and a null or empty
        /// array gives Res_Empty.
        /// </summary>
        public static IndvPersonalAddressValue.IFaxResolution ConvertFAX_MODE_TYPEToIFaxResolutionMode(SCAN_RESOLUTION_TYPE[] value)
        {
            IndvPersonalAddressValue.IFaxResolution ret = IndvPersonalAddressValue.IFaxResolution.Res_Empty;
            if (null == value)
            {
                return ret;
            }

            foreach (SCAN_RESOLUTION_TYPE srt in value)
            {
                switch (srt)
                {
                    case SCAN_RESOLUTION_TYPE.Res200x100:
                        ret |= IndvPersonalAddressValue.IFaxResolution.Res_200x100;
                        break;
                    case SCAN_RESOLUTION_TYPE.Res200x200:
                        ret |= IndvPersonalAddressValue.IFaxResolution.Res_200x200;
                        break;
                    case SCAN_RESOLUTION_TYPE.Res200x400:
                        ret |= IndvPersonalAddressValue.IFaxResolution.Res_200x400;
                        break;
                    case SCAN_RESOLUTION_TYPE.Res400x400:
                        ret |= IndvPersonalAddressValue.IFaxResolution.Res_400x400;
                        break;
                    case SCAN_RESOLUTION_TYPE.Res600x600:
                        ret |= IndvPersonalAddressValue.IFaxResolution.Res_600x600;
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Expands the flag value into an array by testing three flags in a fixed order: 200x400,
        /// 400x400, 600x600. For example, Res_200x400 | Res_600x600 gives [Res200x400, Res600x600].
        /// A value with none of these flags gives an empty array, not null.
        /// </summary>
        public static SCAN_RESOLUTION_TYPE[] ConvertIFaxResolutionModeToFAX_MODE_TYPE(IndvPersonalAddressValue.IFaxResolution value)
        {
            List<SCAN_RESOLUTION_TYPE> ret = new List<SCAN_RESOLUTION_TYPE>();
            if ((value & IndvPersonalAddressValue.IFaxResolution.Res_200x400) > 0)
            {
                ret.Add(SCAN_RESOLUTION_TYPE.Res200x400);
            }
            if ((value & IndvPersonalAddressValue.IFaxResolution.Res_400x400) > 0)
            {
                ret.Add(SCAN_RESOLUTION_TYPE.Res400x400);
            }
            if ((value & IndvPersonalAddressValue.IFaxResolution.Res_600x600) > 0)
            {
                ret.Add(SCAN_RESOLUTION_TYPE.Res600x600);
            }
            return ret.ToArray();
        }
        #endregion
        #region - IfaxPaper size Conversion -

        /// <summary>
        /// Registers one size pair in both lookup dictionaries so it can be converted in either
        /// direction. Dictionary.Add throws on a duplicate key, so each sending size and each paper
        /// size can be registered only once.
        /// </summary>
        private static void AddDicSize(SENDING_SIZE_TYPE sendingSize, IndvPersonalAddressValue.IFaxPaperSize paperSize)
        {
            dicSize1.Add(sendingSize, paperSize);
            dicSize2.Add(paperSize, sendingSize);
        }


        #endregion - IfaxPaper size Conversion -
    }
}
