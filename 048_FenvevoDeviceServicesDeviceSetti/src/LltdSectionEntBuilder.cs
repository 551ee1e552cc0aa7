/*
 * Builds a new WC3 section holding one list property, pLltd, with a fixed property ID and access
 * ID.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Builds controllers for LltdSection
    /// </summary>
    public class LltdSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            ListPropertyEntity pLltd;

            SectionEntity entity = new SectionEntity();
            entity.DeviceGeneration = DeviceGeneration.WC3;

            pLltd = new ListPropertyEntity(10360);
            pLltd.PropertyAccessID = 1058936;


            // AddProperties takes an array, so the single property is wrapped in one.
            entity.AddProperties(new PropertyEntity[] { pLltd });

            return entity;
        }
    }
}
