using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the restriction section; it is shown only when property 5020 holds a value, checked
	/// through IsNotNull rather than a fixed value.
	/// </summary>
	public class RestrinctionSectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();

			SectionCondition condition = new SectionCondition(5020);
			condition.IsNotNull = true;
			section.AddCondition(condition);

			ListPropertyEntity property = new ListPropertyEntity(6205);
			property.PropertyAccessID = 1054781;
			property.ValuesPropertyId = 2104222;

			ListPropertyEntity property2 = new ListPropertyEntity(6206);
			property2.PropertyAccessID = 1054782;
			property2.ValuesPropertyId = 2104223;

			// Declared as PropertyEntity but built as ListPropertyEntity, so ValuesPropertyId
			// cannot be set through this variable.
			PropertyEntity property3 = new ListPropertyEntity(6231);
			property3.PropertyAccessID = 1054807;

			section.AddProperties(property, property2, property3);
			return section;
		}
	}
}
