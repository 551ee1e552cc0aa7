/*
 * Builds an output section with ten properties and no conditions. The first property is a hidden
 * paper-folding list that InitDependencyProperties adds before anything else. multiSetStyle only
 * changes where duplex reads its values. The staple variable is reassigned to six successive
 * entities, and each one is added before the next reassignment, so reusing the variable never
 * alters an entity already in the section.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class OutputSectEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();

            // Runs first, so paperFolding is added ahead of duplex and the rest.
            InitDependencyProperties(sectionEntity);

            ListPropertyEntity duplex = new ListPropertyEntity( 5034);
            duplex.PropertyAccessID =  1053610;

            if (multiSetStyle)
                duplex.ValuesPropertyId = 2104656;
            else
                duplex.ValuesPropertyId = 5457;

            sectionEntity.AddProperty(duplex);

            PropertyEntity staple = new PropertyEntity( 5450);
            // Only this entry uses -1 as its access id; every other access id here is the property
            // id plus 1048576, e.g. 5451 + 1048576 = 1054027.
            staple.PropertyAccessID = -1;

            sectionEntity.AddProperty(staple);

            ListPropertyEntity outputDestination = new ListPropertyEntity( 5451);
            outputDestination.ValuesPropertyId = 2104276;
            outputDestination.PropertyAccessID = 1054027;

            sectionEntity.AddProperty(outputDestination);

            staple = new PropertyEntity( 5452);
            staple.PropertyAccessID = 1054028;

            sectionEntity.AddProperty(staple);

            staple = new PropertyEntity( 5453);
            staple.PropertyAccessID = 1054029;

            sectionEntity.AddProperty(staple);


            // From here the variable holds ListPropertyEntity instances through its PropertyEntity
            // type, so no ValuesPropertyId is set on them.
            staple = new ListPropertyEntity( 5459);
            staple.PropertyAccessID = 1054035;

            sectionEntity.AddProperty(staple);

            staple = new ListPropertyEntity( 5454);
            staple.PropertyAccessID = 1054030;

            sectionEntity.AddProperty(staple);

            staple = new ListPropertyEntity( 5455);
            staple.PropertyAccessID = 1054031;

            sectionEntity.AddProperty(staple);

            ListPropertyEntity paperFoldingOutputTray =
                new ListPropertyEntity( 20300);
            paperFoldingOutputTray.ValuesPropertyId = 2117452;
            paperFoldingOutputTray.PropertyAccessID = 1068876;

            sectionEntity.AddProperty(paperFoldingOutputTray);

            return sectionEntity;
        }

        private void InitDependencyProperties(SectionEntity sectionEntity)
        {
            ListPropertyEntity paperFolding = new ListPropertyEntity( 20301);
            paperFolding.PropertyAccessID = 1068877;
            paperFolding.ValuesPropertyId = 2117453;
            paperFolding.IsInvisible = true;

            sectionEntity.AddProperty(paperFolding);
        }
    }
}
