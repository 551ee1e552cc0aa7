/*
 * Builds the WC3 section for a block of twelve properties, guarded by one condition that expects
 * the value On for id 1059575. When MultiSetStyle is false, an invisible selectedUser list is
 * added before all of them. Every PropertyAccessID is the property id plus 1048576 and every
 * ValuesPropertyId is the property id plus 2097152, e.g. 10321 gives 1058897 and 2107473.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class ExtAddrBookEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            sec.DeviceGeneration = DeviceGeneration.WC3;

            // Same id and expected value as the condition in WeeklyTimerSectionEntityBuilder.
            SectionCondition isConditionMet =  new SectionCondition( 1059575);

            isConditionMet.Value = "On";

            sec.AddCondition(isConditionMet);

            // In multi-set style the hidden selectedUser entry is left out entirely, so the
            // section then holds twelve properties instead of thirteen.
            if (!MultiSetStyle)
            {
                ListPropertyEntity selectedUser = new ListPropertyEntity( 40003);
                selectedUser.PropertyAccessID = 1088579;
                selectedUser.ValuesPropertyId = 2137155;
                // Marked invisible yet still added, so it remains part of the section's
                // properties.
                selectedUser.IsInvisible = true;

                sec.AddProperty(selectedUser);
            }


            ListPropertyEntity useDeviceAddrBook =
                new ListPropertyEntity(10321);
            useDeviceAddrBook.PropertyAccessID =
                1058897;
            useDeviceAddrBook.ValuesPropertyId = 2107473;

            PropertyEntity protocol = new PropertyEntity( 10322);
            protocol.PropertyAccessID = 1058898;

            PropertyEntity url = new PropertyEntity( 10323);
            url.PropertyAccessID = 1058899;

            ListPropertyEntity authMethod = new ListPropertyEntity( 10324);
            authMethod.ValuesPropertyId = 2107476;
            authMethod.PropertyAccessID = 1058900;

            ListPropertyEntity kerbAuthenMethod = new ListPropertyEntity( 10325);
            kerbAuthenMethod.ValuesPropertyId = 2107477;
            kerbAuthenMethod.PropertyAccessID = 1058901;

            ListPropertyEntity keyTabFileManage =
                new ListPropertyEntity( 10326);
            keyTabFileManage.ValuesPropertyId = 2107478;
            keyTabFileManage.PropertyAccessID = 1058902;

            PropertyEntity keyTabFileName =
                new PropertyEntity( 10327);

            keyTabFileName.PropertyAccessID = 1058903;

            PropertyEntity hostName = new PropertyEntity( 10328);
            hostName.PropertyAccessID = 1058904;

            ListPropertyEntity ldap = new ListPropertyEntity( 10329);
            ldap.PropertyAccessID = 1058905;
            ldap.ValuesPropertyId = 2107481;

            PropertyEntity ldapPortNumber =
                new PropertyEntity( 10330);

            ldapPortNumber.PropertyAccessID = 1058906;

            ListPropertyEntity versionNumber = new ListPropertyEntity( 10331);
            versionNumber.PropertyAccessID = 1058907;
            versionNumber.ValuesPropertyId = 2107483;

            ListPropertyEntity authPrinting = new ListPropertyEntity( 10332);
            authPrinting.ValuesPropertyId = 2107484;
            authPrinting.PropertyAccessID = 1058908;

            // Added one at a time in the same order they were created; the list entities carry
            // both an access id and a values id, the plain ones only an access id.
            sec.AddProperty(useDeviceAddrBook);
            sec.AddProperty(protocol);
            sec.AddProperty(url);
            sec.AddProperty(authMethod);
            sec.AddProperty(kerbAuthenMethod);
            sec.AddProperty(keyTabFileManage);
            sec.AddProperty(keyTabFileName);
            sec.AddProperty(hostName);
            sec.AddProperty(ldap);
            sec.AddProperty(ldapPortNumber);
            sec.AddProperty(versionNumber);
            sec.AddProperty(authPrinting);

            return sec;
        }
    }
}
