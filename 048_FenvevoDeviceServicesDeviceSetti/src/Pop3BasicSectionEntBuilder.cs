/*
 * Builds the POP3 basic section for WC3 devices, conditioned on XML_IS_KMWS_MODE being "On". It
 * holds an enable list, a check interval track bar, a domain restriction list and the domain
 * names.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class Pop3BasicSectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3;

			SectionCondition condition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
			condition.Value = "On";
			section.AddCondition(condition);

			ListPropertyEntity property2 = new ListPropertyEntity(UIProperty.KMWS_POP3_ENABLED);
			property2.PropertyAccessID = UIProperty.KMWS_POP3_ENABLED_ACCESS;

			// The check interval track bar sets neither a limits nor a step property id, unlike
			// the volume track bars in the sound section.
			TrackBarPropertyEntity property3 = new TrackBarPropertyEntity(UIProperty.KMWS_POP3_CHECK_INTERVAL);
			property3.PropertyAccessID = UIProperty.KMWS_POP3_CHECK_INTERVAL_ACCESS;

			ListPropertyEntity property5 = new ListPropertyEntity(UIProperty.KMWS_POP3_DOMAIN_RESTRICTION);
			property5.ValuesPropertyId = UIProperty.KMWS_SMTP_DOMAIN_RESTRICTION_VALUES;
			property5.PropertyAccessID = UIProperty.KMWS_POP3_DOMAIN_RESTRICTION_ACCESS;

			PropertyEntity property6 = new PropertyEntity(UIProperty.KMWS_POP3_DOMAIN_NAMES);
			property6.PropertyAccessID = UIProperty.KMWS_POP3_DOMAIN_NAMES_ACCESS;

			section.AddProperties(property2, property3, property5, property6);
		  return section;
		}
	}
}
