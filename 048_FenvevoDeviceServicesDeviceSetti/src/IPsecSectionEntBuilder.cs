/*
 * Builds the WC3 section for five IPsec-named properties, all identified by UIProperty constants
 * and guarded by a condition on UIProperty.XML_IS_KMWS_MODE that expects the value On.
 * MultiSetStyle is ignored.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class IPsecSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            sec.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition usagetCondition =             new SectionCondition( UIProperty.XML_IS_KMWS_MODE);

            usagetCondition.Value = "On";

            sec.AddCondition(usagetCondition);

            // protocol and encapsulationMode are lists that get no ValuesPropertyId here; only
            // authenFallBack takes one from UIProperty.
            ListPropertyEntity protocol =
                new ListPropertyEntity( UIProperty.KMWS_IPSEC_ENABLED);

            protocol.PropertyAccessID = UIProperty.KMWS_IPSEC_ENABLED_ACCESS;

            ListPropertyEntity encapsulationMode =
                new ListPropertyEntity( UIProperty.KMWS_IPSEC_RESRICTION);
            encapsulationMode.PropertyAccessID = UIProperty.KMWS_IPSEC_RESRICTION_ACCESS;

            ListPropertyEntity authenFallBack =
                new ListPropertyEntity(  UIProperty.KMWS_IPSEC_AUTH_TYPE);
            authenFallBack.PropertyAccessID = UIProperty.KMWS_IPSEC_AUTH_TYPE_ACCESS;
            authenFallBack.ValuesPropertyId = UIProperty.KMWS_IPSEC_AUTH_TYPE_VALUES;

            PropertyEntity preSharedKey = new PropertyEntity( UIProperty.KMWS_IPSEC_PRESHARED_KEY);
            preSharedKey.PropertyAccessID = UIProperty.KMWS_IPSEC_PRESHARED_KEY_ACCESS;

            // securityAlgorithm takes an array of four values ids rather than one, through
            // MultiListPropertyEntity's ValuesPropertyIds.
            MultiListPropertyEntity securityAlgorithm =

                new MultiListPropertyEntity( UIProperty.KMWS_IPSEC_RULES);

            securityAlgorithm.PropertyAccessID = UIProperty.KMWS_IPSEC_RULES_ACCESS;
            securityAlgorithm.ValuesPropertyIds = new int[] { 2107377, 2107378, 2107485, 2107488 };

            // The add order puts securityAlgorithm third, ahead of authenFallBack and
            // preSharedKey, which differs from the creation order.
            sec.AddProperties(
                new PropertyEntity[] { protocol, encapsulationMode, securityAlgorithm,
                    authenFallBack, preSharedKey
                });

            return sec;
        }
    }
}
