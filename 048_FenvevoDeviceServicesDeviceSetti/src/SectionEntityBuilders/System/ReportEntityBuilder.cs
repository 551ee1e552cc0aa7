/*
 * Builds the audit log report section for WC3 devices, shown only when the KMWS mode flag is "On".
 * Four log groups follow one another: job log history, access log, device operation log and
 * security communication log. Each group has five properties: a recipient e-mail address, a
 * subject, an auto-sending list and a count track bar, plus one more list. The job log group ends
 * with a contents list, while the other three groups open with a list for the log itself. Access
 * comes from the XML _ATTRIB IDs, list choices from the _PARAM IDs and track bar limits from the
 * _RANGE IDs.
 */
using Fenvevo.Device.Services.DeviceSettings.Resources;
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
    public sealed class ReportEntityBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        /// <summary>
        /// multiSetStyle is not read, so both styles get the same twenty properties, 30500 to
        /// 30519.
        /// </summary>
        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;

            // The section's one condition needs the KMWS mode setting to equal "On".
            SectionCondition condition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);

            // This starts the job log history group, 30500 to 30504. Address and subject are plain
            // properties that carry only an access ID.
            PropertyEntity prop30500 = new PropertyEntity(UIProperty.KMWS_AUDIT_LOG_JOB_LOG_HISTORY_RECIPIENT_E_MAIL_ADDRESS);
            prop30500.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_RECIPIENT_E_MAIL_ADDRESS_ATTRIB;
            sectionEntity.AddProperty(prop30500);

            PropertyEntity prop30501 = new PropertyEntity(UIProperty.KMWS_AUDIT_LOG_JOB_LOG_HISTORY_SUBJECT);
            prop30501.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_SUBJECT_ATTRIB;
            sectionEntity.AddProperty(prop30501);

            // Auto sending is a list whose choices come from its _PARAM ID and whose access comes
            // from its _ATTRIB ID.
            ListPropertyEntity prop30502 = new ListPropertyEntity(UIProperty.KMWS_AUDIT_LOG_JOB_LOG_HISTORY_AUTO_SENDING);
            prop30502.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_AUTO_SENDING_ATTRIB;
            prop30502.ValuesPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_AUTO_SENDING_PARAM;
            sectionEntity.AddProperty(prop30502);

            // The job count track bar takes its limits from the _RANGE ID and sets no step, so
            // Step and DecimalStep both stay 0.
            TrackBarPropertyEntity prop30503 = new TrackBarPropertyEntity(UIProperty.KMWS_AUDIT_LOG_JOB_LOG_HISTORY_JOBS);
            prop30503.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_JOBS_ATTRIB;
            prop30503.LimitPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_JOBS_RANGE;
            sectionEntity.AddProperty(prop30503);

            // Contents closes the job log group. The next three groups have no contents entry and
            // open with their log switch instead.
            ListPropertyEntity prop30504 = new ListPropertyEntity(UIProperty.KMWS_AUDIT_LOG_JOB_LOG_HISTORY_CONTENTS);
            prop30504.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_CONTENTS_ATTRIB;
            prop30504.ValuesPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_JOB_LOG_HISTORY_CONTENTS_PARAM;
            sectionEntity.AddProperty(prop30504);

            // This starts the access log group, 30505 to 30509, in this order: switch list,
            // recipient, subject, auto sending, log count track bar.
            ListPropertyEntity prop30505 = new ListPropertyEntity(UIProperty.KMWS_AUDIT_LOG_ACCESS_LOG);
            prop30505.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_ACCESS_LOG_ATTRIB;
            prop30505.ValuesPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_ACCESS_LOG_PARAM;
            sectionEntity.AddProperty(prop30505);

            // Recipient and subject in every group are plain PropertyEntity objects with an
            // _ATTRIB access ID and no value set.
            PropertyEntity prop30506 = new PropertyEntity(UIProperty.KMWS_AUDIT_LOG_ACCESS_LOG_RECIPIENT_E_MAIL_ADDRESS);
            prop30506.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_ACCESS_LOG_RECIPIENT_E_MAIL_ADDRESS_ATTRIB;
            sectionEntity.AddProperty(prop30506);

            PropertyEntity prop30507 = new PropertyEntity(UIProperty.KMWS_AUDIT_LOG_ACCESS_LOG_SUBJECT);
            prop30507.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_ACCESS_LOG_SUBJECT_ATTRIB;
            sectionEntity.AddProperty(prop30507);

            ListPropertyEntity prop30508 = new ListPropertyEntity(UIProperty.KMWS_AUDIT_LOG_ACCESS_LOG_AUTO_SENDING);
            prop30508.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_ACCESS_LOG_AUTO_SENDING_ATTRIB;
            prop30508.ValuesPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_ACCESS_LOG_AUTO_SENDING_PARAM;
            sectionEntity.AddProperty(prop30508);

            // The access log count takes its bounds from its own _RANGE ID, like the count track
            // bars of the other groups.
            TrackBarPropertyEntity prop30509 = new TrackBarPropertyEntity(UIProperty.KMWS_AUDIT_LOG_ACCESS_LOG_LOGS);
            prop30509.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_ACCESS_LOG_LOGS_ATTRIB;
            prop30509.LimitPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_ACCESS_LOG_LOGS_RANGE;
            sectionEntity.AddProperty(prop30509);

            // This starts the device operation log group, 30510 to 30514, in the same
            // five-property order as the access log group.
            ListPropertyEntity prop30510 = new ListPropertyEntity(UIProperty.KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG);
            prop30510.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_ATTRIB;
            prop30510.ValuesPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_PARAM;
            sectionEntity.AddProperty(prop30510);

            PropertyEntity prop30511 = new PropertyEntity(UIProperty.KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_RECIPIENT_E_MAIL_ADDRESS);
            prop30511.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_RECIPIENT_E_MAIL_ADDRESS_ATTRIB;
            sectionEntity.AddProperty(prop30511);

            PropertyEntity prop30512 = new PropertyEntity(UIProperty.KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_SUBJECT);
            prop30512.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_SUBJECT_ATTRIB;
            sectionEntity.AddProperty(prop30512);

            ListPropertyEntity prop30513 = new ListPropertyEntity(UIProperty.KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_AUTO_SENDING);
            prop30513.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_AUTO_SENDING_ATTRIB;
            prop30513.ValuesPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_AUTO_SENDING_PARAM;
            sectionEntity.AddProperty(prop30513);

            // The device operation log count is a track bar bounded by its own _RANGE ID.
            TrackBarPropertyEntity prop30514 = new TrackBarPropertyEntity(UIProperty.KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_LOGS);
            prop30514.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_LOGS_ATTRIB;
            prop30514.LimitPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_LOGS_RANGE;
            sectionEntity.AddProperty(prop30514);

            // This starts the security communication log group, 30515 to 30519, again in the same
            // order. Because each property is added with its own AddProperty call, the section
            // order follows these statements.
            ListPropertyEntity prop30515 = new ListPropertyEntity(UIProperty.KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG);
            prop30515.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_ATTRIB;
            prop30515.ValuesPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_PARAM;
            sectionEntity.AddProperty(prop30515);

            PropertyEntity prop30516 = new PropertyEntity(UIProperty.KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_RECIPIENT_E_MAIL_ADDRESS);
            prop30516.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_RECIPIENT_E_MAIL_ADDRESS_ATTRIB;
            sectionEntity.AddProperty(prop30516);

            PropertyEntity prop30517 = new PropertyEntity(UIProperty.KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_SUBJECT);
            prop30517.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_SUBJECT_ATTRIB;
            sectionEntity.AddProperty(prop30517);

            ListPropertyEntity prop30518 = new ListPropertyEntity(UIProperty.KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_AUTO_SENDING);
            prop30518.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_AUTO_SENDING_ATTRIB;
            prop30518.ValuesPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_AUTO_SENDING_PARAM;
            sectionEntity.AddProperty(prop30518);

            // The last of the four count track bars, which brings the total to twenty properties.
            TrackBarPropertyEntity prop30519 = new TrackBarPropertyEntity(UIProperty.KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_LOGS);
            prop30519.PropertyAccessID = UIProperty.XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_LOGS_ATTRIB;
            prop30519.LimitPropertyId = UIProperty.XML_KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_LOGS_RANGE;
            sectionEntity.AddProperty(prop30519);

            // The section is returned with one condition and twenty properties.
            return sectionEntity;
        }

        #endregion
    }
}
