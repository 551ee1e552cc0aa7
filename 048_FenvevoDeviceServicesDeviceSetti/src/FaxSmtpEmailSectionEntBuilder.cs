/*
 * Returns a new WC3 SectionEntity with eight entries, and MultiSetStyle has no effect on it.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class FaxSmtpEmailSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			entity.DeviceGeneration = DeviceGeneration.WC3;
			props.Add(new ListPropertyEntity(31420) { PropertyAccessID = 1079996 });
			// 10447 has no ValuesPropertyId here, whereas FaxSmtpBasicSectionEntBuilder gives the
			// same entry 2107599.
			props.Add(new ListPropertyEntity(10447) { PropertyAccessID = 1059023 });
			// 10451 gets -2 rather than an id derived from the property id. It is the only entry
			// in this section flagged ReadOnlyAvailableInMultiSet.
			props.Add(new ListPropertyEntity(10451) { PropertyAccessID = -2, ReadOnlyAvailableInMultiSet = true });
			props.Add(new TrackBarPropertyEntity(10456) { PropertyAccessID = 1059032 });
			props.Add(new PropertyEntity(10457) { PropertyAccessID = 1059033 });
			props.Add(new PropertyEntity(10458) { PropertyAccessID = 1059034 });
			props.Add(new ListPropertyEntity(10459) { PropertyAccessID = 1059035, ValuesPropertyId = 2107611 });
			props.Add(new PropertyEntity(10460) { PropertyAccessID = 1059036 });
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
