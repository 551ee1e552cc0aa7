/*
 * Builds the power-off rule section from list properties for the network, USB cable, USB memory,
 * RAM disk, NIC, fax, remote diagnostics, parallel interface and application rules, plus a
 * power-off timer list. Each property is added with its own AddProperty call in the order written.
 * No condition or device generation is set.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class MngmPowerOffRuleSectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool multiSetStyle) {
			SectionEntity section = new SectionEntity();

			// The ERP mode property is included only for single-device builds and, when present,
			// is the section's first property; multi-set builds start with the network rule.
			if (!multiSetStyle) {
				PropertyEntity property5184 = new PropertyEntity(UIProperty.SYS_ERPMODE);
				property5184.PropertyAccessID = UIProperty.SYS_ERPMODE_ACCESS;
				section.AddProperty(property5184);
			}

			// Each rule list carries only an access id and no values property id; the timer below
			// is the only list here with its own values id.
			ListPropertyEntity property5152 = new ListPropertyEntity(UIProperty.SYS_POWEROFFRULE_NETWORK);
			property5152.PropertyAccessID = UIProperty.SYS_POWEROFFRULE_NETWORK_ACCESS;
			section.AddProperty(property5152);

			ListPropertyEntity property5153 = new ListPropertyEntity(UIProperty.SYS_POWEROFFRULE_USBCABLE);
			property5153.PropertyAccessID = UIProperty.SYS_POWEROFFRULE_USBCABLE_ACCESS;
			section.AddProperty(property5153);

			ListPropertyEntity property5154 = new ListPropertyEntity(UIProperty.SYS_POWEROFFRULE_USBMEMORY);
			property5154.PropertyAccessID = UIProperty.SYS_POWEROFFRULE_USBMEMORY_ACCESS;
			section.AddProperty(property5154);

			ListPropertyEntity property5155 = new ListPropertyEntity(UIProperty.SYS_POWEROFFRULE_RAMDISK);
			property5155.PropertyAccessID = UIProperty.SYS_POWEROFFRULE_RAMDISK_ACCESS;
			section.AddProperty(property5155);

			ListPropertyEntity property5156 = new ListPropertyEntity(UIProperty.SYS_POWEROFFRULE_NIC);
			property5156.PropertyAccessID = UIProperty.SYS_POWEROFFRULE_NIC_ACCESS;
			section.AddProperty(property5156);

			ListPropertyEntity property5157 = new ListPropertyEntity(UIProperty.SYS_POWEROFFRULE_FAX);
			property5157.PropertyAccessID = UIProperty.SYS_POWEROFFRULE_FAX_ACCESS;
			section.AddProperty(property5157);

			ListPropertyEntity property5158 = new ListPropertyEntity(UIProperty.SYS_POWEROFFRULE_REMOTEDIAG);
			property5158.PropertyAccessID = UIProperty.SYS_POWEROFFRULE_REMOTEDIAG_ACCESS;
			section.AddProperty(property5158);

			// The timer list takes its choices from SYS_POWEROFFTIMER_VALUES and is added between
			// the remote diagnostics and parallel interface rules.
			ListPropertyEntity property5159 = new ListPropertyEntity(UIProperty.SYS_POWEROFFTIMER);
			property5159.PropertyAccessID = UIProperty.SYS_POWEROFFTIMER_ACCESS;
			property5159.ValuesPropertyId = UIProperty.SYS_POWEROFFTIMER_VALUES;
			section.AddProperty(property5159);

			ListPropertyEntity property5163 = new ListPropertyEntity(UIProperty.SYS_POWEROFFRULE_PARALLELINTERFACE);
			property5163.PropertyAccessID = UIProperty.SYS_POWEROFFRULE_PARALLELINTERFACE_ACCESS;
			section.AddProperty(property5163);

			ListPropertyEntity property5173 = new ListPropertyEntity(UIProperty.SYS_POWEROFFRULE_APPLICATION);
			property5173.PropertyAccessID = UIProperty.SYS_POWEROFFRULE_APPLICATION_ACCES;
			section.AddProperty(property5173);

			return section;
		}
	}
}
