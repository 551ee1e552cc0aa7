/*
 * Returns a SectionEntity for three generations with seven entries added in one call. In
 * single-set style only, one hidden list is then added through a separate call.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class Ieee802_1xWirelessSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			entity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
			props.Add(new ListPropertyEntity(10601) { PropertyAccessID = 1059177, ValuesPropertyId = 2107753 });
			props.Add(new PropertyEntity(10602) { PropertyAccessID = 1059178 });
			props.Add(new PropertyEntity(10603) { PropertyAccessID = 1059179 });
			props.Add(new PropertyEntity(10604) { PropertyAccessID = 1059180 });
			props.Add(new ListPropertyEntity(10605) { PropertyAccessID = 1059181, ValuesPropertyId = 2107757 });
			props.Add(new ListPropertyEntity(10607) { PropertyAccessID = 1059183, ValuesPropertyId = 2107759 });
			// 10606 is added after 10607 and, unlike the lists around it, has no values id.
			props.Add(new ListPropertyEntity(10606) { PropertyAccessID = 1059182 });
			entity.AddProperties(props.ToArray());
			// The 10393 entry comes from an AddProperty call made after AddProperties and is
			// skipped entirely in multi-set style, so multi-set sections hold only the seven
			// entries above.
			if (!MultiSetStyle){
				entity.AddProperty(new ListPropertyEntity(10393) { PropertyAccessID = 1058969, ValuesPropertyId = 2107545, IsInvisible = true });
			}
			return entity;
		}
    }
}
