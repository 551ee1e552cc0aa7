/*
 * Builds a section of three plain properties, 5070, 5071 and 5072, each with an access property
 * ID, no conditions and the default All generation.
 */
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders;

namespace Fenvevo.Device.Services.DeviceSettings {
    public class SecureProtocolClientSectionEntBuilder : ISectionEntityBuilder {
	#region ISectionEntityBuilder Members

	public SectionEntity InitSectionEntity(bool MultiSetStyle) {
	    SectionEntity section = new SectionEntity();
	    // As plain PropertyEntity instances, their loaded "On" or "Off" strings are not turned
	    // into booleans.
	    PropertyEntity protocolEncryption = new PropertyEntity(5070);
	    protocolEncryption.PropertyAccessID = 1053646;
	    PropertyEntity useKeyExchangeMixing = new PropertyEntity(5071);
	    useKeyExchangeMixing.PropertyAccessID = 1053647;
	    PropertyEntity useHashMixing = new PropertyEntity(5072);
	    useHashMixing.PropertyAccessID = 1053648;
	    section.AddProperties(new PropertyEntity[] { protocolEncryption, useKeyExchangeMixing, useHashMixing });
	    return section;
	}
	#endregion
    }
}
