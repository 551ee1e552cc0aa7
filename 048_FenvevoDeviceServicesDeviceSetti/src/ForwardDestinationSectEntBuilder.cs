using System;
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the forwarding destination section, shown only when property 5020 holds a value.
	/// </summary>
	public class ForwardDestinationSectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			SectionCondition condition = new SectionCondition(5020);
			condition.IsNotNull = true;
			section.AddCondition(condition);

			ListPropertyEntity property = new ListPropertyEntity(6186);
			property.ValuesPropertyId = 2104217;
			property.PropertyAccessID = 1054762;

			PropertyEntity property1 = new PropertyEntity(6187);
			property1.PropertyAccessID = 1054763;

			PropertyEntity property2 = new PropertyEntity(6188);
			property2.PropertyAccessID = 1054764;
		
			PropertyEntity property3 = new PropertyEntity(6189);
			property3.PropertyAccessID = 1054765;

			ListPropertyEntity property4 = new ListPropertyEntity(6191);
			property4.PropertyAccessID = 1054767;
			// Values are zero-based integers, so the first entry maps to 0; contrast the one-based
			// field in ReceptionSetting1SectEntBuilder.
			property4.ValueType = ListPropertyEntity.ListPropertyValueType.ZeroBasedInt;

			ListPropertyEntity property5 = new ListPropertyEntity(6192);
			property5.ValuesPropertyId = 2104219;
			property5.PropertyAccessID = 1054768;

			PropertyEntity property6 = new PropertyEntity(6193);
			property6.PropertyAccessID = 1054769;

			ListPropertyEntity property7 = new ListPropertyEntity(6194);
			property7.ValuesPropertyId = 2104220;
			property7.PropertyAccessID = 1054770;

			ListPropertyEntity property8 = new ListPropertyEntity(6195);
			property8.ValuesPropertyId = 2104221;
			property8.PropertyAccessID = 1054771;

			// From here the IDs run out of numeric order (6197, 6199, 6196 …); the AddProperties
			// order below fixes the display order.
			PropertyEntity property9 = new PropertyEntity(6197);
			property9.PropertyAccessID = 1054773;

			PropertyEntity property10 = new PropertyEntity(6199);
			property10.PropertyAccessID = 1054775;

			PropertyEntity property11 = new PropertyEntity(6196);
			property11.PropertyAccessID = 1054772;

			PropertyEntity property12 = new PropertyEntity(6198);
			property12.PropertyAccessID = 1054774;

			PropertyEntity property13 = new PropertyEntity(6201);
			property13.PropertyAccessID = 1054777;

			PropertyEntity property14 = new PropertyEntity(6203);
			property14.PropertyAccessID = 1054779;

			PropertyEntity property15 = new PropertyEntity(6200);
			property15.PropertyAccessID = 1054776;

			PropertyEntity property16 = new PropertyEntity(6202);
			property16.PropertyAccessID = 1054778;

			PropertyEntity property17 = new PropertyEntity(6204);
			property17.PropertyAccessID = 1054780;

			section.AddProperties(property,property1,property2,property3,property4,
				property5,property6,property7,property8,property9,property10,property11,
				property12,property13,property14,property15,property16,property17);

			return section;
		}
	}
}
