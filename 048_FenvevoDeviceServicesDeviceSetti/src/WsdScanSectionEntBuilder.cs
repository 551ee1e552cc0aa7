/*
 * Builds the WSD scan section from the scan enable and scan timer, both plain properties with
 * access ids, with no condition, generation or MultiSetStyle branch.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class WsdScanSectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();

			PropertyEntity property = new PropertyEntity(UIProperty.KMWS_WSD_SCAN_ENABLED);
			property.PropertyAccessID = UIProperty.KMWS_WSD_SCAN_ENABLED_ACCESS;

			PropertyEntity property2 = new PropertyEntity(UIProperty.KMWS_WSD_SCAN_TIMER);
			property2.PropertyAccessID = UIProperty.KMWS_WSD_SCAN_TIMER_ACCESS;

			section.AddProperties(property, property2);
			return section;
		}
	}
}
