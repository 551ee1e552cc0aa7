/*
 * Builds the SNMPv3 section for WC3Cassiopeia, WC3Saturn and GDI3 devices. It holds an enable
 * list, encryption and hash lists with values ids, and authentication and privacy lists. Read-only
 * and read-write user name and password properties follow. No condition is set and MultiSetStyle
 * is not read.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class SnmpV3SectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn |
										DeviceGeneration.GDI3;

			ListPropertyEntity peSnmpV31 = new ListPropertyEntity(UIProperty.KMWS_SNMPV3_ENABLED);
			peSnmpV31.PropertyAccessID = UIProperty.KMWS_SNMPV3_ENABLED_ACCESS;

			// Only the encryption and hash lists name a values property; the enable,
			// authentication and privacy lists carry just access ids.
			ListPropertyEntity peSnmpV32 = new ListPropertyEntity(UIProperty.KMWS_SNMPV3_ENCRYPTION);
			peSnmpV32.PropertyAccessID = UIProperty.KMWS_SNMPV3_ENCRYPTION_ACCESS;
			peSnmpV32.ValuesPropertyId = UIProperty.KMWS_SNMPV3_ENCRYPTION_VALUES;

			ListPropertyEntity peSnmpV33 = new ListPropertyEntity(UIProperty.KMWS_SNMPV3_HASH);
			peSnmpV33.PropertyAccessID = UIProperty.KMWS_SNMPV3_HASH_ACCESS;
			peSnmpV33.ValuesPropertyId = UIProperty.KMWS_SNMPV3_HASH_VALUES;

			ListPropertyEntity peSnmpV34 = new ListPropertyEntity(UIProperty.KMWS_SNMPV3_AUTHENTICATION);
			peSnmpV34.PropertyAccessID = UIProperty.KMWS_SNMPV3_AUTHENTICATION_ACCESS;

			ListPropertyEntity peSnmpV35 = new ListPropertyEntity(UIProperty.KMWS_SNMPV3_PRIVACY);
			peSnmpV35.PropertyAccessID = UIProperty.KMWS_SNMPV3_PRIVACY_ACCESS;

			// The four credential entries are plain PropertyEntity objects, with the read-only
			// user and password ahead of the read-write pair, matching the AddProperties order
			// below.
			PropertyEntity peSnmpV36 = new PropertyEntity(UIProperty.KMWS_SNMPV3_RO_USERNAME);
			peSnmpV36.PropertyAccessID = UIProperty.KMWS_SNMPV3_RO_USERNAME_ACCESS;

			PropertyEntity peSnmpV37 = new PropertyEntity(UIProperty.KMWS_SNMPV3_RO_PASSWORD);
			peSnmpV37.PropertyAccessID = UIProperty.KMWS_SNMPV3_RO_PASSWORD_ACCESS;

			PropertyEntity peSnmpV38 = new PropertyEntity(UIProperty.KMWS_SNMPV3_RW_USERNAME);
			peSnmpV38.PropertyAccessID = UIProperty.KMWS_SNMPV3_RW_USERNAME_ACCESS;

			PropertyEntity peSnmpV39 = new PropertyEntity(UIProperty.KMWS_SNMPV3_RW_PASSWORD);
			peSnmpV39.PropertyAccessID = UIProperty.KMWS_SNMPV3_RW_PASSWORD_ACCESS;

			section.AddProperties(peSnmpV31, peSnmpV32, peSnmpV33, peSnmpV34,
											peSnmpV35, peSnmpV36, peSnmpV37, peSnmpV38, peSnmpV39);

			return section;
		}
	}
}
