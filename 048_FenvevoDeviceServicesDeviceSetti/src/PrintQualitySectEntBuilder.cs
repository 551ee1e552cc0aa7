/*
 * Builds a section of seven print-quality properties with no conditions and without setting
 * DeviceGeneration; MultiSetStyle is ignored. Every access id is its property id plus 1048576,
 * e.g. 5022 + 1048576 = 1053598.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class PrintQualitySectEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            // Unlike the access ids, the values ids do not follow the property id; here 5022 maps
            // to 2104152.
            ListPropertyEntity quality = new ListPropertyEntity( 5022);
            quality.ValuesPropertyId = 2104152;
            quality.PropertyAccessID = 1053598;

            // ipresSize is the only track bar, so it takes a LimitPropertyId while the six lists
            // take a ValuesPropertyId.
            TrackBarPropertyEntity ipresSize = new TrackBarPropertyEntity( 5141);
            ipresSize.LimitPropertyId = 2104398;
            ipresSize.PropertyAccessID = 1053717;

            ListPropertyEntity smooth = new ListPropertyEntity( 5080);
            smooth.ValuesPropertyId = 2104258;
            smooth.PropertyAccessID = 1053656;

            ListPropertyEntity copy = new ListPropertyEntity( 5023);
            copy.ValuesPropertyId = 2104153;
            copy.PropertyAccessID = 1053599;

            ListPropertyEntity gamma10 = new ListPropertyEntity( 5024);
            gamma10.ValuesPropertyId = 2104154;
            gamma10.PropertyAccessID = 1053600;

            ListPropertyEntity adjCol = new ListPropertyEntity( 5081);
            adjCol.ValuesPropertyId = 2104259;
            adjCol.PropertyAccessID = 1053657;

            ListPropertyEntity darkLen = new ListPropertyEntity( 5116);
            darkLen.ValuesPropertyId = 2104329;
            darkLen.PropertyAccessID = 1053692;

            // Added in creation order, with ipresSize second, between quality and smooth.
            sec.AddProperties(new PropertyEntity[] {
                quality, ipresSize, smooth, copy, gamma10, adjCol, darkLen
            });

            return sec;
        }
    }
}
