using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the network security section; unlike SnmpV3SectionEntBuilder, it also covers GDI2.
	/// </summary>
	public class NetworkSecuritySectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn |
										DeviceGeneration.GDI2 | DeviceGeneration.GDI3;

			// The same 10150/1058726 pairing as in the SNMPv3 section, kept identical so both
			// sections address one device value.
			ListPropertyEntity peSnmpV31 = new ListPropertyEntity(10150);
			peSnmpV31.PropertyAccessID = 1058726;

			ListPropertyEntity lp5075 = new ListPropertyEntity(5075);
			lp5075.PropertyAccessID = 1053651;

			ListPropertyEntity lp5077 = new ListPropertyEntity(5077);
			lp5077.PropertyAccessID = 1053653;

			ListPropertyEntity lp5079 = new ListPropertyEntity(5079);
			lp5079.PropertyAccessID = 1053655;

			ListPropertyEntity lp10210 = new ListPropertyEntity(10210);
			lp10210.PropertyAccessID = 1058786;

			ListPropertyEntity lp5076 = new ListPropertyEntity(5076);
			lp5076.PropertyAccessID = 1053652;

			ListPropertyEntity lp10093 = new ListPropertyEntity(10093);
			lp10093.PropertyAccessID = 1058669;

			// Declared apart from its initialisation; both are assigned in the lines below.
			ListPropertyEntity lp37;
			ListPropertyEntity lp37_1;

			lp37 = new ListPropertyEntity(10236);
			lp37.PropertyAccessID = 1058812;
			lp37.ValuesPropertyId = 2107388;

			lp37_1 = new ListPropertyEntity(10237);
			lp37_1.PropertyAccessID = 1058813;
			lp37_1.ValuesPropertyId = 2107389;

			ListPropertyEntity lp10235 = new ListPropertyEntity(10235);
			lp10235.PropertyAccessID = 1058811;
			lp10235.ValuesPropertyId = 2107387;

			ListPropertyEntity lp5073 = new ListPropertyEntity(5073);
			lp5073.PropertyAccessID = 1053649;

			ListPropertyEntity lp10172 = new ListPropertyEntity(10172);
			lp10172.PropertyAccessID = 1058748;

			ListPropertyEntity lp10234 = new ListPropertyEntity(10234);
			lp10234.PropertyAccessID = 1058810;
			lp10234.ValuesPropertyId = 2107386;

			ListPropertyEntity lp5074 = new ListPropertyEntity(5074);
			lp5074.PropertyAccessID = 1053650;

			ListPropertyEntity lp10140 = new ListPropertyEntity(10140);
			lp10140.PropertyAccessID = 1058716;

			ListPropertyEntity lp5078 = new ListPropertyEntity(5078);
			lp5078.PropertyAccessID = 1053654;

			ListPropertyEntity lp10130 = new ListPropertyEntity(10130);
			lp10130.PropertyAccessID = 1058706;

			ListPropertyEntity lp10215 = new ListPropertyEntity(10215);
			lp10215.PropertyAccessID = 1058791;

			ListPropertyEntity lp10160 = new ListPropertyEntity(10160);
			lp10160.PropertyAccessID = 1058736;

			ListPropertyEntity lp10180 = new ListPropertyEntity(10180);
			lp10180.PropertyAccessID = 1058756;

			ListPropertyEntity lp10181 = new ListPropertyEntity(10181);
			lp10181.PropertyAccessID = 1058757;

			ListPropertyEntity lp10230 = new ListPropertyEntity(10230);
			lp10230.PropertyAccessID = 1058806;

			ListPropertyEntity lp10233 = new ListPropertyEntity(10233);
			lp10233.PropertyAccessID = 1058809;

			// The add order (5073 through 5079 first, then the 10xxx fields) sets the display
			// order and differs from the order of declaration above.
			section.AddProperties(lp5073, lp5074, lp5075, lp5076, lp5077, lp5078,
								 lp5079, peSnmpV31, lp10210, lp10093, lp10140, lp10130,
								 lp10215, lp10160, lp10180, lp10181, lp10230, lp37,
								 lp37_1, lp10172, lp10235, lp10233, lp10234);
			return section;
		}
	}
}
