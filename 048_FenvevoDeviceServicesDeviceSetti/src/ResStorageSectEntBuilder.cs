/*
 * Builds a section of three list properties, 5011, 5010 and 5084, with no conditions and the
 * default All device generation. Two of them are paired with access property IDs.
 */
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders;

namespace Fenvevo.Device.Services.DeviceSettings {
    public class ResStorageSectEntBuilder : ISectionEntityBuilder {
	#region ISectionEntityBuilder Members

	public SectionEntity InitSectionEntity(bool multiSetStyle) {

	    SectionEntity section = new SectionEntity();
	    // initialize the auto destroy mode. 
	    ListPropertyEntity recoveryAutoRemoveResManual = new ListPropertyEntity(5011);
	    recoveryAutoRemoveResManual.PropertyAccessID = 1053658;
	    // No access property ID is set for this property, unlike the other two.
	    ListPropertyEntity recoveryAutoAdjustColorDensity = new ListPropertyEntity(5010);
	    ListPropertyEntity recoveryColorRegistrationAdjustment = new ListPropertyEntity(5084);
	    recoveryColorRegistrationAdjustment.PropertyAccessID = 1053660;
	    section.AddProperties(new PropertyEntity[] { recoveryAutoRemoveResManual, recoveryAutoAdjustColorDensity, recoveryColorRegistrationAdjustment });
	    return section;
	}

	#endregion
    }
}
