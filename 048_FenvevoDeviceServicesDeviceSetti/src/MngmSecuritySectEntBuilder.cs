/*
 * Builds a management security section from numeric ids: one list property with its own values id,
 * followed by eight check boxes, each paired with an access id.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class MngmSecuritySectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool multiSetStyle) {
			SectionEntity section = new SectionEntity();

			ListPropertyEntity property5032 = new ListPropertyEntity(5032);
			property5032.PropertyAccessID = 1053608;
			property5032.ValuesPropertyId = 2104160;
			// This builder adds to section.Properties directly instead of calling AddProperty or
			// AddProperties as most other builders do.
			section.Properties.Add(property5032);

			// Each access id here equals its property id plus 1048576; for example, 5066 + 1048576
			// = 1053642, and 5032 gives 1053608 above.
			CheckBoxPropertyEntity check5066 = new CheckBoxPropertyEntity(5066);
			check5066.PropertyAccessID = 1053642;
			section.Properties.Add(check5066);

			CheckBoxPropertyEntity check5067 = new CheckBoxPropertyEntity(5067);
			check5067.PropertyAccessID = 1053643;
			section.Properties.Add(check5067);

			CheckBoxPropertyEntity check5160 = new CheckBoxPropertyEntity(5160);
			check5160.PropertyAccessID = 1053736;
			section.Properties.Add(check5160);

			CheckBoxPropertyEntity check5161 = new CheckBoxPropertyEntity(5161);
			check5161.PropertyAccessID = 1053737;
			section.Properties.Add(check5161);

			CheckBoxPropertyEntity check5068 = new CheckBoxPropertyEntity(5068);
			check5068.PropertyAccessID = 1053644;
			section.Properties.Add(check5068);

			CheckBoxPropertyEntity check5069 = new CheckBoxPropertyEntity(5069);
			check5069.PropertyAccessID = 1053645;
			section.Properties.Add(check5069);

			// The last two check boxes, 5195 and 5193, are added after 5068 and 5069, so the check
			// boxes are not in id order.
			CheckBoxPropertyEntity checkVirtualAdmin = new CheckBoxPropertyEntity(5195);
			checkVirtualAdmin.PropertyAccessID = 1053771;
			section.Properties.Add(checkVirtualAdmin);

			CheckBoxPropertyEntity checkPollingMsg = new CheckBoxPropertyEntity(5193);
			checkPollingMsg.PropertyAccessID = 1053769;
			section.Properties.Add(checkPollingMsg);

			return section;
		}
	}
}
