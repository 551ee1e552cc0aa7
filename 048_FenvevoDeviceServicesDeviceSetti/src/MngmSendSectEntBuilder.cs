/*
 * Builds the Management: Send section for syslog and SNMP trap settings, adding each list property
 * with its access and values properties one call at a time. The multiSetStyle flag changes the
 * content. In MultiSet style the syslog sequence list and the TCP port entry are left out, so the
 * section has seven properties instead of nine.
 */
namespace Fenvevo.Device.Services.DeviceSettings {
    /// <summary>
    /// Implementing class for initializing Management: Send Syslog And SNMP Trap section.
    /// </summary>
    public sealed class MngmSendSectEntBuilder : ISectionEntityBuilder {
        /// <summary>
        /// Implements ISectionEntityBuilder.InitSectionEntity
        /// </summary>
        /// <see cref="ISectionEntityBuilder.InitSectionEntity"/>
        public SectionEntity InitSectionEntity(bool multiSetStyle) {
            SectionEntity section = new SectionEntity();

            ListPropertyEntity lpsyslog1id = new ListPropertyEntity(6217);
            lpsyslog1id.PropertyAccessID = 1054793;
            lpsyslog1id.ValuesPropertyId = 2104249;
            section.AddProperty(lpsyslog1id);

            ListPropertyEntity lpsyslog2id = new ListPropertyEntity(6218);
            lpsyslog2id.PropertyAccessID = 1054794;
            lpsyslog2id.ValuesPropertyId = 2104250;
            section.AddProperty(lpsyslog2id);

            ListPropertyEntity lpsenderException = new ListPropertyEntity(5143);
            lpsenderException.ValuesPropertyId = 2104406;
            lpsenderException.PropertyAccessID = 1053719;
            section.AddProperty(lpsenderException);

            ListPropertyEntity lstrapProtocol = new ListPropertyEntity(30700);
            lstrapProtocol.PropertyAccessID = 1079276;
            lstrapProtocol.ValuesPropertyId = 2127852;
            section.AddProperty(lstrapProtocol);

            ListPropertyEntity lstrapVersion = new ListPropertyEntity(30701);
            lstrapVersion.PropertyAccessID = 1079277;
            lstrapVersion.ValuesPropertyId = 2127853;
            section.AddProperty(lstrapVersion);

            ListPropertyEntity lsSyslogHeader = new ListPropertyEntity(5139);
            lsSyslogHeader.ValuesPropertyId = 2104390;
            lsSyslogHeader.PropertyAccessID = 1053715;
            section.AddProperty(lsSyslogHeader);

            // For example, InitSectionEntity(true) yields lpsyslog1id through lsSyslogHeader and
            // then ls_managementDeviceMacAddress. InitSectionEntity(false) also adds these two
            // before the MAC address entry.
            if (!multiSetStyle) {
                ListPropertyEntity lssyslogSeq = new ListPropertyEntity(10321);
                lssyslogSeq.PropertyAccessID = 1058897;
                lssyslogSeq.ValuesPropertyId = 2107473;
                section.AddProperty(lssyslogSeq);

                // This is a plain PropertyEntity with an access property but no values, range or
                // step to load in LoadPropertyExtendedParams.
                PropertyEntity lstcpPort = new PropertyEntity(10322);
                lstcpPort.PropertyAccessID = 1058898;
                section.AddProperty(lstcpPort);
            }

            // It is added outside the branch, so both styles include it.
            ListPropertyEntity ls_managementDeviceMacAddress = new ListPropertyEntity(30800);
            ls_managementDeviceMacAddress.PropertyAccessID = 1079376;
            ls_managementDeviceMacAddress.ValuesPropertyId = 2127952;
            section.AddProperty(ls_managementDeviceMacAddress);

            return section;
        }
    }
}
