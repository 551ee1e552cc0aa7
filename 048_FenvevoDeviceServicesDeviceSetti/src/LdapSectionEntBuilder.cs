/*
 * Builds the LDAP section for WC3 devices in KMWS mode and offers a check of whether a model
 * supports the external address book. Properties are added one at a time with AddProperty, so the
 * statement order is the section order. First comes the hidden server type (single-set only), then
 * enable, server name, port, timeout, authentication type, login, password, maximum search
 * results, search base, display mode and encryption settings. isExtAddressBookSupported asks the
 * handler returned by ModelHandler.getModelHandler for the WSDL access string of the external
 * address book setting. It then compares that string with the RW and R constants.
 */
using System;

using Fenvevo.Device.Services.DeviceSettings.UI;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class LdapSectionEntBuilder : ISectionEntityBuilder
    {
        /// <summary>
        /// These are the access strings for read-write and read-only. A match with either one
        /// counts as supported.
        /// </summary>
        const string RW = "rw";
        const string R = "r";

        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;
            SectionCondition condition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);
            // The server type is added invisibly and only in single-set style, so a multi-set
            // section starts with the LDAP enable switch.
            if (!MultiSetStyle)
            {
                ListPropertyEntity prop40003 = new ListPropertyEntity(UIProperty.KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE);
                prop40003.PropertyAccessID = UIProperty.KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE_ACCESS;
                prop40003.ValuesPropertyId = UIProperty.KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE_VALUES;
                prop40003.IsInvisible = true;
                sectionEntity.AddProperty(prop40003);
            }
            ListPropertyEntity prop = new ListPropertyEntity(UIProperty.KMWS_LDAP_ENABLED);
            prop.PropertyAccessID = UIProperty.KMWS_LDAP_ENABLED_ACCESS;
            sectionEntity.AddProperty(prop);
            PropertyEntity prop2 = new PropertyEntity(UIProperty.KMWS_LDAP_SERVER_NAME);
            prop2.PropertyAccessID = UIProperty.KMWS_LDAP_SERVER_NAME_ACCESS;
            sectionEntity.AddProperty(prop2);
            // Port, timeout and maximum search results are track bars with no LimitPropertyId.
            // Each keeps the default limit ID of -1.
            TrackBarPropertyEntity prop3 = new TrackBarPropertyEntity(UIProperty.KMWS_LDAP_PORT);
            prop3.PropertyAccessID = UIProperty.KMWS_LDAP_PORT_ACCESS;
            sectionEntity.AddProperty(prop3);
            TrackBarPropertyEntity prop4 = new TrackBarPropertyEntity(UIProperty.KMWS_LDAP_TIMEOUT);
            prop4.PropertyAccessID = UIProperty.KMWS_LDAP_TIMEOUT_ACCESS;
            sectionEntity.AddProperty(prop4);
            ListPropertyEntity prop5 = new ListPropertyEntity(UIProperty.KMWS_LDAP_AUTHENTICATION_TYPE);
            prop5.PropertyAccessID = UIProperty.KMWS_LDAP_AUTHENTICATION_TYPE_ACCESS;
            prop5.ValuesPropertyId = UIProperty.KMWS_LDAP_AUTHENTICATION_TYPE_VALUES;
            sectionEntity.AddProperty(prop5);
            PropertyEntity prop6 = new PropertyEntity(UIProperty.KMWS_LDAP_LOGIN);
            prop6.PropertyAccessID = UIProperty.KMWS_LDAP_LOGIN_ACCESS;
            sectionEntity.AddProperty(prop6);
            PropertyEntity prop7 = new PropertyEntity(UIProperty.KMWS_LDAP_PASSWORD);
            prop7.PropertyAccessID = UIProperty.KMWS_LDAP_PASSWORD_ACCESS;
            sectionEntity.AddProperty(prop7);
            TrackBarPropertyEntity prop8 = new TrackBarPropertyEntity(UIProperty.KMWS_LDAP_MAX_SEARCH_RESULT);
            prop8.PropertyAccessID = UIProperty.KMWS_LDAP_MAX_SEARCH_RESULT_ACCESS;
            sectionEntity.AddProperty(prop8);
            PropertyEntity prop9 = new PropertyEntity(UIProperty.KMWS_LDAP_SEARCH_BASE);
            prop9.PropertyAccessID = UIProperty.KMWS_LDAP_SEARCH_BASE_ACCESS;
            sectionEntity.AddProperty(prop9);            
            // Display mode and encryption settings are lists that read their choices from their
            // own _VALUES IDs.
            ListPropertyEntity prop377 = new ListPropertyEntity(UIProperty.KMWS_LDAP_DISPLAY_MODE);
            prop377.PropertyAccessID = UIProperty.KMWS_LDAP_DISPLAY_MODE_ACCESS;
            prop377.ValuesPropertyId = UIProperty.KMWS_LDAP_DISPLAY_MODE_VALUES;
            sectionEntity.AddProperty(prop377);
            ListPropertyEntity prop378 = new ListPropertyEntity(UIProperty.KMWS_LDAP_ENCRYPTION_SETTINGS);
            prop378.PropertyAccessID = UIProperty.KMWS_LDAP_ENCRYPTION_SETTINGS_ACCESS;
            prop378.ValuesPropertyId = UIProperty.KMWS_LDAP_ENCRYPTION_SETTINGS_VALUES;
            sectionEntity.AddProperty(prop378);

            return sectionEntity;
        }

        /// <summary>
        /// Get the Ext Address Book Support
        /// </summary>
        /// <returns></returns>
        public bool isExtAddressBookSupported(string modelName)
        {
            // Returned unchanged, as false, when getModelHandler yields null.
            bool value = false;
            ModelHandler modelHandler = ModelHandler.getModelHandler();
            if (modelHandler != null)
            {
                // If Access is null, the Equals call throws NullReferenceException. Matching is
                // ordinal and case-sensitive: "rw" or "r" gives true, while "RW" or "w" gives
                // false.
                string Access = modelHandler.getWsdlAccess(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK, modelName);

                if (Access.Equals(RW) || Access.Equals(R))
                    return true;
                else
                    return false;
            }
            else
            {
                return value;
            }
        }

        #endregion
    }
}
