using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Shows the encryption key page only when both 5020 and 6179 carry a value.
    /// </summary>
    public class EncryptionKeySectEntBuilder : ISectionEntityBuilder
    {
        private PropertyEntity propKey;
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            // Even that the WSDL parameter exists for TBLs only the element is not issued for the 
            // OXD device for the reason of base 64 characters
            SectionCondition condition = new SectionCondition(UIProperty.FAX_FIRMWARE);
            condition.IsNotNull = true;
            sectionEntity.AddCondition(condition);
            SectionCondition condition2 = new SectionCondition(UIProperty.FAX_ENCRYPTIONKEY);
            condition2.IsNotNull = true;
            sectionEntity.AddCondition(condition2);
            // The condition and the shown property both use ID 6179, so the page appears only when
            // the key exists.
            propKey = new PropertyEntity(UIProperty.FAX_ENCRYPTIONKEY);
            propKey.PropertyAccessID = UIProperty.FAX_ENCRYPTIONKEY_ACCESS;
            sectionEntity.AddProperties(new PropertyEntity[] { propKey });
            return sectionEntity;
        }

        #endregion
    }
}
