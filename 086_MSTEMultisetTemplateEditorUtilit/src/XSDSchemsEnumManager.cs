/*
 * Links each AllXSDSchems value to a schema name, a service class and a schema file on disk.
 * GetXSDSchemaString supplies the name that GetXSDSchemaPath turns into a path beside the running
 * assembly, and CompareSchemaAndServiceTypes tells whether a given service is the one that handles
 * a schema. Both switches cover the same ten values and throw ArgumentException for any other, so
 * a new schema needs a case in each.
 */
using Fenvevo.Device.Services.MultiSetService;
using System;
using System.IO;
using System.Reflection;

namespace MSTE.MultisetTemplateEditorUtilites
{
	public static class XSDSchemsEnumManager
	{
		public static string GetXSDSchemaString(AllXSDSchems xsdSchema)
		{
			// Each returned name equals the enum member's own name and doubles as the .xsd file
			// name, so renaming one means renaming the schema file as well.
			switch (xsdSchema)
			{
			case AllXSDSchems.AddressBookXMLSchema:
				return "AddressBookXMLSchema";
			case AllXSDSchems.AuthenticationSettingsXMLSchema:
				return "AuthenticationSettingsXMLSchema";
			case AllXSDSchems.DeviceDefaultSettingsXMLSchema:
				return "DeviceDefaultSettingsXMLSchema";
			case AllXSDSchems.DeviceDocumentBoxXMLSchema:
				return "DeviceDocumentBoxXMLSchema";
			case AllXSDSchems.DeviceNetworkSettingsXMLSchema:
				return "DeviceNetworkSettingsXMLSchema";
			case AllXSDSchems.DeviceSystemSettingsXMLSchema:
				return "DeviceSystemSettingsXMLSchema";
			case AllXSDSchems.PACXMLSchema:
				return "PACXMLSchema";
			case AllXSDSchems.UserListXMLSchema:
				return "UserListXMLSchema";
			case AllXSDSchems.VMBXMLSchema:
				return "VMBXMLSchema";
			case AllXSDSchems.RemoteSettingsXMLSchema:
				return "RemoteSettingsXMLSchema";
			default:
				throw new ArgumentException();
			}
		}

		public static bool CompareSchemaAndServiceTypes(AllXSDSchems xsdSchema, IMultiSetService service)
		{
			// The match is on the exact runtime type, so a subclass of the expected service gives
			// false, and a null service throws NullReferenceException once a case is matched.
			switch (xsdSchema)
			{
			case AllXSDSchems.AddressBookXMLSchema:
				if (service.GetType() != typeof(Fenvevo.Device.Services.DeviceMultiSetService.Services.AddressBookService))
				{
					return false;
				}
				return true;
			case AllXSDSchems.AuthenticationSettingsXMLSchema:
				if (service.GetType() != typeof(Fenvevo.Device.Services.DeviceMultiSetService.Services.AuthSettingsService))
				{
					return false;
				}
				return true;
			case AllXSDSchems.DeviceDefaultSettingsXMLSchema:
				if (service.GetType() != typeof(Fenvevo.Device.Services.DeviceMultiSetService.Services.DefaultSettingsService))
				{
					return false;
				}
				return true;
			case AllXSDSchems.DeviceDocumentBoxXMLSchema:
				if (service.GetType() != typeof(Fenvevo.Device.Services.DeviceMultiSetService.Services.DocumentBoxService))
				{
					return false;
				}
				return true;
			case AllXSDSchems.DeviceNetworkSettingsXMLSchema:
				if (service.GetType() != typeof(Fenvevo.Device.Services.DeviceMultiSetService.Services.NetworkSettingsService))
				{
					return false;
				}
				return true;
			case AllXSDSchems.DeviceSystemSettingsXMLSchema:
				if (service.GetType() != typeof(Fenvevo.Device.Services.DeviceMultiSetService.Services.SystemSettingsService))
				{
					return false;
				}
				return true;
			case AllXSDSchems.PACXMLSchema:
				if (service.GetType() != typeof(Fenvevo.Device.Services.DeviceMultiSetService.Services.PACService))
				{
					return false;
				}
				return true;
			case AllXSDSchems.UserListXMLSchema:
				if (service.GetType() != typeof(Fenvevo.Device.Services.DeviceMultiSetService.Services.UserListService))
				{
					return false;
				}
				return true;
			case AllXSDSchems.VMBXMLSchema:
				// VMBService lives in its own nested namespace, unlike the other nine service
				// classes, so it needs the longer type name here.
				if (service.GetType() != typeof(Fenvevo.Device.Services.DeviceMultiSetService.Services.VMBService.VMBService))
				{
					return false;
				}
				return true;
			case AllXSDSchems.RemoteSettingsXMLSchema:
				if (service.GetType() != typeof(Fenvevo.Device.Services.DeviceMultiSetService.Services.RemoteSettingsService))
				{
					return false;
				}
				return true;
			default:
				throw new ArgumentException();
			}
		}

		public static string GetXSDSchemaPath(AllXSDSchems xsdSchema)
		{
			FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
			// The folder comes from the executing assembly's location rather than the working
			// directory; for PACXMLSchema the result is that folder followed by
			// \XmlSchemas\PACXMLSchema.xsd. An unmapped value throws ArgumentException before any
			// path is built.
			return fileInfo.Directory.FullName + string.Format("\\XmlSchemas\\{0}.xsd", GetXSDSchemaString(xsdSchema));
		}
	}
}
