/*
 * Builds an eight-property section under the WC3Cassiopeia, WC3Saturn and GDI3 generation flags.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class Ieee802_1xSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity tmpSectEnt = new SectionEntity();
            tmpSectEnt.DeviceGeneration = DeviceGeneration.WC3Cassiopeia |
                                          DeviceGeneration.WC3Saturn |
                                          DeviceGeneration.GDI3;

            ListPropertyEntity enable = new ListPropertyEntity(0x27ce);
            enable.PropertyAccessID = 0x1027ce;
            ListPropertyEntity authMethod = new ListPropertyEntity(0x27cf);
            authMethod.PropertyAccessID = 0x1027cf;
            authMethod.ValuesPropertyId = 0x2027cf;
            // cert is declared third but passed seventh, after innerAuth. AddProperties receives
            // the order of its arguments, not the order of declaration.
            ListPropertyEntity cert = new ListPropertyEntity(0x27d5);
            cert.PropertyAccessID = 0x1027d5;
            cert.ValuesPropertyId = 0x2027d5;
            PropertyEntity user = new PropertyEntity(0x27d0);
            user.PropertyAccessID = 0x1027d0;
            // user, password and serverId are plain PropertyEntity objects, so they carry only an
            // access id and no values-list id.
            PropertyEntity password = new PropertyEntity(0x27d1);
            password.PropertyAccessID = 0x1027d1;
            PropertyEntity serverId = new PropertyEntity(0x27d2);
            serverId.PropertyAccessID = 0x1027d2;
            ListPropertyEntity innerAuth = new ListPropertyEntity(0x27d3);
            innerAuth.PropertyAccessID = 0x1027d3;
            innerAuth.ValuesPropertyId = 0x2027d3;
            // crackListCert is a list entity, but it gets only an access id.
            ListPropertyEntity crackListCert = new ListPropertyEntity(0x27d4);
            crackListCert.PropertyAccessID = 0x1027d4;

            tmpSectEnt.AddProperties(enable, authMethod, user, password, serverId, innerAuth, cert, crackListCert);

            return tmpSectEnt;
        }

    }
}
