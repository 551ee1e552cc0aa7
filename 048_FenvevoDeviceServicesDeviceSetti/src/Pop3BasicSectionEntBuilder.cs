using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the basic POP3 section for WC3 devices when property 1059575 is "On".
	/// </summary>
	public class Pop3BasicSectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3;

			SectionCondition condition = new SectionCondition(1059575);
			condition.Value = "On";
			section.AddCondition(condition);

			ListPropertyEntity property2 = new ListPropertyEntity(10130);
			property2.PropertyAccessID = 1058706;

			// This track bar sets no limit property, unlike the track bars in the reception and
			// sound sections.
			TrackBarPropertyEntity property3 = new TrackBarPropertyEntity(10131);
			property3.PropertyAccessID = 1058707;

			ListPropertyEntity property5 = new ListPropertyEntity(10132);
			property5.ValuesPropertyId = 2107275;
			property5.PropertyAccessID = 1058708;

			PropertyEntity property6 = new PropertyEntity(10133);
			property6.PropertyAccessID = 1058709;

			section.AddProperties(property2, property3, property5, property6);
		  return section;
		}
	}
}
