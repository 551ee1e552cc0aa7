/*
 * Builds a section of eight entries with consecutive ids 0x279c to 0x27a3, flagged for
 * WC3Cassiopeia, WC3Saturn, GDI2 and GDI3.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class SnmpV1V2SectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity tmpSectEnt = new SectionEntity();
            tmpSectEnt.DeviceGeneration = DeviceGeneration.WC3Cassiopeia |
                                          DeviceGeneration.WC3Saturn |
                                          DeviceGeneration.GDI2 |
                                          DeviceGeneration.GDI3;


            // community, trapCommunity and trapVersion are list entities, but none is given a
            // values id. All eight entries carry only an access id, which is 0x100000 above their
            // own id.
            ListPropertyEntity community = new ListPropertyEntity(0x279c);
            community.PropertyAccessID = 0x10279c;
            PropertyEntity address = new PropertyEntity(0x279d);
            address.PropertyAccessID = 0x10279d;
            PropertyEntity authFail = new PropertyEntity(0x279e);
            authFail.PropertyAccessID = 0x10279e;
            PropertyEntity exceptAuthFail = new PropertyEntity(0x279f);
            exceptAuthFail.PropertyAccessID = 0x10279f;
            PropertyEntity communityMask = new PropertyEntity(0x27a0);
            communityMask.PropertyAccessID = 0x1027a0;
            PropertyEntity accessMask = new PropertyEntity(0x27a1);
            accessMask.PropertyAccessID = 0x1027a1;
            ListPropertyEntity trapCommunity = new ListPropertyEntity(0x27a2);
            trapCommunity.PropertyAccessID = 0x1027a2;
            ListPropertyEntity trapVersion = new ListPropertyEntity(0x27a3);
            trapVersion.PropertyAccessID = 0x1027a3;

            // All entries are added in ascending id order in a single AddProperties call.
            tmpSectEnt.AddProperties(community, address, authFail, exceptAuthFail, communityMask, accessMask, trapCommunity, trapVersion);

            return tmpSectEnt;
        }

    }
}
