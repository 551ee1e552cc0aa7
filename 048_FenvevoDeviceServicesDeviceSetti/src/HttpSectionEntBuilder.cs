/*
 * Builds the settings section for HTTP and HTTPS enablement: a section limited to three device
 * generations that holds two list properties. Each list property is linked to an access property
 * and to a property that supplies its selectable values.
 */
namespace Fenvevo.Device.Services.DeviceSettings {
    /// <summary>
    /// Class for constructing the HttpSectionEntity.
    /// </summary>
    public class HttpSectionEntBuilder : ISectionEntityBuilder {
        
        /// <summary>
        /// Implements ISectionEntityBuilder.InitSectionEntity
        /// </summary>
        /// <see cref="ISectionEntityBuilder.InitSectionEntity"/>
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
            SectionEntity section = new SectionEntity();
            
            // CheckSectionDeviceGeneration makes the section available only when the generation
            // the device reports shares at least one flag with this mask.
            section.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

            section.AddProperties(new ListPropertyEntity(UIProperty.KMWS_HTTP_ENABLED)
            {
                PropertyAccessID = UIProperty.KMWS_HTTP_ENABLED_ACCESS,
                ValuesPropertyId = UIProperty.KMWS_HTTP_ENABLED_VALUES
            },
            new ListPropertyEntity(UIProperty.KMWS_HTTPS_ENABLED)
            {
                PropertyAccessID = UIProperty.KMWS_HTTPS_ENABLED_ACCESS,
                ValuesPropertyId = UIProperty.KMWS_HTTPS_ENABLED_VALUES
            });


            return section;
        }
        

    }
}
