/*
 * Builds the network security section, a flat set of protocol enable lists for WC3Cassiopeia,
 * WC3Saturn, GDI2 and GDI3 devices. Each list has its own access id, and the HTTP, HTTPS, FTP
 * server and enhanced WSD over SSL lists also name a values property. The section has no condition
 * and MultiSetStyle is not read. Variables are declared in one order and passed to AddProperties
 * in another, so the final call, not the declarations, sets the order the section receives.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class NetworkSecuritySectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			// GDI2 is included here but not in the IPv6 filter or SNMPv3 sections, which otherwise
			// name the same generations.
			section.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn |
										DeviceGeneration.GDI2 | DeviceGeneration.GDI3;

			// The SNMPv3 enable list is built with the same ids as the first property of the
			// SNMPv3 section, but without that section's encryption, hash and user settings.
			ListPropertyEntity peSnmpV31 = new ListPropertyEntity(UIProperty.KMWS_SNMPV3_ENABLED);
			peSnmpV31.PropertyAccessID = UIProperty.KMWS_SNMPV3_ENABLED_ACCESS;

			// The NetWare enable list, with the same ids as in the NetWare basic section.
			ListPropertyEntity lp5075 = new ListPropertyEntity(UIProperty.DEV_NETWORKNETWARE);
			lp5075.PropertyAccessID = UIProperty.DEV_NETWORKNETWARE_ACCESS;

			ListPropertyEntity lp5077 = new ListPropertyEntity(UIProperty.DEV_NETWORKAPPLETALK);
			lp5077.PropertyAccessID = UIProperty.DEV_NETWORKAPPLETALK_ACCESS;

			ListPropertyEntity lp5079 = new ListPropertyEntity(UIProperty.DEV_NETWORKNETBEUI);
			lp5079.PropertyAccessID = UIProperty.DEV_NETWORKNETBEUI_ACCESS;

			ListPropertyEntity lp10210 = new ListPropertyEntity(UIProperty.KMWS_RAW_ENABLED);
			lp10210.PropertyAccessID = UIProperty.KMWS_RAW_ENABLED_ACCESS;

			ListPropertyEntity lp5076 = new ListPropertyEntity(UIProperty.DEV_NETWORKIPP);
			lp5076.PropertyAccessID = UIProperty.DEV_NETWORKIPP_ACCESS;

			ListPropertyEntity lp10093 = new ListPropertyEntity(UIProperty.KMWS_IPPS_ENABLED);
			lp10093.PropertyAccessID = UIProperty.KMWS_IPPS_ENABLED_ACCESS;

			// lp37 and lp37_1 are declared first and assigned below; they hold the HTTP and HTTPS
			// lists.
			ListPropertyEntity lp37;
			ListPropertyEntity lp37_1;

			lp37 = new ListPropertyEntity(UIProperty.KMWS_HTTP_ENABLED);
			lp37.PropertyAccessID = UIProperty.KMWS_HTTP_ENABLED_ACCESS;
			lp37.ValuesPropertyId = UIProperty.KMWS_HTTP_ENABLED_VALUES;

			lp37_1 = new ListPropertyEntity(UIProperty.KMWS_HTTPS_ENABLED);
			lp37_1.PropertyAccessID = UIProperty.KMWS_HTTPS_ENABLED_ACCESS;
			lp37_1.ValuesPropertyId = UIProperty.KMWS_HTTPS_ENABLED_VALUES;

			// The FTP server enable list names its own values property, while the DEV_NETWORKFTP
			// list below carries only an access id.
			ListPropertyEntity lp10235 = new ListPropertyEntity(UIProperty.KMWS_FTP_SERVER_ENABLED);
			lp10235.PropertyAccessID = UIProperty.KMWS_FTP_SERVER_ENABLED_ACCESS;
			lp10235.ValuesPropertyId = UIProperty.KMWS_FTP_SERVER_ENABLED_VALUES;

			ListPropertyEntity lp5073 = new ListPropertyEntity(UIProperty.DEV_NETWORKFTP);
			lp5073.PropertyAccessID = UIProperty.DEV_NETWORKFTP_ACCESS;

			ListPropertyEntity lp10172 = new ListPropertyEntity(UIProperty.KMWS_FTP_ENCRYPTED_TX);
			lp10172.PropertyAccessID = UIProperty.KMWS_FTP_ENCRYPTED_TX_ACCESS;

			ListPropertyEntity lp10234 = new ListPropertyEntity(UIProperty.KMWS_ENHANCED_WSD_OVER_SSL);
			lp10234.PropertyAccessID = UIProperty.KMWS_ENHANCED_WSD_OVER_SSL_ACCESS;
			lp10234.ValuesPropertyId = UIProperty.KMWS_ENHANCED_WSD_OVER_SSL_VALUES;

			ListPropertyEntity lp5074 = new ListPropertyEntity(UIProperty.DEV_NETWORKSMB);
			lp5074.PropertyAccessID = UIProperty.DEV_NETWORKSMB_ACCESS;

			ListPropertyEntity lp10140 = new ListPropertyEntity(UIProperty.KMWS_SNMP_ENABLED);
			lp10140.PropertyAccessID = UIProperty.KMWS_SNMP_ENABLED_ACCESS;

			ListPropertyEntity lp5078 = new ListPropertyEntity(UIProperty.DEV_NETWORKSMTP);
			lp5078.PropertyAccessID = UIProperty.DEV_NETWORKSMTP_ACCESS;

			ListPropertyEntity lp10130 = new ListPropertyEntity(UIProperty.KMWS_POP3_ENABLED);
			lp10130.PropertyAccessID = UIProperty.KMWS_POP3_ENABLED_ACCESS;

			ListPropertyEntity lp10215 = new ListPropertyEntity(UIProperty.KMWS_LDP_ENABLED);
			lp10215.PropertyAccessID = UIProperty.KMWS_LDP_ENABLED_ACCESS;

			ListPropertyEntity lp10160 = new ListPropertyEntity(UIProperty.KMWS_LDAP_ENABLED);
			lp10160.PropertyAccessID = UIProperty.KMWS_LDAP_ENABLED_ACCESS;

			ListPropertyEntity lp10180 = new ListPropertyEntity(UIProperty.KMWS_WSD_PRINT_ENABLED);
			lp10180.PropertyAccessID = UIProperty.KMWS_WSD_PRINT_ENABLED_ACCESS;

			ListPropertyEntity lp10181 = new ListPropertyEntity(UIProperty.KMWS_WSD_SCAN_ENABLED);
			lp10181.PropertyAccessID = UIProperty.KMWS_WSD_SCAN_ENABLED_ACCESS;

			ListPropertyEntity lp10230 = new ListPropertyEntity(UIProperty.KMWS_THINPRINT);
			lp10230.PropertyAccessID = UIProperty.KMWS_THINPRINT_ACCESS;

			ListPropertyEntity lp10233 = new ListPropertyEntity(UIProperty.KMWS_ENHANCED_WSD);
			lp10233.PropertyAccessID = UIProperty.KMWS_ENHANCED_WSD_ACCESS;

			// The order given to the section is the seven DEV_NETWORK lists, then SNMPv3, raw,
			// IPPS, SNMP, POP3, LDP, LDAP, WSD print and scan, ThinPrint, HTTP, HTTPS, encrypted
			// FTP, FTP server, enhanced WSD and enhanced WSD over SSL, 23 properties in all.
			section.AddProperties(lp5073, lp5074, lp5075, lp5076, lp5077, lp5078,
								 lp5079, peSnmpV31, lp10210, lp10093, lp10140, lp10130,
								 lp10215, lp10160, lp10180, lp10181, lp10230, lp37,
								 lp37_1, lp10172, lp10235, lp10233, lp10234);
			return section;
		}
	}
}
