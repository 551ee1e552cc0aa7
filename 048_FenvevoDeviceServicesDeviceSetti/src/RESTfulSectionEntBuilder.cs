/*
 * Returns a WC3 SectionEntity with the same lists and ids as RESTSectionEntBuilder, 60033, 60036,
 * 60231 and 60232, but without the track bars 60034 and 60037.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class RESTfulSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			entity.DeviceGeneration = DeviceGeneration.WC3;
			// Here 60033 and 60036 are hidden, while 60231 and 60232 stay visible.
			props.Add(new ListPropertyEntity(60033) { PropertyAccessID = -2, ValuesPropertyId = 2157185, IsInvisible = true });
			props.Add(new ListPropertyEntity(60036) { PropertyAccessID = -2, ValuesPropertyId = 2157188, IsInvisible = true });
			props.Add(new ListPropertyEntity(60231){ PropertyAccessID = 1108807, ValuesPropertyId = 2157383 });
			props.Add(new ListPropertyEntity(60232){ PropertyAccessID = 1108808, ValuesPropertyId = 2157384 });
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
