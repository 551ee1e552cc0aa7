/*
 * Builds a ten-property section for the Cassiopeia, Saturn and GDI3 generations with no
 * conditions; MultiSetStyle is ignored. Each access id is its property id plus 1048576, and each
 * values id is the property id plus 2097152, e.g. 10114 gives 1058690 and 2107266.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class SmtpBasicSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            sec.DeviceGeneration = DeviceGeneration.WC3Cassiopeia |
                DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
            
            // connectionTest is the only list in this section without a ValuesPropertyId.
            ListPropertyEntity connectionTest = new ListPropertyEntity( 5078 );
            connectionTest.PropertyAccessID = 1053654;

            // The three track bars, smtpPort, smtpTimeOut and pop3BeforeSmtp, get no
            // LimitPropertyId here, unlike the track bars in IppSectionEntBuilder.
            TrackBarPropertyEntity smtpPort = new TrackBarPropertyEntity( 10111);
            smtpPort.PropertyAccessID = 1058687;

            PropertyEntity fromAddress = new PropertyEntity( 10112);
            fromAddress.PropertyAccessID = 1058688;

            TrackBarPropertyEntity smtpTimeOut = new TrackBarPropertyEntity( 10113);
            smtpTimeOut.PropertyAccessID = 1058689;

            ListPropertyEntity smtpAuth = new ListPropertyEntity( 10114);
            smtpAuth.PropertyAccessID = 1058690;
            smtpAuth.ValuesPropertyId = 2107266;

            ListPropertyEntity autoPriUser = new ListPropertyEntity( 10115);
            autoPriUser.PropertyAccessID = 1058691;
            autoPriUser.ValuesPropertyId = 2107267;

            PropertyEntity userName = new PropertyEntity( 10116);
            userName.PropertyAccessID = 1058692;

            PropertyEntity passWord = new PropertyEntity( 10117);
            passWord.PropertyAccessID = 1058693;

            TrackBarPropertyEntity pop3BeforeSmtp = new TrackBarPropertyEntity( 10118);
            pop3BeforeSmtp.PropertyAccessID = 1058694;

            // simplify jumps to id 10124 after 10118 and is added last.
            ListPropertyEntity simplify =
                new ListPropertyEntity( 10124);
            simplify.PropertyAccessID = 1058700;
            simplify.ValuesPropertyId = 2107276;

            // Array order equals creation order.
            sec.AddProperties(
                new PropertyEntity[] { connectionTest, smtpPort, fromAddress, smtpTimeOut,
                    smtpAuth, autoPriUser, userName, passWord, pop3BeforeSmtp, simplify});

            return sec;
        }
    }
}
