/*
 * Builds a WC3 section with six entries: one read-only entry with access id -2, then five
 * configured through access ids.
 */
using System;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Services.DeviceSettings
{    
    /// <summary>
    /// Builds SectionEntity with list of properties for SmtpEmail Section.
    /// </summary>
    public class SmtpEmailSectionEntBuilder:ISectionEntityBuilder
    {
        #region interface implementation
        public SectionEntity InitSectionEntity(Boolean MultiSetStyle)
        {
            SectionEntity tmpSectEnt = new SectionEntity();
            tmpSectEnt.DeviceGeneration = DeviceGeneration.WC3;
            // email uses the 0x202789 id directly with access id -2, like the media input model
            // counters, and is marked ReadOnlyAvailableInMultiSet.
            PropertyEntity email = new PropertyEntity(0x202789);
            email.ReadOnlyAvailableInMultiSet = true;
            email.PropertyAccessID = -2;

            // Created as a track bar but held as a PropertyEntity, so no limit or step id is set
            // here.
            PropertyEntity smtpPort = new TrackBarPropertyEntity(10119);
            smtpPort.PropertyAccessID = 0x102787;

            PropertyEntity esmtp = new PropertyEntity(10120);
            esmtp.PropertyAccessID = 0x102788;

            PropertyEntity pop = new PropertyEntity(10121);
            pop.PropertyAccessID = 0x102789;

            ListPropertyEntity tmpPopBeforeSmtp = new ListPropertyEntity(10122);
            // 10122 is 0x278A, which gives access id 0x10278a.
            tmpPopBeforeSmtp.PropertyAccessID = 0x10278a;
            tmpPopBeforeSmtp.ValuesPropertyId = 0x20278b;

            PropertyEntity tmpSmtpAuthenticationUser = new PropertyEntity(10123);
            tmpSmtpAuthenticationUser.PropertyAccessID = 0x10278B;
       
            tmpSectEnt.AddProperties(email, smtpPort, esmtp, pop, tmpPopBeforeSmtp, tmpSmtpAuthenticationUser);
            return tmpSectEnt;
        }
        #endregion//interface
    }
}
