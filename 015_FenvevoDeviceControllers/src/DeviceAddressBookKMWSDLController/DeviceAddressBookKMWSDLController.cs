using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using RESULT_CODE_TYPE = Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook.RESULT_CODE_TYPE;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.LoginController;
using ICSharpCode.Core;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceAddressBookKMWSDLController
{
    /// <summary>
    /// The shared address book over the device's address_book web service: each call logs in
    /// (the connection's login), reads or sends, and logs out. LoadAll reads the contacts and the
    /// groups through enumerations; Add/Edit/Remove queue changes that Submit sends in batches of
    /// the model's sizes, then reads the book again.
    /// </summary>
    public class DeviceAddressBookKMWSDLController : IDeviceAddressBookController
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        private const int minTimeOut = 30000;

        private readonly AddressBookModel model;
        private readonly string address;
        private readonly ILoginController loginController;
        private readonly AddressBookService service = new AddressBookService();

        private List<PersonalAddressValue> personals = new List<PersonalAddressValue>();
        private List<GroupAddressValue> groups = new List<GroupAddressValue>();
        private readonly List<Action<GroupOperationResultDescription>> pending = new List<Action<GroupOperationResultDescription>>();
        private volatile bool cancel;

        public event OperationResultDelegate OperationResultEvent;

        public DeviceAddressBookKMWSDLController(AdaptorParams adaptorParams, AddressBookModel model, string address)
        {
            this.model = model;
            this.address = address;
            loginController = LoginController.LoginController.GetLoginController(adaptorParams, model.BasedModelName, string.Empty);
            service.Url = service.Url.Replace("http://127.0.0.1:9090", adaptorParams.AdaptorSoapParams.Uri);
            service.Timeout = Math.Max(adaptorParams.AdaptorSoapParams.SoapTimeout, minTimeOut);
            LoadAll();
        }

        public AddressBookModel GetModel() { return model; }

        public string GetIPAddress() { return address; }

        #region Reading

        public void LoadAll()
        {
            Session(() =>
            {
                personals = ReadPersonals().OrderBy(p => p.Id).ToList();
                groups = ReadGroups().OrderBy(g => g.Id).ToList();
            });
        }

        private IEnumerable<PersonalAddressValue> ReadPersonals()
        {
            int enumeration = service.create_personal_address_enumeration(new create_personal_address_enumerationRequest { number = Batch(m => m.ReadContacts) }).enumeration;
            try
            {
                get_personal_address_listResponse page;
                do
                {
                    page = service.get_personal_address_list(new get_personal_address_listRequest { enumeration = enumeration });
                    CheckResult(page.result);
                    foreach (PERSONAL_ADDRESS_ENTRY entry in page.personal_address ?? new PERSONAL_ADDRESS_ENTRY[0])
                        yield return ToValue(entry);
                } while (page.result != RESULT_CODE_TYPE.E_NO_MORE_OBJECT && page.personal_address != null && page.personal_address.Length > 0);
            }
            finally
            {
                service.destroy_personal_address_enumeration(new destroy_personal_address_enumerationRequest { enumeration = enumeration });
            }
        }

        private IEnumerable<GroupAddressValue> ReadGroups()
        {
            int enumeration = service.create_group_address_enumeration(new create_group_address_enumerationRequest { number = Batch(m => m.ReadGroups) }).enumeration;
            try
            {
                get_group_address_listResponse page;
                do
                {
                    page = service.get_group_address_list(new get_group_address_listRequest { enumeration = enumeration });
                    CheckResult(page.result);
                    foreach (GROUP_ADDRESS_ENTRY entry in page.group_address ?? new GROUP_ADDRESS_ENTRY[0])
                        yield return ToValue(entry);
                } while (page.result != RESULT_CODE_TYPE.E_NO_MORE_OBJECT && page.group_address != null && page.group_address.Length > 0);
            }
            finally
            {
                service.destroy_group_address_enumeration(new destroy_group_address_enumerationRequest { enumeration = enumeration });
            }
        }

        public int GetPersonalRecordsCount() { return personals.Count; }

        public int GetGroupRecordsCount() { return groups.Count; }

        public int GetPersonalRecordsCountFromDevice()
        {
            LoadAll();
            return personals.Count;
        }

        public int GetGroupRecordsCountFromDevice()
        {
            LoadAll();
            return groups.Count;
        }

        public PersonalAddressValue GetPersonalTOCRecord(int index)
        {
            return index > 0 && index <= personals.Count ? (PersonalAddressValue)personals[index - 1].Clone() : null;
        }

        public GroupAddressValue GetGroupTOCRecord(int index)
        {
            return index > 0 && index <= groups.Count ? (GroupAddressValue)groups[index - 1].Clone() : null;
        }

        public PersonalAddressValue GetPersonalRecord(int number)
        {
            PersonalAddressValue value = personals.FirstOrDefault(p => p.Id == number);
            return value == null ? null : (PersonalAddressValue)value.Clone();
        }

        public GroupAddressValue GetGroupRecord(int number)
        {
            GroupAddressValue value = groups.FirstOrDefault(g => g.Id == number);
            return value == null ? null : (GroupAddressValue)value.Clone();
        }

        public List<int> GetUnusedIndexes(bool group, bool withAuto)
        {
            HashSet<int> used = new HashSet<int>(group ? groups.Select(g => g.Id) : personals.Select(p => p.Id));
            int max = group ? model.MaxGroups : model.MaxPersons;
            List<int> result = new List<int>();
            if (withAuto)
                result.Add(-1);
            for (int i = 1; i <= max; i++)
                if (!used.Contains(i))
                    result.Add(i);
            return result;
        }

        /// <summary>The web service keeps no lock of the book between calls.</summary>
        public void LockSecurity() { }

        public void UnlockSecurity() { }

        #endregion

        #region Changes

        public int AddPersonalRecord(PersonalAddressValue value)
        {
            PersonalAddressValue sent = Numbered(value, false);
            Queue(value, results => Report(results, value, service.add_personal_address(new[] { ToEntry(sent) }).result));
            return sent.Id;
        }

        public void EditPersonalRecord(PersonalAddressValue value)
        {
            Queue(value, results => Report(results, value, service.update_personal_address(new[] { ToEntry(value) }).result));
        }

        public void RemovePersonalRecord(int number)
        {
            Queue(number, results => Report(results, number, service.delete_personal_address(new[] { number }).result));
        }

        public int AddGroupRecord(GroupAddressValue value)
        {
            GroupAddressValue sent = (GroupAddressValue)value.Clone();
            if (sent.Id <= 0)
                sent.Id = FirstFree(true);
            Queue(value, results => Report(results, value, service.add_group_address(new[] { ToEntry(sent) }).result));
            return sent.Id;
        }

        public void EditGroupRecord(GroupAddressValue value)
        {
            Queue(value, results => Report(results, value, service.update_group_address(new[] { ToEntry(value) }).result));
        }

        public void RemoveGroupRecord(int number)
        {
            Queue(number, results => Report(results, number, service.delete_group_address(new[] { number }).result));
        }

        public void Submit()
        {
            cancel = false;
            GroupOperationResultDescription results = new GroupOperationResultDescription();
            List<Action<GroupOperationResultDescription>> operations;
            lock (pending)
            {
                operations = new List<Action<GroupOperationResultDescription>>(pending);
                pending.Clear();
            }
            try
            {
                Session(() =>
                {
                    foreach (Action<GroupOperationResultDescription> operation in operations)
                    {
                        if (cancel)
                            break;
                        operation(results);
                    }
                    personals = ReadPersonals().OrderBy(p => p.Id).ToList();
                    groups = ReadGroups().OrderBy(g => g.Id).ToList();
                });
            }
            finally
            {
                OperationResultEvent?.Invoke(this, results);
            }
        }

        public void CancelSubmit()
        {
            cancel = true;
        }

        public void ReInitialize()
        {
            LoadAll();
        }

        public void ClearAddressBook()
        {
            foreach (GroupAddressValue group in groups.ToList())
                RemoveGroupRecord(group.Id);
            foreach (PersonalAddressValue personal in personals.ToList())
                RemovePersonalRecord(personal.Id);
            Submit();
        }


        private void Queue(object param, Action<GroupOperationResultDescription> operation)
        {
            lock (pending)
                pending.Add(operation);
        }

        private static void Report(GroupOperationResultDescription results, object param, RESULT_CODE_TYPE result)
        {
            bool ok = result == RESULT_CODE_TYPE.SUCCESS || result == RESULT_CODE_TYPE.E_NO_MORE_OBJECT;
            results.Results.Add(new OperationResultDescription(param, ok ? OperationResult.Success : OperationResult.Error, ok ? string.Empty : result.ToString()));
        }

        private PersonalAddressValue Numbered(PersonalAddressValue value, bool group)
        {
            PersonalAddressValue sent = (PersonalAddressValue)value.Clone();
            if (sent.Id <= 0)
                sent.Id = FirstFree(group);
            return sent;
        }

        /// <summary>The first number neither the book read nor a contact added since holds.</summary>
        private int FirstFree(bool group)
        {
            List<int> free = GetUnusedIndexes(group, false);
            if (free.Count == 0)
                throw new AddressBookControllerException(ResourceService.GetString(group ? "ab_max_groups" : "ab_max_persons"));
            if (group)
                groups.Add(new GroupAddressValue { Id = free[0] });
            else
                personals.Add(new PersonalAddressValue { Id = free[0] });
            return free[0];
        }

        #endregion

        #region One-touch keys (the address_book web service carries none)

        public bool IsSupportOneTouchKey { get { return false; } }

        public void ReInitializeOneTouchKey() { }

        public int GetOneTouchKeysCount() { return 0; }

        public OneTouchKeyValue GetOneTouchKeyRecordByIndex(int index)
        {
            throw new ArgumentOutOfRangeException("index");
        }

        public void AddOneTouchKeyRecord(OneTouchKeyValue value)
        {
            throw new NotSupportedException("The address_book web service holds no one-touch keys.");
        }

        public void SubmitOneTouchKeys() { }

        public bool IsFaxSupported() { return false; }

        public bool IsIFaxSupported() { return false; }

        /// <summary>The contact's certificates (the general installation area) from get_certificate_information.</summary>
        public List<IndvX509SmimeCertificateWrapper> GetCertificates(int id)
        {
            List<IndvX509SmimeCertificateWrapper> certificates = new List<IndvX509SmimeCertificateWrapper>();
            Session(() =>
            {
                get_certificate_informationResponse response = service.get_certificate_information(
                    new get_certificate_informationRequest { id = id, installation_area = CERTIFICATE_INSTALLATION_AREA_TYPE.GENERAL });
                if (response.result != RESULT_CODE_TYPE.OK && response.result != RESULT_CODE_TYPE.OK_ABNORMAL_ENTRY_EXISTS)
                    throw new AddressBookControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                foreach (CERTIFICATE_INFORMATION_ENTRY entry in response.information ?? new CERTIFICATE_INFORMATION_ENTRY[0])
                {
                    X509SmimeCertificateHelper helper = new X509SmimeCertificateHelper(entry.data.Value);
                    certificates.Add(new IndvX509SmimeCertificateWrapper(entry.installation_area) { Certificate = helper.GetX509Certificate(), Content = helper.X64EncodedString });
                }
            });
            return certificates;
        }

        /// <summary>Sends the contact's whole certificate list with update_certificate_information.</summary>
        public RESULT_CODE_TYPE UpdateCertificate(int id, List<IndvX509SmimeCertificateWrapper> certificates)
        {
            RESULT_CODE_TYPE result = RESULT_CODE_TYPE.NG;
            Session(() =>
            {
                CERTIFICATE_INFORMATION_ENTRY[] entries = (certificates ?? new List<IndvX509SmimeCertificateWrapper>()).Select(c => new CERTIFICATE_INFORMATION_ENTRY
                {
                    data = new BINARY_DATA_TYPE { Value = c.Certificate == null ? null : c.Certificate.RawData },
                    installation_area = c.InstallationArea,
                    installation_areaSpecified = true,
                }).ToArray();
                result = service.update_certificate_information(new update_certificate_informationRequest { id = id, information = entries }).result;
            });
            return result;
        }

        #endregion

        #region Session and conversions

        private void Session(Action action)
        {
            LoginResult login = loginController.Login(false);
            if (login.ResultCode != LoginResult.LoginResultCodeType.Success)
                Log.ErrorFormat("DeviceAddressBookKMWSDLController: the login to {0} ended with {1}", address, login.ResultCode);
            if (login.ResultCode == LoginResult.LoginResultCodeType.AuthenticationError)
                throw new AddressBookControllerException(ResourceService.GetString("ab_auth_fail"));
            if (login.ResultCode != LoginResult.LoginResultCodeType.Success)
                throw new AddressBookControllerException(ResourceService.GetString("ab_unknown"));
            service.UserToken = login.UserToken;
            try
            {
                action();
            }
            catch (AddressBookControllerException)
            {
                throw;
            }
            catch (Exception e)
            {
                Log.Error("DeviceAddressBookKMWSDLController: the address_book call failed", e);
                throw new AddressBookControllerException(e.Message, e);
            }
            finally
            {
                try { loginController.Logout(service.UserToken); }
                catch (Exception e) { Log.Debug("DeviceAddressBookKMWSDLController: logout failed", e); }
                service.UserToken = null;
            }
        }

        private static void CheckResult(RESULT_CODE_TYPE result)
        {
            if (result != RESULT_CODE_TYPE.SUCCESS && result != RESULT_CODE_TYPE.E_NO_MORE_OBJECT)
                throw new AddressBookControllerException(result.ToString());
        }

        private int Batch(Func<Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling.KMWSDLModel, int> size)
        {
            return model.KmwsdlModel == null ? 10 : Math.Max(1, size(model.KmwsdlModel));
        }

        private static PersonalAddressValue ToValue(PERSONAL_ADDRESS_ENTRY entry)
        {
            PersonalAddressValue value = new PersonalAddressValue();
            if (entry.name_information != null)
            {
                value.Id = entry.name_information.id;
                value.DisplayName = entry.name_information.name ?? "";
                value.DisplayNameKana = entry.name_information.furigana ?? "";
            }
            if (entry.email_information != null)
                value.MailAddress = entry.email_information.address ?? "";
            if (entry.fax_information != null)
            {
                value.FaxNumber = entry.fax_information.fax_number ?? "";
                value.SendAddrName = entry.fax_information.destination ?? "";
                value.SendCorpName = entry.fax_information.company ?? "";
                value.SendPostName = entry.fax_information.department ?? "";
            }
            if (entry.ifax_information != null)
                value.InetFAXAddr = entry.ifax_information.address ?? "";
            if (entry.ftp_information != null)
            {
                value.FtpHostName = entry.ftp_information.server_name ?? "";
                value.FtpPath = entry.ftp_information.file_path ?? "";
                value.FtpLoginName = entry.ftp_information.login_name ?? "";
                value.FtpLoginPasswd = entry.ftp_information.login_password ?? "";
                if (entry.ftp_information.port_numberSpecified)
                    value.FtpPort = entry.ftp_information.port_number;
            }
            if (entry.smb_information != null)
            {
                value.SmbHostName = entry.smb_information.server_name ?? "";
                value.SmbPath = entry.smb_information.file_path ?? "";
                value.SmbLoginName = entry.smb_information.login_name ?? "";
                value.SmbLoginPasswd = entry.smb_information.login_password ?? "";
                if (entry.smb_information.port_numberSpecified)
                    value.SmbPort = entry.smb_information.port_number;
            }
            return value;
        }

        private static PERSONAL_ADDRESS_ENTRY ToEntry(PersonalAddressValue value)
        {
            return new PERSONAL_ADDRESS_ENTRY
            {
                name_information = Name(value.Id, value.DisplayName, value.DisplayNameKana),
                email_information = new EMAIL_INFORMATION_ENTRY { address = value.MailAddress },
                fax_information = new FAX_INFORMATION_ENTRY { fax_number = value.FaxNumber, destination = value.SendAddrName, company = value.SendCorpName, department = value.SendPostName },
                ifax_information = new IFAX_INFORMATION_ENTRY { address = value.InetFAXAddr },
                ftp_information = new FTP_INFORMATION_ENTRY { server_name = value.FtpHostName, file_path = value.FtpPath, login_name = value.FtpLoginName, login_password = value.FtpLoginPasswd, port_number = value.FtpPort, port_numberSpecified = true },
                smb_information = new SMB_INFORMATION_ENTRY { server_name = value.SmbHostName, file_path = value.SmbPath, login_name = value.SmbLoginName, login_password = value.SmbLoginPasswd, port_number = value.SmbPort, port_numberSpecified = true },
            };
        }

        private static NAME_INFORMATION_ENTRY Name(int id, string name, string furigana)
        {
            return new NAME_INFORMATION_ENTRY { id = id, idSpecified = true, name = name, furigana = furigana };
        }

        private static readonly ADDRESS_TYPE[] MemberTypes = { ADDRESS_TYPE.Mail, ADDRESS_TYPE.Ftp, ADDRESS_TYPE.Smb, ADDRESS_TYPE.Fax, ADDRESS_TYPE.IFax };

        private static int[] Members(GroupAddressValue value, ADDRESS_TYPE type)
        {
            switch (type)
            {
                case ADDRESS_TYPE.Mail: return value.IdMail;
                case ADDRESS_TYPE.Ftp: return value.IdFTP;
                case ADDRESS_TYPE.Smb: return value.IdSMB;
                case ADDRESS_TYPE.Fax: return value.IdFAX;
                default: return value.IdIFax;
            }
        }

        private static GroupAddressValue ToValue(GROUP_ADDRESS_ENTRY entry)
        {
            GroupAddressValue value = new GroupAddressValue();
            if (entry.name_information != null)
            {
                value.Id = entry.name_information.id;
                value.DisplayName = entry.name_information.name ?? "";
                value.DisplayNameKana = entry.name_information.furigana ?? "";
            }
            GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY[] members = entry.group_address_registration_information ?? new GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY[0];
            Func<ADDRESS_TYPE, int[]> ids = type => members.Where(m => m.type == type && m.personal_address != null && m.personal_address.name_information != null)
                .Select(m => m.personal_address.name_information.id).ToArray();
            value.IdMail = ids(ADDRESS_TYPE.Mail);
            value.IdFTP = ids(ADDRESS_TYPE.Ftp);
            value.IdSMB = ids(ADDRESS_TYPE.Smb);
            value.IdFAX = ids(ADDRESS_TYPE.Fax);
            value.IdIFax = ids(ADDRESS_TYPE.IFax);
            return value;
        }

        private static GROUP_ADDRESS_ENTRY ToEntry(GroupAddressValue value)
        {
            List<GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY> members = new List<GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY>();
            foreach (ADDRESS_TYPE type in MemberTypes)
                foreach (int id in Members(value, type))
                    members.Add(new GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY { type = type, personal_address = new PERSONAL_ADDRESS_ENTRY { name_information = Name(id, null, null) } });
            return new GROUP_ADDRESS_ENTRY
            {
                name_information = Name(value.Id, value.DisplayName, value.DisplayNameKana),
                address_number = members.Count,
                group_address_registration_information = members.ToArray(),
            };
        }

        #endregion
    }
}
