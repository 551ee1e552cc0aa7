namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Builds the POP3 user encryption section for WC3 devices, shown only when property 1059575 is
    /// "On".
    /// </summary>
    public class Pop3UsersSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();
            sec.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition usageCondition = new SectionCondition( 1059575);

            usageCondition.Value = "On";

            sec.AddCondition(usageCondition);

            ListPropertyEntity pop3Encry =
                new ListPropertyEntity( 10134);

            pop3Encry.PropertyAccessID = 1058710;
            pop3Encry.ValuesPropertyId = 2107462;

            sec.AddProperties(new PropertyEntity[] { pop3Encry });

            return sec;
        }
    }
}
