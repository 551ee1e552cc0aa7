/*
 * Builds the NetWare basic section for WC3 devices, conditioned on the XML_IS_KMWS_MODE property
 * having the value "On". It lists the NetWare enable switch, bindery mode, frame type, primary
 * file server, NDS tree and NDS context, passed in that order.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class NetwareBasicSectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3;

			// The condition compares against the string "On", while the fax sections only set
			// IsNotNull on the firmware property.
			SectionCondition condition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
			condition.Value = "On";
			section.AddCondition(condition);

			ListPropertyEntity lp5075 = new ListPropertyEntity(UIProperty.DEV_NETWORKNETWARE);
			lp5075.PropertyAccessID = UIProperty.DEV_NETWORKNETWARE_ACCESS;

			ListPropertyEntity property3 = new ListPropertyEntity(UIProperty.KMWS_NETWARE_BINDERY_MODE);
			property3.PropertyAccessID = UIProperty.KMWS_NETWARE_BINDERY_MODE_ACCESS;

			// Frame type is the only list here with a values property id; the enable and bindery
			// mode lists carry only access ids.
			ListPropertyEntity property4 = new ListPropertyEntity(UIProperty.KMWS_NETWARE_FRAME_TYPE);
			property4.PropertyAccessID = UIProperty.KMWS_NETWARE_FRAME_TYPE_ACCESS;
			property4.ValuesPropertyId = UIProperty.KMWS_NETWARE_FRAME_TYPE_VALUES;

			PropertyEntity property5 = new PropertyEntity(UIProperty.KMWS_NETWARE_PRIMARY_FILE_SERVER);
			property5.PropertyAccessID = UIProperty.KMWS_NETWARE_PRIMARY_FILE_SERVER_ACCESS;

			PropertyEntity property6 = new PropertyEntity(UIProperty.KMWS_NETWARE_NDS_TREE);
			property6.PropertyAccessID = UIProperty.KMWS_NETWARE_NDS_TREE_ACCESS;

			PropertyEntity property7 = new PropertyEntity(UIProperty.KMWS_NETWARE_NDS_CONTEXT);
			property7.PropertyAccessID = UIProperty.KMWS_NETWARE_NDS_CONTEXT_ACCESS;

			section.AddProperties(lp5075, property3, property4, property5, property6, property7);
		  return section;
		}
	}
}
