/*
 * Builds the message board settings section from eight properties covering unsent message
 * handling, retries, alert notices, log level, polling timeout and alert generation. Each property
 * is created with its access property and added in turn. Six are lists with a values property,
 * while the retry count and the alert generation setting are plain entities with no option source.
 */
namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System {
    /// <summary>
    /// Class for constructing the MessageBoardSettingsSection.
    /// </summary>
    public sealed class MessageBoardSettingsSectionEntityBuilder : ISectionEntityBuilder {
        
        /// <summary>
        /// Implements ISectionEntityBuilder.InitSectionEntity
        /// </summary>
        /// <see cref="ISectionEntityBuilder.InitSectionEntity" />
        public SectionEntity InitSectionEntity(bool multiSetStyle) {
            SectionEntity section = new SectionEntity();

            ListPropertyEntity unsentMsgHandling = new ListPropertyEntity(30600);
            unsentMsgHandling.PropertyAccessID = 1079176;
            unsentMsgHandling.ValuesPropertyId = 2127752;
            section.AddProperty(unsentMsgHandling);

            // This is a plain entity, so LoadPropertyExtendedParams matches none of its type
            // branches and only its value and access are loaded.
            PropertyEntity noOfRetry = new PropertyEntity(30601);
            noOfRetry.PropertyAccessID = 1079177;
            section.AddProperty(noOfRetry);

            ListPropertyEntity retryIntervalTime = new ListPropertyEntity(30602);
            retryIntervalTime.PropertyAccessID = 1079178;
            retryIntervalTime.ValuesPropertyId = 2127754;
            section.AddProperty(retryIntervalTime);

            ListPropertyEntity aleartNotice = new ListPropertyEntity(30603);
            aleartNotice.PropertyAccessID = 1079179;
            aleartNotice.ValuesPropertyId = 2127755;
            section.AddProperty(aleartNotice);

            ListPropertyEntity aleartNoticeTime = new ListPropertyEntity(30604);
            aleartNoticeTime.PropertyAccessID = 1079180;
            aleartNoticeTime.ValuesPropertyId = 2127756;
            section.AddProperty(aleartNoticeTime);

            ListPropertyEntity logLevel = new ListPropertyEntity(30605);
            logLevel.PropertyAccessID = 1079181;
            logLevel.ValuesPropertyId = 2127757;
            section.AddProperty(logLevel);

            ListPropertyEntity pollngTimeOut = new ListPropertyEntity(30606);
            pollngTimeOut.PropertyAccessID = 1079182;
            pollngTimeOut.ValuesPropertyId = 2127758;
            section.AddProperty(pollngTimeOut);

            // Like the retry count, this is a plain entity with only an access property, so no
            // option list is read for it.
            PropertyEntity alertGenerationSetting = new PropertyEntity(30607);
            alertGenerationSetting.PropertyAccessID = 1079183;
            section.AddProperty(alertGenerationSetting);

            // No DeviceGeneration or condition is set here, so MultiSetFlowController.CheckSection
            // decides availability from the SectionEntity defaults and the per-property checks.
            return section;
        }
    }
}
