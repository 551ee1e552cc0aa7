/*
 * Returns a SectionEntity for four generations, GDI2 included, made of seven list entries, three
 * of them hidden. MultiSetStyle is not read.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class SOAPSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			entity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI2 | DeviceGeneration.GDI3;
			// 5011 and 5085 are hidden lists without values ids. They appear with the same access
			// ids in the IPv4 and IPv6 builders.
			props.Add(new ListPropertyEntity(5011) { PropertyAccessID = 1053658, IsInvisible = true });
			props.Add(new ListPropertyEntity(5085) { PropertyAccessID = 1053661, IsInvisible = true });
			// 60279 to 60282 are visible lists whose values ids are property id + 2097152 (60279 →
			// 2157431). The last entry, 60387, follows the same rule but is hidden.
			props.Add(new ListPropertyEntity(60279) { PropertyAccessID = 1108855, ValuesPropertyId = 2157431 });
			props.Add(new ListPropertyEntity(60280) { PropertyAccessID = 1108856, ValuesPropertyId = 2157432 });
			props.Add(new ListPropertyEntity(60281) { PropertyAccessID = 1108857, ValuesPropertyId = 2157433 });
			props.Add(new ListPropertyEntity(60282) { PropertyAccessID = 1108858, ValuesPropertyId = 2157434 });
			props.Add(new ListPropertyEntity(60387) { PropertyAccessID = 1108963, ValuesPropertyId = 2157539, IsInvisible = true });
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
