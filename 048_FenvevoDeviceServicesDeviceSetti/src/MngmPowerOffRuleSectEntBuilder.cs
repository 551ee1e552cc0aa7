using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the power-off rule section; apart from the first field, its contents do not depend on
	/// the editing mode.
	/// </summary>
	public class MngmPowerOffRuleSectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool multiSetStyle) {
			SectionEntity section = new SectionEntity();

			// Field 5184 exists only in single-device editing, so multi-device editing starts
			// directly at 5152.
			if (!multiSetStyle) {
				PropertyEntity property5184 = new PropertyEntity(5184);
				property5184.PropertyAccessID = 1053760;
				section.AddProperty(property5184);
			}

			ListPropertyEntity property5152 = new ListPropertyEntity(5152);
			property5152.PropertyAccessID = 1053728;
			section.AddProperty(property5152);

			ListPropertyEntity property5153 = new ListPropertyEntity(5153);
			property5153.PropertyAccessID = 1053729;
			section.AddProperty(property5153);

			ListPropertyEntity property5154 = new ListPropertyEntity(5154);
			property5154.PropertyAccessID = 1053730;
			section.AddProperty(property5154);

			ListPropertyEntity property5155 = new ListPropertyEntity(5155);
			property5155.PropertyAccessID = 1053731;
			section.AddProperty(property5155);

			ListPropertyEntity property5156 = new ListPropertyEntity(5156);
			property5156.PropertyAccessID = 1053732;
			section.AddProperty(property5156);

			ListPropertyEntity property5157 = new ListPropertyEntity(5157);
			property5157.PropertyAccessID = 1053733;
			section.AddProperty(property5157);

			ListPropertyEntity property5158 = new ListPropertyEntity(5158);
			property5158.PropertyAccessID = 1053734;
			section.AddProperty(property5158);

			ListPropertyEntity property5159 = new ListPropertyEntity(5159);
			property5159.PropertyAccessID = 1053735;
			// Only 5159 names a value list; the other list fields here get none.
			property5159.ValuesPropertyId = 2104439;
			section.AddProperty(property5159);

			ListPropertyEntity property5163 = new ListPropertyEntity(5163);
			property5163.PropertyAccessID = 1053739;
			section.AddProperty(property5163);

			ListPropertyEntity property5173 = new ListPropertyEntity(5173);
			property5173.PropertyAccessID = 1053749;
			section.AddProperty(property5173);

			return section;
		}
	}
}
