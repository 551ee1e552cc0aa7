using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the sound section; its first field, 5020, is the property the reception and
	/// forwarding sections test with IsNotNull.
	/// </summary>
	public class MngmSoundSectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool multiSetStyle) {
			SectionEntity section = new SectionEntity();

			// No access ID or value list is set, and it is added through Properties.Add rather
			// than AddProperty.
			ListPropertyEntity property = new ListPropertyEntity(5020);
			section.Properties.Add(property);

			ListPropertyEntity property1 = new ListPropertyEntity(5029);
			property1.ValuesPropertyId = 2104157;
			property1.PropertyAccessID = 1053605;
			section.AddProperty(property1);

			TrackBarPropertyEntity property9 = new TrackBarPropertyEntity(5052);
			property9.PropertyAccessID = 1053628;
			property9.LimitPropertyId = 2104231;
			// A step property ID of -1 is given to every track bar in this section.
			property9.StepPropertyId = -1;
			section.AddProperty(property9);

			ListPropertyEntity property2 = new ListPropertyEntity(5053);
			property2.ValuesPropertyId = 2104232;
			property2.PropertyAccessID = 1053629;
			section.AddProperty(property2);

			ListPropertyEntity property3 = new ListPropertyEntity(5054);
			property3.ValuesPropertyId = 2104233;
			property3.PropertyAccessID = 1053630;
			section.AddProperty(property3);

			ListPropertyEntity property4 = new ListPropertyEntity(5055);
			property4.ValuesPropertyId = 2104234;
			property4.PropertyAccessID = 1053631;
			section.AddProperty(property4);

			ListPropertyEntity property5 = new ListPropertyEntity(5056);
			property5.ValuesPropertyId = 2104235;
			property5.PropertyAccessID = 1053632;
			section.AddProperty(property5);

			// 5130 sits between 5056 and 5057 in the display order.
			ListPropertyEntity property8 = new ListPropertyEntity(5130);
			property8.ValuesPropertyId = 2104366;
			property8.PropertyAccessID = 1053706;
			section.AddProperty(property8);

			TrackBarPropertyEntity property10 = new TrackBarPropertyEntity(5057);
			property10.PropertyAccessID = 1053633;
			property10.LimitPropertyId = 2104236;
			property10.StepPropertyId = -1;
			section.AddProperty(property10);

			TrackBarPropertyEntity property11 = new TrackBarPropertyEntity(5058);
			property11.PropertyAccessID = 1053634;
			property11.LimitPropertyId = 2104237;
			property11.StepPropertyId = -1;

			section.AddProperty(property11);
			return section;
		}
	}
}
