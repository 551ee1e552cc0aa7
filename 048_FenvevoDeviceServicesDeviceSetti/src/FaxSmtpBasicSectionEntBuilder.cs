/*
 * Returns a new SectionEntity with thirteen property entries, added in the order written.
 * MultiSetStyle is never read, so both styles get the same section.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class FaxSmtpBasicSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			// The generation is the bitwise OR of three values rather than a single one.
			entity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
			// The 31420 list has no ValuesPropertyId, yet its access id still follows the property
			// id + 1048576 offset (31420 → 1079996).
			props.Add(new ListPropertyEntity(31420) { PropertyAccessID = 1079996 });
			props.Add(new ListPropertyEntity(10447) { PropertyAccessID = 1059023, ValuesPropertyId = 2107599 });
			props.Add(new TrackBarPropertyEntity(10448) { PropertyAccessID = 1059024 });
			props.Add(new PropertyEntity(10449) { PropertyAccessID = 1059025 });
			props.Add(new TrackBarPropertyEntity(10450) { PropertyAccessID = 1059026 });
			props.Add(new ListPropertyEntity(10451) { PropertyAccessID = 1059027, ValuesPropertyId = 2107603 });
			props.Add(new ListPropertyEntity(10452) { PropertyAccessID = 1059028, ValuesPropertyId = 2107604 });
			props.Add(new PropertyEntity(10453) { PropertyAccessID = 1059029 });
			props.Add(new PropertyEntity(10454) { PropertyAccessID = 1059030 });
			// 10461 is placed between 10454 and 10455, so array position here does not follow id
			// order.
			props.Add(new TrackBarPropertyEntity(10461) { PropertyAccessID = 1059037 });
			props.Add(new ListPropertyEntity(10455) { PropertyAccessID = 1059031, ValuesPropertyId = 2107607 });
			props.Add(new PropertyEntity(60522) { PropertyAccessID = 1109098 });
			props.Add(new PropertyEntity(60523) { PropertyAccessID = 1109099 });
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
