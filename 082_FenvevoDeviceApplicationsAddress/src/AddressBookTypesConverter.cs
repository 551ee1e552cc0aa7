/*
 * Turns individual address book one-touch data into display text and key values.
 * ConvertOTKAddressTypeToLocString gives a localized type label. GetFullAddress picks the person's
 * field for the given type. For FTP and SMB it passes the scheme, host, any non-default port and
 * the path to ConcatAddressParts. ConvertRowToOneTouchKey copies a dataset row into a key value.
 */
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
    public static class AddressBookTypesConverter
    {
		/// <summary>
		/// Any value without its own case falls through to the group label, just as GROUP does.
		/// </summary>
		public static string ConvertOTKAddressTypeToLocString(OneTouchAddressType type)
		{
			switch (type)
			{
				case OneTouchAddressType.EMAIL:
					return LocalizeManager.GetLocalized("type_mail");
				case OneTouchAddressType.FAX:
					return LocalizeManager.GetLocalized("type_fax");
				case OneTouchAddressType.FTP:
					return LocalizeManager.GetLocalized("type_ftp");
				case OneTouchAddressType.IFAX:
					return LocalizeManager.GetLocalized("type_ifax");
				case OneTouchAddressType.SMB:
					return LocalizeManager.GetLocalized("type_smb");
				case OneTouchAddressType.GROUP:
				default:
					return LocalizeManager.GetLocalized("type_group");
			}
		}
		public static string GetFullAddress(OneTouchAddressType addressType, IndvPersonalAddressValue person)
		{
			if (person == null)
				return string.Empty;
			switch (addressType)
			{
				case OneTouchAddressType.EMAIL:
					return person.MailAddress;
				case OneTouchAddressType.FAX:
					return string.Format(LocalizeManager.GetLocalized("otk_fax_address"), person.FaxNumber);
				case OneTouchAddressType.FTP:
					int ftpPort = 0;
					// The default port 21 is turned into 0 so that ConcatAddressParts leaves it
					// out of the text.
					if (person.FtpPort != 21)
						ftpPort = person.FtpPort;
					return ConcatAddressParts("ftp://", person.FtpHostName, ftpPort, person.FtpPath);
				case OneTouchAddressType.IFAX:
					return (string.Format(LocalizeManager.GetLocalized("otk_ifax_address"), person.InetFAXAddr));
				case OneTouchAddressType.SMB:
					int smbPort = 0;
					if (person.SmbPort != 445)
						smbPort = person.SmbPort;
					return ConcatAddressParts("smb://", person.SmbHostName, smbPort, person.SmbPath);
				case OneTouchAddressType.GROUP:
					return LocalizeManager.GetLocalized("type_group");
				default:
					return string.Empty;
			}
		}

		private static string ConcatAddressParts(string address, string host, int port, string path)
		{
			if (!string.IsNullOrEmpty(host))
				address = address + host;
			if (port != 0)
				address = address + ":" + port.ToString();
			if (!string.IsNullOrEmpty(path))
				address = address + "/" + path;
			return address;
		}

		public static Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvOneTouchKeyValue ConvertRowToOneTouchKey(
			OneTouchKeyDataSet.OneTouchKeyRow row)
		{
			IndvOneTouchKeyValue result = new IndvOneTouchKeyValue() {Id = row.Number };
			// A null name becomes empty text. The type is a raw cast, so an integer with no
			// matching enum member is kept as it is.
			result.DisplayName = (row.IsNameNull() ? string.Empty : row.Name);
			result.AddressId = row.AddressEntryNumber;
			OneTouchAddressType ad = (OneTouchAddressType)(row.AddressTypeInt);
			result.AddressType = ad;
			return result;
		}
	}
}
