using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the basic NetWare section for WC3 devices when property 1059575 is "On".
	/// </summary>
	public class NetwareBasicSectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3;

			SectionCondition condition = new SectionCondition(1059575);
			condition.Value = "On";
			section.AddCondition(condition);

			// Field 5075 with access ID 1053651 is shared with the network security section.
			ListPropertyEntity lp5075 = new ListPropertyEntity(5075);
			lp5075.PropertyAccessID = 1053651;

			ListPropertyEntity property3 = new ListPropertyEntity(10072);
			property3.PropertyAccessID = 1058648;

			ListPropertyEntity property4 = new ListPropertyEntity(10073);
			property4.PropertyAccessID = 1058649;
			property4.ValuesPropertyId = 2107225;

			PropertyEntity property5 = new PropertyEntity(10074);
			property5.PropertyAccessID = 1058650;

			PropertyEntity property6 = new PropertyEntity(10075);
			property6.PropertyAccessID = 1058651;

			PropertyEntity property7 = new PropertyEntity(10076);
			property7.PropertyAccessID = 1058652;

			section.AddProperties(lp5075, property3, property4, property5, property6, property7);
		  return section;
		}
	}
}
