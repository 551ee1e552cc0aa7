/*
 * Returns a SectionEntity with twenty entries from the 60650 to 60671 range, all added in one
 * AddProperties call. DeviceGeneration is never assigned, so it keeps whatever value SectionEntity
 * starts with, and MultiSetStyle is not read.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class OptionNICWiredSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			// Only 60650, 60651 and 60654 carry a values id; the other lists, such as 60653 and
			// 60658, have none.
			props.Add(new ListPropertyEntity(60650) { PropertyAccessID = 1109226, ValuesPropertyId = 2157802 });
			props.Add(new ListPropertyEntity(60651) { PropertyAccessID = 1109227, ValuesPropertyId = 2157803 });
			props.Add(new PropertyEntity(60652) { PropertyAccessID = 1109228 });
			props.Add(new ListPropertyEntity(60653) { PropertyAccessID = 1109229 });
			props.Add(new ListPropertyEntity(60654) { PropertyAccessID = 1109230, ValuesPropertyId = 2157806 });
			props.Add(new PropertyEntity(60655) { PropertyAccessID = 1109231 });
			props.Add(new PropertyEntity(60656) { PropertyAccessID = 1109232 });
			props.Add(new PropertyEntity(60657) { PropertyAccessID = 1109233 });
			props.Add(new ListPropertyEntity(60659) { PropertyAccessID = 1109235 });
			props.Add(new ListPropertyEntity(60660) { PropertyAccessID = 1109236 });
			props.Add(new PropertyEntity(60661) { PropertyAccessID = 1109237 });
			props.Add(new ListPropertyEntity(60662) { PropertyAccessID = 1109238 });
			props.Add(new PropertyEntity(60663) { PropertyAccessID = 1109239 });
			props.Add(new PropertyEntity(60664) { PropertyAccessID = 1109240 });
			props.Add(new PropertyEntity(60665) { PropertyAccessID = 1109241 });
			// 60666 is the only track bar in the section, and it has no LimitPropertyId.
			props.Add(new TrackBarPropertyEntity(60666) { PropertyAccessID = 1109242 });
			props.Add(new PropertyEntity(60667) { PropertyAccessID = 1109243 });
			// 60658 is written after 60667 instead of between 60657 and 60659, and 60668 and 60669
			// are not used at all, so array position does not track the id.
			props.Add(new ListPropertyEntity(60658) { PropertyAccessID = 1109234 });
			props.Add(new ListPropertyEntity(60670) { PropertyAccessID = 1109246 });
			props.Add(new ListPropertyEntity(60671) { PropertyAccessID = 1109247 });
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
