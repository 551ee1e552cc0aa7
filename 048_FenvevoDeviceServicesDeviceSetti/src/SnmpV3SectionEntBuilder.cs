using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the SNMPv3 section for the WC3 generations and GDI3; GDI2 is not included.
	/// </summary>
	public class SnmpV3SectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn |
										DeviceGeneration.GDI3;

			// 10150 with access ID 1058726 is also added by NetworkSecuritySectionEntBuilder.
			ListPropertyEntity peSnmpV31 = new ListPropertyEntity(10150);
			peSnmpV31.PropertyAccessID = 1058726;

			ListPropertyEntity peSnmpV32 = new ListPropertyEntity(10151);
			peSnmpV32.PropertyAccessID = 1058727;
			peSnmpV32.ValuesPropertyId = 2107303;

			ListPropertyEntity peSnmpV33 = new ListPropertyEntity(10152);
			peSnmpV33.PropertyAccessID = 1058728;
			peSnmpV33.ValuesPropertyId = 2107304;

			ListPropertyEntity peSnmpV34 = new ListPropertyEntity(10153);
			peSnmpV34.PropertyAccessID = 1058729;

			ListPropertyEntity peSnmpV35 = new ListPropertyEntity(10154);
			peSnmpV35.PropertyAccessID = 1058730;

			PropertyEntity peSnmpV36 = new PropertyEntity(10155);
			peSnmpV36.PropertyAccessID = 1058731;

			PropertyEntity peSnmpV37 = new PropertyEntity(10156);
			peSnmpV37.PropertyAccessID = 1058732;

			PropertyEntity peSnmpV38 = new PropertyEntity(10157);
			peSnmpV38.PropertyAccessID = 1058733;

			PropertyEntity peSnmpV39 = new PropertyEntity(10158);
			peSnmpV39.PropertyAccessID = 1058734;

			// The nine fields are added in ID order, 10150 through 10158.
			section.AddProperties(peSnmpV31, peSnmpV32, peSnmpV33, peSnmpV34,
											peSnmpV35, peSnmpV36, peSnmpV37, peSnmpV38, peSnmpV39);

			return section;
		}
	}
}
