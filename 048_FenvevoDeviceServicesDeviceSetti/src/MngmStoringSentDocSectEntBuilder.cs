/*
 * Builds a WC3 section of storing settings with no SectionCondition; multiSetStyle is ignored. An
 * extra ListPropertyEntity for id 5020 goes straight into sec.Properties before the sixteen
 * configured entries are added in one batch. Every configured PropertyAccessID is the property id
 * plus 1048576, e.g. 6750 + 1048576 = 1055326.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class MngmStoringSentDocSectEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            sec.DeviceGeneration = DeviceGeneration.WC3;

            // The list entities here set a ValuesPropertyId, while the plain PropertyEntity ones
            // only get an access id.
            ListPropertyEntity smb = new ListPropertyEntity( 6750);
            smb.ValuesPropertyId = 2104393;
            smb.PropertyAccessID = 1055326;

            ListPropertyEntity smbSecirity = new ListPropertyEntity( 6751);
            smbSecirity.ValuesPropertyId = 2104394;
            smbSecirity.PropertyAccessID = 1055327;

            ListPropertyEntity storingMode = new ListPropertyEntity( 6752);
            storingMode.ValuesPropertyId = 2104395;
            storingMode.PropertyAccessID = 1055328;

            PropertyEntity fileSharing = new PropertyEntity( 6753);
            fileSharing.PropertyAccessID = 1055329;

            // maxFileSize uses id 6765 but is created between 6753 and 6754, and it keeps that
            // position in the add array too.
            PropertyEntity maxFileSize = new PropertyEntity( 6765);
            maxFileSize.PropertyAccessID = 1055341;

            PropertyEntity fileSubject = new PropertyEntity( 6754);
            fileSubject.PropertyAccessID = 1055330;

            // Track bars take a LimitPropertyId instead of a values list.
            TrackBarPropertyEntity maxFileCount = new TrackBarPropertyEntity( 6755);
            maxFileCount.PropertyAccessID = 1055331;
            maxFileCount.LimitPropertyId = 2104396;

            PropertyEntity userSMB = new PropertyEntity( 6756);
            userSMB.PropertyAccessID = 1055332;

            PropertyEntity passwordSMB = new PropertyEntity( 6757);
            passwordSMB.PropertyAccessID = 1055333;

            PropertyEntity weinDoc = new PropertyEntity( 6758);
            weinDoc.PropertyAccessID = 1055334;

            PropertyEntity weinJob = new PropertyEntity( 6759);
            weinJob.PropertyAccessID = 1055335;

            TrackBarPropertyEntity maxWeinPageCount = new TrackBarPropertyEntity( 6760);
            maxWeinPageCount.PropertyAccessID = 1055336;
            maxWeinPageCount.LimitPropertyId = 2104397;

            PropertyEntity userName = new PropertyEntity( 6761);
            userName.PropertyAccessID = 1055337;

            PropertyEntity storingInterval = new PropertyEntity( 6762);
            storingInterval.PropertyAccessID = 1055338;

            PropertyEntity DNSAddress = new PropertyEntity( 6763);
            DNSAddress.PropertyAccessID = 1055339;

            ListPropertyEntity pathMode = new ListPropertyEntity( 6764);
            pathMode.ValuesPropertyId = 2104407;
            pathMode.PropertyAccessID = 1055340;

            // Added through sec.Properties directly and before the batch, so it sits ahead of smb;
            // it gets no access or values id.
            ListPropertyEntity isConditionMet =
                new ListPropertyEntity( 5020);
            sec.Properties.Add(isConditionMet);
           
            // Batch order matches creation order, from smb through pathMode.
            sec.AddProperties(new PropertyEntity[] { smb, smbSecirity,storingMode, fileSharing, maxFileSize,
                    fileSubject, maxFileCount, userSMB, passwordSMB, weinDoc, weinJob, maxWeinPageCount,
                    userName, storingInterval, DNSAddress, pathMode
                });
            return sec;

        }

    }
}
