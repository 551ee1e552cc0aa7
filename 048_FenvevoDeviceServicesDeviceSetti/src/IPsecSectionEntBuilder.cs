namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Builds the encryption section, shown only on WC3 devices when property 1059575 is "On".
    /// </summary>
    public class IPsecSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            sec.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition usagetCondition =             new SectionCondition( 1059575);

            usagetCondition.Value = "On";

            sec.AddCondition(usagetCondition);

            ListPropertyEntity protocol =
                new ListPropertyEntity( 10220);

            protocol.PropertyAccessID = 1058796;

            ListPropertyEntity encapsulationMode =
                new ListPropertyEntity( 10221);
            encapsulationMode.PropertyAccessID = 1058797;

            ListPropertyEntity authenFallBack =
                new ListPropertyEntity(  10222);
            authenFallBack.PropertyAccessID = 1058798;
            authenFallBack.ValuesPropertyId = 2107374;

            PropertyEntity preSharedKey = new PropertyEntity( 10223);
            preSharedKey.PropertyAccessID = 1058799;

            // A multi-list takes choices from several properties at once, one per id in
            // ValuesPropertyIds.
            MultiListPropertyEntity securityAlgorithm =

                new MultiListPropertyEntity( 10224);

            securityAlgorithm.PropertyAccessID = 1058800;
            securityAlgorithm.ValuesPropertyIds = new int[] { 2107377, 2107378, 2107485, 2107488 };

            // securityAlgorithm is placed before authenFallBack and preSharedKey even though it is
            // built after them, so display order differs from id order.
            sec.AddProperties(
                new PropertyEntity[] { protocol, encapsulationMode, securityAlgorithm,
                    authenFallBack, preSharedKey
                });

            return sec;
        }
    }
}
