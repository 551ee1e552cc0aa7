/*
 * Builds the section from seven check-box entities with consecutive ids 5073 to 5079.
 */
using System;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Builds SectionEntity with list of properties for Protocol Section.
    /// </summary>
     public class ProtocolSectionEntBuilder : ISectionEntityBuilder
    {
        #region interface implementation
        public SectionEntity InitSectionEntity(Boolean MultiSetStyle)
        {
            SectionEntity tmpSectEnt = new SectionEntity();

            CheckBoxPropertyEntity lpr = new CheckBoxPropertyEntity(5073);
            // The access id is the property id plus 0x100000: 5073 is 0x13D1, so the access id is
            // 0x1013D1. Id 5074 with access id 0x1013D2 also appears in
            // SmbClientSectionEntBuilder, where it is a list entity.
            lpr.PropertyAccessID = 0x1013D1;

            CheckBoxPropertyEntity filePrint = new CheckBoxPropertyEntity(5074);
            filePrint.PropertyAccessID = 0x1013D2;

            CheckBoxPropertyEntity ftp = new CheckBoxPropertyEntity(5075);
            ftp.PropertyAccessID = 0x1013D3;

            CheckBoxPropertyEntity tmpENSPCheck = new CheckBoxPropertyEntity(5076);
            tmpENSPCheck.PropertyAccessID = 0x1013D4;

            CheckBoxPropertyEntity TELNET = new CheckBoxPropertyEntity(5077);
            TELNET.PropertyAccessID = 0x1013D5;


            CheckBoxPropertyEntity HTTP = new CheckBoxPropertyEntity(5078);
            HTTP.PropertyAccessID = 0x1013D6;


            CheckBoxPropertyEntity SNMP = new CheckBoxPropertyEntity(5079);
            SNMP.PropertyAccessID = 0x1013D7;

            // Entries are added in id order, and none has a values id.
            tmpSectEnt.AddProperties(lpr, filePrint, ftp, tmpENSPCheck, TELNET, HTTP, SNMP);

            return tmpSectEnt;
        }
        #endregion//interface
    }
}
