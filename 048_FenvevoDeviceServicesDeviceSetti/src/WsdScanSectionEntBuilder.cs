using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the WSD scan section; 10181/1058757 is also a list field in the network security
	/// section but is a plain field here.
	/// </summary>
	public class WsdScanSectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();

			PropertyEntity property = new PropertyEntity(10181);
			property.PropertyAccessID = 1058757;

			PropertyEntity property2 = new PropertyEntity(10182);
			property2.PropertyAccessID = 1058758;

			section.AddProperties(property, property2);
			return section;
		}
	}
}
