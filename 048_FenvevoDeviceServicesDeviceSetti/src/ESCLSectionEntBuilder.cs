/*
 * Builds a new WC3 section holding two list properties, pLltd and pWSD, each given a fixed
 * property ID, access ID and values-property ID, then returns it to the ISectionEntityBuilder
 * caller.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Builds controllers for ESCL
    /// </summary>
    public class ESCLSectionEntBuilder : ISectionEntityBuilder
    {
        /// <summary>
        /// A new entity and new properties are created on each call, so no two results share
        /// property objects.
        /// </summary>
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            ListPropertyEntity pLltd, pWSD;

            SectionEntity entity = new SectionEntity();
            entity.DeviceGeneration = DeviceGeneration.WC3;

            pLltd = new ListPropertyEntity(10375);
            pLltd.PropertyAccessID = 1058951;
            pLltd.ValuesPropertyId = 2107527;

            pWSD = new ListPropertyEntity(10376);
            pWSD.PropertyAccessID = 1058952;
            pWSD.ValuesPropertyId = 2107528;

            entity.AddProperties(new PropertyEntity[] { pLltd, pWSD });

            return entity;
        }
    }
}
