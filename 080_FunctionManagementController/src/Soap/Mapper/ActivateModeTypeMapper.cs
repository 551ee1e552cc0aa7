/*
 * Pairs each known activation mode with its SOAP counterpart so that MapperBase can look them up
 * in either direction.
 */
using FunctionManagement.Controller.Data;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;

namespace FunctionManagement.Controller.Soap.Mapper
{
    internal sealed class ActivateModeTypeMapper : MapperBase<ActivationMode, ACTIVATE_MODE_TYPE>
    {
        #region interface implementations

        /// <summary>
        /// Initializes a new instance of the ActivateModeTypeMapper class
        /// </summary>
        public ActivateModeTypeMapper()
        {
            // The base class never fills Mapping itself, so without this call every lookup would
            // fail.
            InitMapping();
        }

        /// <summary>
        /// Initializes mapping
        /// </summary>
        protected override void InitMapping()
        {
            // Clearing first keeps a repeated InitMapping call from throwing on duplicate keys.
            Mapping.Clear();

            Mapping.Add(ActivationMode.Official, ACTIVATE_MODE_TYPE.TYPE_OFFICIAL_MODE);
            // ActivationMode.Unknown has no entry, so ToSoapData throws for it.
            // OptionKitInformationEntryMapper checks for Unknown before calling.
            Mapping.Add(ActivationMode.Trial, ACTIVATE_MODE_TYPE.TYPE_TRIAL_MODE);
        }

        #endregion
    }
}
