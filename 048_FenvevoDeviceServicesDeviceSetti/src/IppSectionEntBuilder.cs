/*
 * Builds a four-property section for the Cassiopeia, Saturn and GDI3 generations, with no
 * conditions; MultiSetStyle is ignored. Each PropertyAccessID is its property id plus 1048576, and
 * the two track bars take a LimitPropertyId equal to the property id plus 2097152, e.g. 10092
 * gives 1058668 and 2107244.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class IppSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            sec.DeviceGeneration = DeviceGeneration.WC3Cassiopeia |
                DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

            // A list entity that gets no ValuesPropertyId, like primaryAuth.
            ListPropertyEntity connectionTest = new ListPropertyEntity( 5076);
            connectionTest.PropertyAccessID = 1053652;

            TrackBarPropertyEntity jobWaittime = new TrackBarPropertyEntity( 10092);
            jobWaittime.PropertyAccessID = 1058668;
            jobWaittime.LimitPropertyId = 2107244;

            ListPropertyEntity primaryAuth =
                new ListPropertyEntity( 10093);
            primaryAuth.PropertyAccessID = 1058669;

            TrackBarPropertyEntity pollingWaitTime =
                new TrackBarPropertyEntity( 10094);
            pollingWaitTime.PropertyAccessID = 1058670;
            pollingWaitTime.LimitPropertyId = 2107246;

            sec.AddProperties(
                new PropertyEntity[] { connectionTest, jobWaittime, primaryAuth, pollingWaitTime });

            return sec;
        }
    }
}
