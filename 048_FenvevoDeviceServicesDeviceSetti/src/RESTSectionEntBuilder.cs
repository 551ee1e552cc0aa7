/*
 * Returns a WC3 SectionEntity with two pairs of a list followed by a track bar, 60033/60034 and
 * 60036/60037, and then the lists 60231 and 60232. MultiSetStyle is ignored.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class RESTSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			entity.DeviceGeneration = DeviceGeneration.WC3;
			// The first list of each pair takes -2 as its access id but keeps a values id; the
			// track bar that follows uses property id + 1048576 (60034 → 1108610).
			props.Add(new ListPropertyEntity(60033) { PropertyAccessID = -2, ValuesPropertyId = 2157185});
			props.Add(new TrackBarPropertyEntity(60034) { PropertyAccessID = 1108610});
			props.Add(new ListPropertyEntity(60036) { PropertyAccessID = -2, ValuesPropertyId = 2157188 });
			props.Add(new TrackBarPropertyEntity(60037) { PropertyAccessID = 1108613});
			props.Add(new ListPropertyEntity(60231){ PropertyAccessID = 1108807, ValuesPropertyId = 2157383 });
			props.Add(new ListPropertyEntity(60232){ PropertyAccessID = 1108808, ValuesPropertyId = 2157384 });
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
