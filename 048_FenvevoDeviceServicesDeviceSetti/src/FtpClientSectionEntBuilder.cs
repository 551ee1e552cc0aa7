/*
 * Describes the FTP client section for WC3 devices when the KMWS mode flag is "On". It holds the
 * FTP protocol switch, the port as a track bar and an encrypted-transfer list.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class FtpClientSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;
            SectionCondition condition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);
            ListPropertyEntity prop5073 = new ListPropertyEntity(UIProperty.DEV_NETWORKFTP);
            prop5073.PropertyAccessID = UIProperty.DEV_NETWORKFTP_ACCESS;
            // The port track bar sets no LimitPropertyId, so its limit ID keeps the default of -1
            // and its minimum and maximum keep the full Int32 range.
            TrackBarPropertyEntity prop10171=new TrackBarPropertyEntity(UIProperty.KMWS_FTP_PORT);
            prop10171.PropertyAccessID=UIProperty.KMWS_FTP_PORT_ACCESS;
            ListPropertyEntity prop10172=new ListPropertyEntity(UIProperty.KMWS_FTP_ENCRYPTED_TX);
            prop10172.PropertyAccessID = UIProperty.KMWS_FTP_ENCRYPTED_TX_ACCESS;
            sectionEntity.AddProperties(new PropertyEntity[]{prop5073,prop10171,prop10172});

            return sectionEntity;
        }

        #endregion
    }
}
