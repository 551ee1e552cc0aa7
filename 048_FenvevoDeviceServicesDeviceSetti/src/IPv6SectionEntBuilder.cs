/*
 * Builds the IPv6 settings section by creating sixteen entities and adding them to a section
 * limited to three device generations. Each entity is paired with the property ID that reports its
 * access, and the two list entities with a values property get their option source. Controllers
 * later read each entity's access through PropertyAccessID. For list and track bar entities they
 * also read options or a range through LoadPropertyExtendedParams.
 */
namespace Fenvevo.Device.Services.DeviceSettings {
    /// <summary>
    /// Class for constructing the IPv6SectionEntity.
    /// </summary>
    public class IPv6SectionEntBuilder : ISectionEntityBuilder {

        /// <summary>
        /// Implements ISectionEntityBuilder.InitSectionEntity
        /// </summary>
        /// <see cref="ISectionEntityBuilder.InitSectionEntity"/>
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
            SectionEntity section = new SectionEntity();

            // This is the same generation mask as the HTTP section. CheckSectionDeviceGeneration
            // compares it with the flags the device reports.
            section.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

            ListPropertyEntity IPv6Setting = new ListPropertyEntity(10021);
            IPv6Setting.PropertyAccessID = 1058597;

            ListPropertyEntity IPv6RouterSetting = new ListPropertyEntity(10022);
            IPv6RouterSetting.PropertyAccessID = 1058598;

            ListPropertyEntity IPv6StatelessSetting = new ListPropertyEntity(10023);
            IPv6StatelessSetting.PropertyAccessID = 1058599;

            PropertyEntity ipv6ManualLinkLocalId = new PropertyEntity(10024);
            ipv6ManualLinkLocalId.PropertyAccessID = 1058600;

            ListPropertyEntity IPv6ManualLinkLocalOption = new ListPropertyEntity(10025);
            IPv6ManualLinkLocalOption.PropertyAccessID = 1058601;
            IPv6ManualLinkLocalOption.ValuesPropertyId = 2107177;

            PropertyEntity IPv6Address1 = new PropertyEntity(10026);
            IPv6Address1.PropertyAccessID = 1058602;

            PropertyEntity IPv6Address2 = new PropertyEntity(10027);
            IPv6Address2.PropertyAccessID = 1058603;

            // IDs 10028 and 10029 (this address and the next) and 10031 are in
            // MultiSetFlowController's uniqueProps. CheckSection therefore marks them unavailable
            // in MultiSet mode unless ReadOnlyAvailableInMultiSet lets the read-only check make
            // them available.
            PropertyEntity IPv6Address3 = new PropertyEntity(10028);
            IPv6Address3.PropertyAccessID = 1058604;

            PropertyEntity IPv6Address4 = new PropertyEntity(10029);
            IPv6Address4.PropertyAccessID = 1058605;

            // This track bar gets no LimitPropertyId or StepPropertyId here.
            // LoadPropertyExtendedParams queries range and step only when those IDs are not -1,
            // and it sets the step to 1 before that check.
            TrackBarPropertyEntity IPv6AddressPrefix1 = new TrackBarPropertyEntity(10030);
            IPv6AddressPrefix1.PropertyAccessID = 1058606;

            PropertyEntity IPv6Address1PrefixUsed = new PropertyEntity(10031);
            IPv6Address1PrefixUsed.PropertyAccessID = 1058607;

            PropertyEntity IPv6AddressPrefix2 = new PropertyEntity(10035);
            IPv6AddressPrefix2.PropertyAccessID = 1058611;

            PropertyEntity IPv6Address2PrefixUsed = new PropertyEntity(10032);
            IPv6Address2PrefixUsed.PropertyAccessID = 1058608;

            TrackBarPropertyEntity IPv6Address3PrefixUsed = new TrackBarPropertyEntity(10033);
            IPv6Address3PrefixUsed.PropertyAccessID = 1058609;

            PropertyEntity IPv6Address4PrefixUsed = new PropertyEntity(10034);
            IPv6Address4PrefixUsed.PropertyAccessID = 1058610;

            // The MAC address entity is added to the section like the others, but it is the only
            // one here flagged with IsInvisible.
            ListPropertyEntity IPv6MacAddress = new ListPropertyEntity(10001);
            IPv6MacAddress.PropertyAccessID = 1058577;
            IPv6MacAddress.ValuesPropertyId = 2107153;
            IPv6MacAddress.IsInvisible = true;

            // CheckSection walks the section's properties in their stored order unless priority
            // ordering is enabled. This argument order differs from the creation order, for
            // example IPv6AddressPrefix2 comes before IPv6Address2PrefixUsed.
            section.AddProperties(IPv6Setting, IPv6RouterSetting, IPv6StatelessSetting, ipv6ManualLinkLocalId,
                                  IPv6ManualLinkLocalOption, IPv6Address1, IPv6Address2, IPv6Address3, IPv6Address4,
                                  IPv6AddressPrefix1, IPv6Address1PrefixUsed, IPv6AddressPrefix2, IPv6Address2PrefixUsed,
                                  IPv6Address3PrefixUsed, IPv6Address4PrefixUsed, IPv6MacAddress);
            return section;
        }
    }
}
