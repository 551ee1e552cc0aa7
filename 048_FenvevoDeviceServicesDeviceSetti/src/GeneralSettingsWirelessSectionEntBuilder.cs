/*
 * Returns a SectionEntity for four generations that holds one list entry, 10500, and ignores
 * multiSetStyle.
 */
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class GeneralSettingsWirelessSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool multiSetStyle) {
			SectionEntity entity = new SectionEntity();
			entity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI2 | DeviceGeneration.GDI3;
			// IPv6WirelessSectionEntBuilder adds this same 10500 entry with the same ids, but
			// hidden.
			entity.AddProperties(new ListPropertyEntity[] {
				new ListPropertyEntity(10500) { PropertyAccessID = 1059076, ValuesPropertyId = 2107652 }
			});
			return entity;
		}
    }
}
