using System;
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the first reception settings section, shown only when property 5020 holds a value.
	/// </summary>
	public class ReceptionSetting1SectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			SectionCondition condition = new SectionCondition(5020);
			condition.IsNotNull = true;
			section.AddCondition(condition);

			ListPropertyEntity property = new ListPropertyEntity(6160);
			property.PropertyAccessID = 1054736;
			// Multi-device editing takes its choices from value list 2104194; single-device
			// editing reads them from property 6222 instead.
			if(MultiSetStyle) {
				property.ValuesPropertyId = 2104194;
			}
			else {
				property.ValuesPropertyId = 6222;
			}

			ListPropertyEntity property2 = new ListPropertyEntity(6161);
			property2.PropertyAccessID = 1054737;
			property2.ValuesPropertyId = 2104195;

			PropertyEntity property3 = new PropertyEntity(6164);
			property3.PropertyAccessID = 1054740;

			ListPropertyEntity property4 = new ListPropertyEntity(6162);
			property4.PropertyAccessID = 1054738;
			property4.ValuesPropertyId = 2104196;

			ListPropertyEntity property5 = new ListPropertyEntity(6163);
			property5.PropertyAccessID = 1054739;
			property5.ValuesPropertyId = 2104197;

			ListPropertyEntity property6 = new ListPropertyEntity(6230);
			property6.PropertyAccessID = 1054806;
			property6.ValuesPropertyId = 2104348;

			TrackBarPropertyEntity property7 = new TrackBarPropertyEntity(6165);
			property7.PropertyAccessID = 1054741;
			property7.LimitPropertyId = 2104199;

			TrackBarPropertyEntity property8 = new TrackBarPropertyEntity(6166);
			property8.PropertyAccessID = 1054742;
			property8.LimitPropertyId = 2104200;

			TrackBarPropertyEntity property9 = new TrackBarPropertyEntity(6167);
			property9.PropertyAccessID = 1054743;
			property9.LimitPropertyId = 2104201;

			ListPropertyEntity property10 = new ListPropertyEntity(6168);
			property10.PropertyAccessID = 1054744;
			property10.ValuesPropertyId = 2104202;

			ListPropertyEntity property11 = new ListPropertyEntity(6169);
			property11.PropertyAccessID = 1054745;
			// Values of this list are one-based integers, so the first entry maps to 1, not 0; the
			// choices come from property 6179.
			property11.ValueType = ListPropertyEntity.ListPropertyValueType.OneBasedInt;
			property11.ValuesPropertyId = 6179;

			// Property10 (6168) is placed first, ahead of the other reception fields; the add
			// order sets the section order.
			section.AddProperties(property10, property, property2, property3, property4, property5, property6, property7, property8, property9, property11);
			return section;
		}
	}
}
