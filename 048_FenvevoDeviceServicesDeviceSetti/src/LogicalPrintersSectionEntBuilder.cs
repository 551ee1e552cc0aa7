/*
 * Builds the logical printers section for WC3 devices, conditioned on property 1059575 having the
 * value "On".
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class LogicalPrintersSectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool multiSetStyle) {
			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3;

			SectionCondition condition = new SectionCondition(1059575);
			condition.Value = "On";
			section.AddCondition(condition);

			PropertyEntity lpEnable = new PropertyEntity(10061);
			lpEnable.PropertyAccessID = 1058637;

			// A hidden extra property with access id -2, marked readable in multi-set and added
			// ahead of the enable property.
			PropertyEntity pExtraProperty = new PropertyEntity(2107214);
			pExtraProperty.PropertyAccessID = -2;
			pExtraProperty.ReadOnlyAvailableInMultiSet = true;
			pExtraProperty.IsInvisible = true;
			section.AddProperties(pExtraProperty, lpEnable);
			return section;
		}
	}
}
