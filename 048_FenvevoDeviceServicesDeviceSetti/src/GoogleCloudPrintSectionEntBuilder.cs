/*
 * Builds a new WC3 section with two plain properties, pEnable and pStatus, and two list
 * properties, pProxyType and pProxy, each bound to fixed IDs, then returns it to the
 * ISectionEntityBuilder caller.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Builds controllers for GoogleCloudPrintSection
    /// </summary>
    public class GoogleCloudPrintSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            PropertyEntity pEnable, pStatus;
            ListPropertyEntity pProxy, pProxyType;

            SectionEntity entity = new SectionEntity();
            entity.DeviceGeneration = DeviceGeneration.WC3;

            pEnable = new PropertyEntity(10370);
            pEnable.PropertyAccessID = 1058946;
            // The list properties also get a ValuesPropertyId, while the plain PropertyEntity ones
            // carry only an access ID.
            pProxyType = new ListPropertyEntity(10371);
            pProxyType.PropertyAccessID = 1058947;
            pProxyType.ValuesPropertyId = 2107523;
            pProxy = new ListPropertyEntity(10372);
            pProxy.PropertyAccessID = 1058948;
            pProxy.ValuesPropertyId = 2107524;
            pStatus = new PropertyEntity(10373);
            pStatus.PropertyAccessID = 1058949;

            // Properties are passed in this array order: enable, proxy type, proxy, status.
            entity.AddProperties(new PropertyEntity[] { pEnable, pProxyType, pProxy, pStatus });

            return entity;
        }
    }
}
