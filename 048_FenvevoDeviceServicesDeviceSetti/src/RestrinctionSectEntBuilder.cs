/*
 * Builds the fax restriction section, conditioned on the fax firmware property being not null. It
 * holds transmit and receive restriction lists with values ids and an unknown-number reception
 * property.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class RestrinctionSectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();

			SectionCondition condition = new SectionCondition(UIProperty.FAX_FIRMWARE);
			condition.IsNotNull = true;
			section.AddCondition(condition);

			ListPropertyEntity property = new ListPropertyEntity(UIProperty.FAX_TRANSMITRESTRICTION);
			property.PropertyAccessID = UIProperty.FAX_TRANSMITRESTRICTION_ACCESS;
			property.ValuesPropertyId = UIProperty.FAX_TRANSMITRESTRICTION_VALUES;

			ListPropertyEntity property2 = new ListPropertyEntity(UIProperty.FAX_RECEIVERESTRICTION);
			property2.PropertyAccessID = UIProperty.FAX_RECEIVERESTRICTION_ACCESS;
			property2.ValuesPropertyId = UIProperty.FAX_RECEIVERESTRICTION_VALUES;

			// This property is built as a ListPropertyEntity but held in a PropertyEntity
			// variable, and it has no values property id.
			PropertyEntity property3 = new ListPropertyEntity(UIProperty.FAX_UNKNOWNNUMBERRECEPTION);
			property3.PropertyAccessID = UIProperty.FAX_UNKNOWNNUMBERRECEPTION_ACCESS;

			section.AddProperties(property, property2, property3);
			return section;
		}
	}
}
