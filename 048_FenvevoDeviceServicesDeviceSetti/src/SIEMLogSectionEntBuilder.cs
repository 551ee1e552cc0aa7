/*
 * Returns a SectionEntity for three generations with seven entries added at once; MultiSetStyle is
 * ignored.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class SIEMLogSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			entity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
			// 60218 has -2 as its access id yet keeps a values id. The remaining entries use
			// property id + 1048576 (60219 → 1108795).
			props.Add(new ListPropertyEntity(60218) { PropertyAccessID = -2, ValuesPropertyId = 2157370});
			props.Add(new PropertyEntity(60219) { PropertyAccessID = 1108795});
			props.Add(new TrackBarPropertyEntity(60220){ PropertyAccessID = 1108796});
			props.Add(new ListPropertyEntity(60221){ PropertyAccessID = 1108797, ValuesPropertyId = 2157373 });
			props.Add(new ListPropertyEntity(60222){ PropertyAccessID = 1108798, ValuesPropertyId = 2157374 });
			// 60223 and 60224 are consecutive track bars with no LimitPropertyId, as is 60220.
			props.Add(new TrackBarPropertyEntity(60223){ PropertyAccessID = 1108799});
			props.Add(new TrackBarPropertyEntity(60224){ PropertyAccessID = 1108800});
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
