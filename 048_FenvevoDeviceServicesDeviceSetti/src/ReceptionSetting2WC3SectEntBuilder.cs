/*
 * Builds a second fax reception section for WC3 devices from numeric ids, conditioned on property
 * 5020 being not null.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class ReceptionSetting2WC3SectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			SectionCondition condition = new SectionCondition(5020);
			condition.IsNotNull = true;
			section.AddCondition(condition);
			section.DeviceGeneration = DeviceGeneration.WC3;

			// The two properties with access id -2 are added only in single-device builds, ahead
			// of the three lists.
			PropertyEntity suffixProp = new PropertyEntity(5500);
			suffixProp.PropertyAccessID = -2;

			PropertyEntity forDepartmentProp = new PropertyEntity(5423);
			forDepartmentProp.PropertyAccessID = -2;

			ListPropertyEntity property25 = new ListPropertyEntity(6170);
			property25.PropertyAccessID = 1054746;
			property25.ValuesPropertyId = 2104203;

			CheckBoxPropertyEntity property26 = new CheckBoxPropertyEntity(6171);
			property26.PropertyAccessID = 1054747;

			ListPropertyEntity property27 = new ListPropertyEntity(6172);
			property27.PropertyAccessID = 1054748;
			// Multi-set builds read the choices for 6172 from 2104660, and single-device builds
			// from 5458.
			if (MultiSetStyle) {
				property27.ValuesPropertyId = 2104660;
			}
			else {
				property27.ValuesPropertyId = 5458;
			}

			// Properties 6170 to 6172 appear in both branches, and their access ids are each
			// property id plus 1048576.
			if (MultiSetStyle) {
				section.AddProperties(property25, property26, property27);
			}
			else {
				section.AddProperties(forDepartmentProp, suffixProp, property25,
									  property26, property27);
			}
			return section;
		}
	}
}
