/*
 * Builds the section from three plain properties with ids 5070 to 5072.
 */
using System;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Builds SectionEntity with list of properties for SecureProtocolServer Section.
    /// </summary>
    public class SecureProtocolServerSectionEntBuilder : ISectionEntityBuilder
    {

        #region interface implementation
        public SectionEntity InitSectionEntity(Boolean MultiSetStyle)
        {
            SectionEntity tmpSectEnt = new SectionEntity();

            PropertyEntity enableIPsec = new PropertyEntity(5070);
            // The access id is the property id plus 0x100000, so 5070 (0x13CE) gives 0x1013ce. All
            // three entries are plain PropertyEntity objects, so none gets a values id.
            enableIPsec.PropertyAccessID = 0x1013ce;

            PropertyEntity enableIPpsk = new PropertyEntity(5071);
            enableIPpsk.PropertyAccessID = 0x1013CF;

            PropertyEntity enableFTPS = new PropertyEntity(5072);
            enableFTPS.PropertyAccessID = 0x1013D0;

            tmpSectEnt.AddProperties(enableIPsec, enableIPpsk, enableFTPS);

            return tmpSectEnt;
        }
        #endregion//interface
    }
}
