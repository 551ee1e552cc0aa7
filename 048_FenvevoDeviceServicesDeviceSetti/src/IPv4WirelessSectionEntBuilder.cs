/*
 * Returns a SectionEntity for four generations, filled from one array literal of twenty entries
 * passed to AddProperties in a single call. multiSetStyle is never read.
 */
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class IPv4WirelessSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool multiSetStyle) {
			SectionEntity entity = new SectionEntity();
			// GDI2 is included here, while IPv6WirelessSectionEntBuilder leaves it out.
			entity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI2 | DeviceGeneration.GDI3;
			// The array keeps the order written, so 10524 comes right after 10510 rather than in
			// id order. 60064 to 60072 repeat a pattern of one list and then two plain entries
			// three times, with values ids at property id + 2097152 (60064 → 2157216). The hidden
			// lists 5011 and 5085 have no values id. 60241 to 60243 close the array as visible
			// lists.
			entity.AddProperties(new PropertyEntity[] {
				new ListPropertyEntity(10510) { PropertyAccessID = 1059086},
				new ListPropertyEntity(10524) { PropertyAccessID = 1059100, ValuesPropertyId = 2107676},
				new PropertyEntity(10511) { PropertyAccessID = 1059087 },
				new PropertyEntity(10512) { PropertyAccessID = 1059088 },
				new PropertyEntity(10514) { PropertyAccessID = 1059090 },
				new ListPropertyEntity(60064) { PropertyAccessID = 1108640, ValuesPropertyId = 2157216 },
				new PropertyEntity(60065) { PropertyAccessID = 1108641 },
				new PropertyEntity(60066) { PropertyAccessID = 1108642 },
				new ListPropertyEntity(60067) { PropertyAccessID = 1108643, ValuesPropertyId = 2157219 },
				new PropertyEntity(60068) { PropertyAccessID = 1108644 },
				new PropertyEntity(60069) { PropertyAccessID = 1108645 },
				new ListPropertyEntity(60070) { PropertyAccessID = 1108646, ValuesPropertyId = 2157222 },
				new PropertyEntity(60071) { PropertyAccessID = 1108647 },
				new PropertyEntity(60072) { PropertyAccessID = 1108648 },
				new ListPropertyEntity(60229) { PropertyAccessID = 1108805, ValuesPropertyId = 2157381 },
				new ListPropertyEntity(5011) { PropertyAccessID = 1053658, IsInvisible = true },
				new ListPropertyEntity(5085) { PropertyAccessID = 1053661, IsInvisible = true },
				new ListPropertyEntity( 60241 ) {
					PropertyAccessID = 1108817,
					ValuesPropertyId = 2157393
				},
				new ListPropertyEntity( 60242 ) {
					PropertyAccessID = 1108818,
					ValuesPropertyId = 2157394
				}, new ListPropertyEntity( 60243 ) {
					PropertyAccessID = 1108819,
					ValuesPropertyId = 2157395
				} } );
			return entity;
		}
    }
}
