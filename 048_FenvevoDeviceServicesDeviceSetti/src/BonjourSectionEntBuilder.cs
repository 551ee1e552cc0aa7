using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders;

namespace Fenvevo.Device.Services.DeviceSettings {
    public class BonjourSectionEntBuilder : ISectionEntityBuilder {
	#region ISectionEntityBuilder Members

	/// <summary>
	/// Builds the Bonjour section. The generation flags are OR-ed together, so any one of these
	/// three generations passes the generation check.
	/// </summary>
	public SectionEntity InitSectionEntity(bool MultiSetStyle) {
	    SectionEntity section = new SectionEntity();
	    section.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
	    ListPropertyEntity useBonjour = new ListPropertyEntity(10005);
	    useBonjour.PropertyAccessID = 1058581;
	    PropertyEntity bonjourName = new PropertyEntity(10006);
	    bonjourName.PropertyAccessID = 1058582;
	    section.AddProperties(new PropertyEntity[] { useBonjour, bonjourName });
	    return section;
	}

	#endregion
    }
}
