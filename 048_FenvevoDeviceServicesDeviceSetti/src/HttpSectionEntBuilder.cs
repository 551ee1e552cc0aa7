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
            
            // The page is shown only to devices of these generations.
            section.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

            // Both items are lists whose choices come from their values objects.
            section.AddProperties(new ListPropertyEntity(10236)
            {
                PropertyAccessID = 1058812,
                ValuesPropertyId = 2107388
            },
            new ListPropertyEntity(10237)
            {
                PropertyAccessID = 1058813,
                ValuesPropertyId = 2107389
            });


            return section;
        }
        

    }
}
