/*
 * Builds display text for one-touch keys and keeps a lazily filled, lock-guarded cache of personal
 * address records read from the device controller. The static converter turns a one-touch address
 * type into a localized type label, or into a readable address from a personal entry. FTP and SMB
 * addresses are assembled from scheme, host, port and path, and the port is left out when it is
 * the default. Rows from the one-touch key data set are mapped to value objects. The cache must
 * read Count before any record, and its indexer does that itself.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookController.AddressTypes;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using OneTouchKeyDataSet = Fenvevo.Device.Applications.AddressBookIndividual.OneTouchKeyDataSet;
using OneTouchAddressType = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType;

namespace Fenvevo.Device.Applications.AddressBook
{
    public static class AddressBookTypesConverter
    {
        #region ConvertOTKAddressTypeToLocString

        public static string ConvertOTKAddressTypeToLocString(OneTouchAddressType type)
        {
            // The default branch also covers Group, so any value outside the listed cases is
            // labelled as a group.
            switch (type)
            {
                case OneTouchAddressType.Email:
                    return LocalizeManager.GetLocalized("type_mail");
                case OneTouchAddressType.Fax:
                    return LocalizeManager.GetLocalized("type_fax");
                case OneTouchAddressType.FTP:
                    return LocalizeManager.GetLocalized("type_ftp");
                case OneTouchAddressType.InterFax:
                    return LocalizeManager.GetLocalized("type_ifax");
                case OneTouchAddressType.SMB:
                    return LocalizeManager.GetLocalized("type_smb");
                default:
                    return LocalizeManager.GetLocalized("type_group");
            }

        }

        #endregion

        #region GetFullAddress

        public static string GetFullAddress(OneTouchAddressType addressType, PersonalAddressValue person)
        {
            // With no person entry there is nothing to format, so callers get an empty string
            // rather than an exception.
            if (person == null)
            {
                return string.Empty;
            }

            switch (addressType)
            {
                case OneTouchAddressType.Email:
                    return person.MailAddress;
                case OneTouchAddressType.Fax:
                    return string.Format(LocalizeManager.GetLocalized("otk_fax_address"), person.FaxNumber);
                case OneTouchAddressType.FTP:
                    int ftpPort = 0;
                    if (!(person.FtpPort == 21))
                    {
                        ftpPort = person.FtpPort;
                    }
                    return ConcatAddressParts("ftp://", person.FtpHostName, ftpPort, person.FtpPath);
                case OneTouchAddressType.InterFax:
                    return string.Format(LocalizeManager.GetLocalized("otk_ifax_address"), person.InetFAXAddr);
                case OneTouchAddressType.SMB:
                    int smbPort = 0;
                    if (!(person.SmbPort == 445))
                    {
                        smbPort = person.SmbPort;
                    }
                    return ConcatAddressParts("smb://", person.SmbHostName, smbPort, person.SmbPath);
                case OneTouchAddressType.Group:
                    return LocalizeManager.GetLocalized("type_group");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Adds each part only when it carries a value: an empty host or path and a zero port are
        /// skipped. With only a scheme, the scheme alone comes back.
        /// </summary>
        private static string ConcatAddressParts(string address, string host, int port, string path)
        {
            if (!string.IsNullOrEmpty(host))
            {
                address += host;
            }
            if (port != 0)
            {
                address += ":" + port;
            }
            if (!string.IsNullOrEmpty(path))
            {
                address += "/" + path;
            }
            return address;
        }

        #endregion

        public static OneTouchKeyValue ConvertRowToOneTouchKey(OneTouchKeyDataSet.OneTouchKeyRow row)
        {
            OneTouchKeyValue entry = new OneTouchKeyValue();

            entry.Id = row.Number;
            entry.DisplayName = row.IsNameNull() ? string.Empty : row.Name;
            entry.AddressId = row.AddressEntryNumber;
            // The integer is cast without a range check. A value with no matching member falls
            // through to the default branches of the two methods above.
            OneTouchAddressType type = (OneTouchAddressType)row.AddressTypeInt;
            entry.AddressType = type;

            return entry;
        }
    }

    class AddressRecordTOCCache
    {
        #region Fields

        private IDeviceAddressBookController controller;

        // cache of reqesting values
        Dictionary<int, PersonalAddressValue> values;
        // all record count
        int count;

        /// <summary>
        /// Guards both the lazy creation of the dictionary and count, and every access to the
        /// dictionary.
        /// </summary>
        object lockObj = new object();

        #endregion

        #region Contructors

        public AddressRecordTOCCache(IDeviceAddressBookController controller)
        {
            this.controller = controller;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The first read asks the controller for the record total and creates the empty
        /// dictionary. Later reads return that same total and never query the device again.
        /// </summary>
        public int Count
        {
            get
            {
                lock (lockObj)
                {
                    if (values == null)
                    {
                        count = controller.GetPersonalRecordsCount();
                        values = new Dictionary<int, PersonalAddressValue>();
                    }
                }
                return count;
            }
        }

        #endregion

        #region Accessors

        public PersonalAddressValue this[int index]
        {
            get
            {
                // Indexes are 1-based. Index 0, negative values and anything above Count return
                // null. Reading Count here also makes sure the dictionary exists before it is
                // used.
                if (index > 0 && index <= Count)
                {
                    lock (lockObj)
                    {
                        // Every dictionary read and write runs under the lock, so two callers
                        // asking for the same index fetch it from the device only once.
                        if (!values.ContainsKey(index))
                            values[index] = controller.GetPersonalTOCRecord(index);
                        return values[index];
                    }
                }
                else
                    return null;
            }
        }

        #endregion
    }
}
