/*
 * Builds the secure protocol section from core-service ids for the WC3 Cassiopeia, WC3 Saturn and
 * GDI3 generations. All ten entities are ListPropertyEntity objects with an access id, added in
 * one batch with no condition. Only four of them, SslKeySize, SNMPGetAndWalk, CreationDateAndTime
 * and SnmpV3EcriptionAlgoritham, also get a values id.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
	public class SecureProtocolSectionEntBuilder: ISectionEntityBuilder
	{
		#region Implementation of ISectionEntityBuilder

		public SectionEntity InitSectionEntity(bool MultiSetStyle)
		{
			SectionEntity result = new SectionEntity();
			// These are the same three generations as the IPv4 filter section.
			result.DeviceGeneration = DeviceGeneration.WC3Cassiopeia
				| DeviceGeneration.WC3Saturn
				| DeviceGeneration.GDI3;
			// SSLEnabled, SSLNegotiationOnly and SslCertificatePeriod set only PropertyAccessID,
			// so their ValuesPropertyId is whatever ListPropertyEntity starts with.
			ListPropertyEntity sslEnabled = new ListPropertyEntity((int)CoreServicesProperty.SSLEnabled);
			sslEnabled.PropertyAccessID = (int)CoreServicesAccessProperty.SSLEnabled;

			ListPropertyEntity sslNegotiationOnly = new ListPropertyEntity((int)CoreServicesProperty.SSLNegotiationOnly);
			sslNegotiationOnly.PropertyAccessID = (int)CoreServicesAccessProperty.SSLNegotiationOnly;

			ListPropertyEntity sslKeySize = new ListPropertyEntity((int)CoreServicesProperty.SslKeySize);
			sslKeySize.PropertyAccessID = (int)CoreServicesAccessProperty.SslKeySize;
			sslKeySize.ValuesPropertyId = (int)CoreServicesValueProperty.SslKeySize;

			ListPropertyEntity sslCertificatePeriod = new ListPropertyEntity((int)CoreServicesProperty.SslCertificatePeriod);
			sslCertificatePeriod.PropertyAccessID = (int)CoreServicesAccessProperty.SslCertificatePeriod;

			ListPropertyEntity snmpGetAndWalk = new ListPropertyEntity((int)CoreServicesProperty.SNMPGetAndWalk);
			snmpGetAndWalk.PropertyAccessID = (int)CoreServicesAccessProperty.SNMPGetAndWalk;
			snmpGetAndWalk.ValuesPropertyId = (int)CoreServicesValueProperty.SNMPGetAndWalk;

			ListPropertyEntity CreationDateAndTime = new ListPropertyEntity((int)CoreServicesProperty.CreationDateAndTime);
			CreationDateAndTime.PropertyAccessID = (int)CoreServicesAccessProperty.CreationDateAndTime;
			CreationDateAndTime.ValuesPropertyId = (int)CoreServicesValueProperty.CreationDateAndTime;
		
			// The authentication algorithm list sets only an access id, while the encryption
			// algorithm list after it also sets a values id.
			ListPropertyEntity SnmpV3AuthenticationAlgoritham = new ListPropertyEntity((int)CoreServicesProperty.SnmpV3AuthenticationAlgoritham);
			SnmpV3AuthenticationAlgoritham.PropertyAccessID = (int)CoreServicesAccessProperty.SnmpV3AuthenticationAlgoritham;

			ListPropertyEntity SnmpV3EcriptionAlgoritham = new ListPropertyEntity((int)CoreServicesProperty.SnmpV3EcriptionAlgoritham);
			SnmpV3EcriptionAlgoritham.PropertyAccessID = (int)CoreServicesAccessProperty.SnmpV3EcriptionAlgoritham;
			SnmpV3EcriptionAlgoritham.ValuesPropertyId = (int)CoreServicesValueProperty.SnmpV3EcriptionAlgoritham;

			ListPropertyEntity SnmpV3PassVisibility = new ListPropertyEntity((int)CoreServicesProperty.SnmpV3PassVisibility);
			SnmpV3PassVisibility.PropertyAccessID = (int)CoreServicesAccessProperty.SnmpV3PassVisibility;
			
			// Like SnmpV3PassVisibility, this entity has only an access id, and it is passed last
			// in the batch.
			ListPropertyEntity obsoletionModes = new ListPropertyEntity((int)CoreServicesProperty._ObsoletionModes);
			obsoletionModes.PropertyAccessID = (int)CoreServicesAccessProperty._ObsoletionModes;

			// The array holds all ten entities in the order they are built above.
			result.AddProperties(new PropertyEntity[]{sslEnabled,
				sslNegotiationOnly,
				sslKeySize, sslCertificatePeriod,
				snmpGetAndWalk, CreationDateAndTime,
				SnmpV3AuthenticationAlgoritham,
				SnmpV3EcriptionAlgoritham, SnmpV3PassVisibility ,
				obsoletionModes});
			
			return result;
		}

		#endregion
	}
}
