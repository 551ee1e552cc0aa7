/*
 * Builds the IPv6 filter section for WC3Cassiopeia, WC3Saturn and GDI3 devices from numeric
 * property ids.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class IpFiltersIPv6SectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn |
										DeviceGeneration.GDI3;

			ListPropertyEntity property = new ListPropertyEntity(10051);
			property.ValuesPropertyId = 2107203;
			property.PropertyAccessID = 1058627;
			
			// The second list, 10230, has no access or values id and is added only for
			// single-device builds; multi-set builds get just the first list.
			if(MultiSetStyle == false) {
				ListPropertyEntity property2 = new ListPropertyEntity(10230);
				section.AddProperties(property, property2);
			}
			else {
				section.AddProperties(property);
			}

			return section;
		}
	}
}
