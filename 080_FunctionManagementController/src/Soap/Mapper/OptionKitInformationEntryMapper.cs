/*
 * Converts a whole option kit record to and from its SOAP entry. It hands status, activation mode
 * and trial date to the shared mappers in MapperHelper. Both directions are overridden, so the
 * base Mapping table stays empty and InitMapping has nothing to add.
 */
using FunctionManagement.Controller.Data;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;

namespace FunctionManagement.Controller.Soap.Mapper
{
    internal sealed class OptionKitInformationEntryMapper : MapperBase<OptionalKit, OPTION_KIT_INFORMATION_ENTRY>
    {
        #region interface implementations

        /// <summary>
        /// Initializes mapping
        /// </summary>
        protected override void InitMapping()
        {
            // Do nothing
        }

        /// <summary>
        /// Maps data object to soap object
        /// </summary>
        /// <param name="data">Data object to map</param>
        /// <returns>Mapped data</returns>
        public override OPTION_KIT_INFORMATION_ENTRY ToSoapData(OptionalKit data)
        {
            var optionKitInformationEntryMapper = new OPTION_KIT_INFORMATION_ENTRY();

            // This throws if the status has no entry in OptionKitStatusTypeMapper, which knows
            // only Installed and NotInstalled.
            optionKitInformationEntryMapper.status = MapperHelper.OptionKitStatusTypeMapper.ToSoapData(data.Status);

            // Unknown has no SOAP equivalent, so it is sent as an absent mode by clearing the
            // Specified flag instead of being mapped.
            if (data.License != ActivationMode.Unknown)
            {
                optionKitInformationEntryMapper.activate_mode = MapperHelper.ActivateModeTypeMapper.ToSoapData(data.License);
                optionKitInformationEntryMapper.activate_modeSpecified = true;
            }
            else
            {
                optionKitInformationEntryMapper.activate_modeSpecified = false;
            }

            optionKitInformationEntryMapper.expiration_date_of_trial = data.ExpirationDateOfTrial != null
                ? MapperHelper.DateTimeEntryMapper.ToSoapData(data.ExpirationDateOfTrial)
                : null;

            // The unsigned count is cast to int; values up to int.MaxValue pass unchanged, so 5
            // stays 5.
            optionKitInformationEntryMapper.remaining_trial_counters = (int)data.RemainingNumberOfTrial;
            optionKitInformationEntryMapper.remaining_trial_countersSpecified = true;

            return optionKitInformationEntryMapper;
        }

        /// <summary>
        /// Maps soap object to data object
        /// </summary>
        /// <param name="soap">Soap object to map</param>
        /// <returns>Mapped data</returns>
        public override OptionalKit ToDataObject(OPTION_KIT_INFORMATION_ENTRY soap)
        {
            // The kit type is fixed to SecurityKit for every entry read. A mode is read only when
            // activate_modeSpecified is set, and is Unknown otherwise. A negative counter such as
            // -1 becomes 4294967295 after the uint cast.
            var optionKitInformationEntryMapper = new OptionalKit(OptionKitType.SecurityKit)
            {
                Status = MapperHelper.OptionKitStatusTypeMapper.ToDataObject(soap.status),
                License = soap.activate_modeSpecified ? MapperHelper.ActivateModeTypeMapper.ToDataObject(soap.activate_mode) : ActivationMode.Unknown,
                ExpirationDateOfTrial = soap.expiration_date_of_trial == null ? null : MapperHelper.DateTimeEntryMapper.ToDataObject(soap.expiration_date_of_trial),
                RemainingNumberOfTrial = (uint)soap.remaining_trial_counters
            };
            return optionKitInformationEntryMapper;
        }

        #endregion
    }
}
