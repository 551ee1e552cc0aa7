/*
 * Builds a two-property section whose DeviceGeneration is the WC3Cassiopeia, WC3Saturn and GDI3
 * flags combined with bitwise OR.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class EnhancedWsdSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity tmpSectEnt = new SectionEntity();
            tmpSectEnt.DeviceGeneration = DeviceGeneration.WC3Cassiopeia |
                                          DeviceGeneration.WC3Saturn |
                                          DeviceGeneration.GDI3;

            ListPropertyEntity ewsdEnable = new ListPropertyEntity(0x27f9);
            ewsdEnable.PropertyAccessID = 0x1027f9;
            // Only secKey gets a values-list id (0x2027fa). ewsdEnable has just its access id.
            ListPropertyEntity secKey = new ListPropertyEntity(0x27fa);
            secKey.PropertyAccessID = 0x1027fa;
            secKey.ValuesPropertyId = 0x2027fa;

            tmpSectEnt.AddProperties(ewsdEnable, secKey);

            return tmpSectEnt;
        }
    }

}
