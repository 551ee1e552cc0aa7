/*
 * Builds a section holding a single list property, tagged with the WC3Cassiopeia, WC3Saturn and
 * GDI3 generation flags.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class FTPServerSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity res = new SectionEntity();
            res.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

            ListPropertyEntity ftpEnhancedWSD = new ListPropertyEntity(0x27fb);
            // The access id and values id add 0x100000 and 0x200000 to 0x27fb.
            ftpEnhancedWSD.PropertyAccessID = 0x1027fb;
            ftpEnhancedWSD.ValuesPropertyId = 0x2027fb;

            res.AddProperties(ftpEnhancedWSD);

            return res;
        }
    }

}
