/*
 * Builds a two-property Bonjour section, a list-type property and a plain name property, each
 * paired with an access property ID. Its device generation is limited to three combined flags.
 */
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders;

namespace Fenvevo.Device.Services.DeviceSettings {
    public class BonjourSectionEntBuilder : ISectionEntityBuilder {
	#region ISectionEntityBuilder Members

	public SectionEntity InitSectionEntity(bool MultiSetStyle) {
	    SectionEntity section = new SectionEntity();
	    // The flags are combined with bitwise OR and later passed with the controller to
	    // CheckSectionDeviceGeneration during FlowController.CheckSection.
	    section.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
	    ListPropertyEntity useBonjour = new ListPropertyEntity(UIProperty.KMWS_IPV4_BONJOUR);
	    useBonjour.PropertyAccessID = UIProperty.KMWS_IPV4_BONJOUR_ACCESS;
	    PropertyEntity bonjourName = new PropertyEntity(UIProperty.KMWS_IPV4_BONJOUR_NAME);
	    bonjourName.PropertyAccessID = UIProperty.KMWS_IPV4_BONJOUR_NAME_ACCESS;
	    section.AddProperties(new PropertyEntity[] { useBonjour, bonjourName });
	    return section;
	}

	#endregion
    }
}
