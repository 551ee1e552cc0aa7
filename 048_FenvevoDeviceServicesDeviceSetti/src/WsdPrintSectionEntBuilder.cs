/*
 * Builds a three-property WSD print section for the Cassiopeia, Saturn and GDI3 generations with
 * no conditions; MultiSetStyle is ignored. Access ids are the property ids 10180 to 10182 plus
 * 1048576.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class WsdPrintSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            sec.DeviceGeneration = DeviceGeneration.WC3Cassiopeia |
                DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

            // Neither list gets a ValuesPropertyId, and the track bar gets no LimitPropertyId.
            ListPropertyEntity connectionTest = new ListPropertyEntity( 10180);
            connectionTest.PropertyAccessID = 1058756;

            ListPropertyEntity threadPri = new ListPropertyEntity( 10181);
            threadPri.PropertyAccessID = 1058757;

            TrackBarPropertyEntity timeoutPeriod = new TrackBarPropertyEntity( 10182);
            timeoutPeriod.PropertyAccessID = 1058758;

            sec.AddProperties(new PropertyEntity[] {
                connectionTest, threadPri, timeoutPeriod
            });

            return sec;
        }
    }
}
