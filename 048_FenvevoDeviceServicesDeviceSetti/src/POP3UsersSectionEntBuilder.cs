/*
 * Builds a one-property WC3 section for a POP3 users list, guarded by a condition on
 * UIProperty.XML_IS_KMWS_MODE that expects the value On; MultiSetStyle is ignored.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class Pop3UsersSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();
            sec.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition usageCondition = new SectionCondition( UIProperty.XML_IS_KMWS_MODE);

            usageCondition.Value = "On";

            sec.AddCondition(usageCondition);

            ListPropertyEntity pop3Encry =
                new ListPropertyEntity( UIProperty.KMWS_POP3_USERS);

            pop3Encry.PropertyAccessID = UIProperty.KMWS_POP3_USERS_ACCESS;
            // The values id comes from a separate UIProperty constant, not the one the list is
            // built on.
            pop3Encry.ValuesPropertyId = UIProperty.KMWS_POP3_USER_POP_OVER_SSL_VALUES;

            sec.AddProperties(new PropertyEntity[] { pop3Encry });

            return sec;
        }
    }
}
