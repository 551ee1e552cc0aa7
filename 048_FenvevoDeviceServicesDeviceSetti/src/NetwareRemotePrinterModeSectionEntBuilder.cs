/*
 * Builds the NetWare remote printer mode section from a mode list and two name properties with ids
 * 10085 to 10087, each with an access id equal to its property id plus 1048576.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class NetwareRemotePrinterModeSectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();

			ListPropertyEntity pePrinterMode = new ListPropertyEntity(10085);
			pePrinterMode.PropertyAccessID = 1058661;

			PropertyEntity peNPrinterName = new PropertyEntity(10086);
			peNPrinterName.PropertyAccessID = 1058662;

			PropertyEntity peNpdsObjectName = new PropertyEntity(10087);
			peNpdsObjectName.PropertyAccessID = 1058663;

			section.AddProperties(pePrinterMode, peNPrinterName, peNpdsObjectName);
			return section;
		}
	}
}
