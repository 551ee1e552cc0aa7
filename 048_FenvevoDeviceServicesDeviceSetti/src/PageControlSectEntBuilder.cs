/*
 * Builds a four-property section with no conditions and without assigning DeviceGeneration;
 * MultiSetStyle is ignored.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class PageControlSectEntBuilder : ISectionEntityBuilder
    {

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            ListPropertyEntity mode = new ListPropertyEntity( 5028);
            mode.ValuesPropertyId = 2104156;
            mode.PropertyAccessID = 1053604;

            CheckBoxPropertyEntity url = new CheckBoxPropertyEntity( 5009);
            url.PropertyAccessID = 1053604;
            url.IsInvisible = true;

            // timeSet is a track bar bounded through LimitPropertyId rather than a values list.
            TrackBarPropertyEntity timeSet = new TrackBarPropertyEntity( 5025);
            timeSet.LimitPropertyId = 2104456;
            timeSet.PropertyAccessID = 1053601;

            ListPropertyEntity maxCopies = new ListPropertyEntity( 5027);
            maxCopies.PropertyAccessID = 1053603;
            maxCopies.ValuesPropertyId = 2104155;

            // url is created second but added last, after maxCopies; although it is invisible, it
            // still counts among the four.
            sec.AddProperties(new PropertyEntity[] { mode, timeSet, maxCopies, url });

            return sec;
        }
    }
}
