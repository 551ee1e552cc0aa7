/*
 * Builds the copy paper-feed section for WC1, WC2, WC3 and GDI generations. It is gated on access
 * ID 1054626 reading "ReadWrite". Two list properties share the value set 2104168. In single-set
 * style, two extra properties with access ID -2 are placed in front of them.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class CopyFeedSectEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            // The condition tests the same access ID that prop6050 uses below, so the section
            // depends on the access state of that setting.
            SectionCondition condition = new SectionCondition(1054626);
            condition.Value = "ReadWrite";
            sectionEntity.AddCondition(condition);            
            sectionEntity.DeviceGeneration = DeviceGeneration.WC1
                                             | DeviceGeneration.WC2Falcon3 
                                             | DeviceGeneration.WC2Stratos
                                             | DeviceGeneration.WC3Cassiopeia
                                             | DeviceGeneration.WC3Saturn
                                             | DeviceGeneration.GDI2
                                             | DeviceGeneration.GDI3;

            PropertyEntity prop5500 = new PropertyEntity(5500);
            prop5500.PropertyAccessID = -2;
            PropertyEntity prop5423 = new PropertyEntity(5423);
            prop5423.PropertyAccessID = -2;

            ListPropertyEntity prop6050 = new ListPropertyEntity(6050);
            prop6050.PropertyAccessID = 1054626;
            prop6050.ValuesPropertyId = 2104168;

            ListPropertyEntity prop6051 = new ListPropertyEntity(6051);
            prop6051.PropertyAccessID = 1054627;
            prop6051.ValuesPropertyId = 2104168;
            
            // Multi-set style drops 5423 and 5500. Single-set therefore yields four properties
            // (5423, 5500, 6050, 6051) and multi-set yields two (6050, 6051).
            if (MultiSetStyle)
                sectionEntity.AddProperties(new PropertyEntity[] { prop6050, prop6051 });
            else
                sectionEntity.AddProperties(new PropertyEntity[] { prop5423, prop5500, prop6050, prop6051 });

            return sectionEntity;
        }

        #endregion
    }
}
