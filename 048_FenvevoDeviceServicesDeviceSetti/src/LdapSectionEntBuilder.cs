using System;

using Fenvevo.Device.Services.DeviceSettings.UI;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// RW and R are the access strings returned by the model handler that count as supported.
    /// </summary>
    public class LdapSectionEntBuilder : ISectionEntityBuilder
    {
        const string RW = "rw";
        const string R = "r";

        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;
            // The LDAP page shows only while setting 1059575 reads "On".
            SectionCondition condition = new SectionCondition(1059575);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);
            // The hidden list 40003 is added only for a single device, so a multi-device set never
            // carries it.
            if (!MultiSetStyle)
            {
                ListPropertyEntity prop40003 = new ListPropertyEntity(40003);
                prop40003.PropertyAccessID = 1088579;
                prop40003.ValuesPropertyId = 2137155;
                // Invisible, so its value travels with the section without being shown.
                prop40003.IsInvisible = true;
                sectionEntity.AddProperty(prop40003);
            }
            // Properties 10160 to 10169 keep an access ID of property ID plus 1048576, e.g. 10160
            // + 1048576 = 1058736.
            ListPropertyEntity prop = new ListPropertyEntity(10160);
            prop.PropertyAccessID = 1058736;
            sectionEntity.AddProperty(prop);
            PropertyEntity prop2 = new PropertyEntity(10161);
            prop2.PropertyAccessID = 1058737;
            sectionEntity.AddProperty(prop2);
            // These track bars set no LimitPropertyId, so they keep the full Int32 range by
            // default.
            TrackBarPropertyEntity prop3 = new TrackBarPropertyEntity(10162);
            prop3.PropertyAccessID = 1058738;
            sectionEntity.AddProperty(prop3);
            TrackBarPropertyEntity prop4 = new TrackBarPropertyEntity(10163);
            prop4.PropertyAccessID = 1058739;
            sectionEntity.AddProperty(prop4);
            ListPropertyEntity prop5 = new ListPropertyEntity(10300);
            prop5.PropertyAccessID = 1058876;
            prop5.ValuesPropertyId = 2107452;
            sectionEntity.AddProperty(prop5);
            PropertyEntity prop6 = new PropertyEntity(10164);
            prop6.PropertyAccessID = 1058740;
            sectionEntity.AddProperty(prop6);
            PropertyEntity prop7 = new PropertyEntity(10165);
            prop7.PropertyAccessID = 1058741;
            sectionEntity.AddProperty(prop7);
            TrackBarPropertyEntity prop8 = new TrackBarPropertyEntity(10166);
            prop8.PropertyAccessID = 1058742;
            sectionEntity.AddProperty(prop8);
            PropertyEntity prop9 = new PropertyEntity(10167);
            prop9.PropertyAccessID = 1058743;
            sectionEntity.AddProperty(prop9);            
            ListPropertyEntity prop377 = new ListPropertyEntity(10168);
            prop377.PropertyAccessID = 1058744;
            prop377.ValuesPropertyId = 2107320;
            sectionEntity.AddProperty(prop377);
            ListPropertyEntity prop378 = new ListPropertyEntity(10169);
            prop378.PropertyAccessID = 1058745;
            prop378.ValuesPropertyId = 2107321;
            sectionEntity.AddProperty(prop378);

            return sectionEntity;
        }

        /// <summary>
        /// Get the Ext Address Book Support
        /// </summary>
        /// <returns></returns>
        public bool isExtAddressBookSupported(string modelName)
        {
            // Returns false when no model handler is available.
            bool value = false;
            ModelHandler modelHandler = ModelHandler.getModelHandler();
            if (modelHandler != null)
            {
                // Any access other than "rw" or "r" means the external address book is unsupported
                // for this model.
                string Access = modelHandler.getWsdlAccess(10321, modelName);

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
