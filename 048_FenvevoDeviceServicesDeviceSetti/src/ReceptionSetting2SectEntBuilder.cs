/*
 * Builds a reception section guarded by a non-null condition on id 5020 and tagged for six
 * generations. MultiSetStyle decides both the values list of repPrint and whether the hidden
 * prefix entry is included.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class ReceptionSetting2SectEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            SectionCondition isJobAckReceptionOn = new SectionCondition(
                        5020);
            isJobAckReceptionOn.IsNotNull = true;

            sec.AddCondition(isJobAckReceptionOn);

            // Bitwise OR of six generations; none of the WC3 generations is named.
            sec.DeviceGeneration = DeviceGeneration.SF | DeviceGeneration.WC1 |
                DeviceGeneration.WC2Falcon3 | DeviceGeneration.WC2Stratos |
                DeviceGeneration.GDI2 | DeviceGeneration.GDI3;

            PropertyEntity prefix = new PropertyEntity( 5500);
            // prefix uses -2 as its access id, while the others use their property id plus
            // 1048576.
            prefix.PropertyAccessID = -2;
            prefix.IsInvisible = true;

            ListPropertyEntity recOrder = new ListPropertyEntity( 6170);
            recOrder.PropertyAccessID = 1054746;
            recOrder.ValuesPropertyId = 2104203;

            // sparation is a check box and receives no values id.
            CheckBoxPropertyEntity sparation = new CheckBoxPropertyEntity( 6171);
            sparation.PropertyAccessID = 1054747;

            ListPropertyEntity repPrint = new ListPropertyEntity( 6172);
            repPrint.PropertyAccessID = 1054748;

            if (MultiSetStyle)
                repPrint.ValuesPropertyId = 2104660;
            else
                repPrint.ValuesPropertyId = 5457;

            // Multi-set style drops prefix, giving three properties; otherwise prefix is added
            // first, giving four.
            if (MultiSetStyle)
            {
                sec.AddProperties(new PropertyEntity[] {
                    recOrder, sparation, repPrint
                });
            }
            else
            {
                sec.AddProperties(new PropertyEntity[] {
                    prefix, recOrder, sparation, repPrint
                });
            }

            return sec;
        }
    }
}
