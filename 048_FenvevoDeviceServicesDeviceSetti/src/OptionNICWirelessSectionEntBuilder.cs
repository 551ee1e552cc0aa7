/*
 * Returns a SectionEntity with nineteen entries, 60672 to 60690, added in one AddProperties call.
 * DeviceGeneration is not set and MultiSetStyle is not read.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class OptionNICWirelessSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			// 60673 is placed before 60672; from 60674 on, the entries follow id order.
			props.Add(new ListPropertyEntity(60673) { PropertyAccessID = 1109249, ValuesPropertyId = 2157825 });
			props.Add(new ListPropertyEntity(60672) { PropertyAccessID = 1109248, ValuesPropertyId = 2157824 });
			props.Add(new PropertyEntity(60674) { PropertyAccessID = 1109250 });
			props.Add(new PropertyEntity(60675) { PropertyAccessID = 1109251 });
			props.Add(new PropertyEntity(60676) { PropertyAccessID = 1109252 });
			// The lists 60672, 60673, 60677, 60679 and 60681 each have values id = property id +
			// 2097152 (60677 → 2157829).
			props.Add(new ListPropertyEntity(60677) { PropertyAccessID = 1109253, ValuesPropertyId = 2157829 });
			props.Add(new PropertyEntity(60678) { PropertyAccessID = 1109254 });
			props.Add(new ListPropertyEntity(60679) { PropertyAccessID = 1109255, ValuesPropertyId = 2157831 });
			props.Add(new PropertyEntity(60680) { PropertyAccessID = 1109256 });
			props.Add(new ListPropertyEntity(60681) { PropertyAccessID = 1109257, ValuesPropertyId = 2157833 });
			props.Add(new PropertyEntity(60682) { PropertyAccessID = 1109258 });
			props.Add(new PropertyEntity(60683) { PropertyAccessID = 1109259 });
			props.Add(new PropertyEntity(60684) { PropertyAccessID = 1109260 });
			props.Add(new PropertyEntity(60685) { PropertyAccessID = 1109261 });
			props.Add(new PropertyEntity(60686) { PropertyAccessID = 1109262 });
			props.Add(new PropertyEntity(60687) { PropertyAccessID = 1109263 });
			// 60688 is the only track bar here, and it has no LimitPropertyId.
			props.Add(new TrackBarPropertyEntity(60688) { PropertyAccessID = 1109264 });
			props.Add(new PropertyEntity(60689) { PropertyAccessID = 1109265 });
			props.Add(new PropertyEntity(60690) { PropertyAccessID = 1109266 });
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
