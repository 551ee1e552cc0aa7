/*
 * Assembles the IPv4 section from twelve entities covering DHCP, address, mask, gateway, boot and
 * port settings. Each entity gets an access id, and all are passed in one AddProperties call to a
 * new SectionEntity. The section's generation flags include GDI2 as well as the WC3 and GDI3
 * values.
 */
using System;
using Fenvevo.Device.Controllers;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Builds SectionEntity with list of properties for IPv4 Section.
    /// </summary>
    public class IPv4SectionEntBuilder : ISectionEntityBuilder
    {

        #region interface implementation
        /// <summary>
        /// Builds SectionEntity with list of properties for IPv4 Section.
        /// </summary>
        public SectionEntity InitSectionEntity(Boolean multiSetStyle)
        {
            SectionEntity tmpSectEnt = new SectionEntity();
            // GDI2 is included here. The Enhanced WSD and FTP builders list only WC3Cassiopeia,
            // WC3Saturn and GDI3.
            tmpSectEnt.DeviceGeneration = DeviceGeneration.WC3Cassiopeia |
                                          DeviceGeneration.WC3Saturn |
                                          DeviceGeneration.GDI2 |
                                          DeviceGeneration.GDI3;

            //DHCP label
            ListPropertyEntity IPdhcpLabel = new ListPropertyEntity(0x2714);
            IPdhcpLabel.PropertyAccessID = 0x102714;

            //DHCP field
            ListPropertyEntity IPdhcp = new ListPropertyEntity(0x2721);
            // Ids 0x2714 through 0x2721 follow in order, except the DHCP field 0x2721, which is
            // built and added second, right after its label.
            IPdhcp.PropertyAccessID = 0x102721;
            IPdhcp.ValuesPropertyId = 0x202721;

            PropertyEntity ipAddr = new PropertyEntity(0x2717);
            ipAddr.PropertyAccessID = 0x102717;

            PropertyEntity subIpMask = new PropertyEntity(0x2718);
            subIpMask.PropertyAccessID = 0x102718;

            PropertyEntity defaultGateway = new PropertyEntity(0x2719);
            defaultGateway.PropertyAccessID = 0x102719;

            PropertyEntity ipSetting = new PropertyEntity(0x271A);
            ipSetting.PropertyAccessID = 0x10271A;

            // Like IPdhcp, ipBoot and enableBOOTP are list entries with values ids. Each values id
            // is the property id plus 0x200000, so 0x271B gives 0x20271B.
            ListPropertyEntity ipBoot = new ListPropertyEntity(0x271B);
            ipBoot.PropertyAccessID = 0x10271B;
            ipBoot.ValuesPropertyId = 0x20271B;

            PropertyEntity ipBootReqInterval = new PropertyEntity(0x271C);
            ipBootReqInterval.PropertyAccessID = 0x10271C;
                                                
            PropertyEntity ipBootAttempts = new PropertyEntity(0x271D);
            ipBootAttempts.PropertyAccessID = 0x10271D;

            ListPropertyEntity enableBOOTP = new ListPropertyEntity(0x271E);
            enableBOOTP.PropertyAccessID = 0x10271E;
            enableBOOTP.ValuesPropertyId = 0x20271E;
            
            PropertyEntity enablePortNum = new PropertyEntity(0x271F);
            enablePortNum.PropertyAccessID = 0x10271F;

            PropertyEntity Port = new PropertyEntity(0x2720);
            Port.PropertyAccessID = 0x102720;

            // The argument order here is the order in which entries are handed to the section.
            tmpSectEnt.AddProperties(IPdhcpLabel, IPdhcp,
                ipAddr, subIpMask, defaultGateway, ipSetting,
                ipBoot, ipBootReqInterval, ipBootAttempts, 
                enableBOOTP, enablePortNum, Port);
            return tmpSectEnt;
        }
        #endregion//interface
    }
        
}
