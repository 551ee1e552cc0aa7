/*
 * Pairs the two installation states with their SOAP values for two-way lookup through MapperBase.
 */
using FunctionManagement.Controller.Data;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;

namespace FunctionManagement.Controller.Soap.Mapper
{
    internal sealed class OptionKitStatusTypeMapper : MapperBase<OptionKitStatusType, OPTION_KIT_STATUS_TYPE>
    {
        #region interface implementations

        /// <summary>
        /// Initializes a new instance of the OptionKitStatusTypeMapper class
        /// </summary>
        public OptionKitStatusTypeMapper()
        {
            // Fills Mapping at construction, since the base class leaves it empty.
            InitMapping();
        }

        /// <summary>
        /// Initializes mapping
        /// </summary>
        protected override void InitMapping()
        {
            Mapping.Clear();

            Mapping.Add(OptionKitStatusType.Installed, OPTION_KIT_STATUS_TYPE.TYPE_INSTALLED);
            // Any status beyond these two throws in ToSoapData and in ToDataObject, and
            // OptionKitInformationEntryMapper calls them for every kit.
            Mapping.Add(OptionKitStatusType.NotInstalled, OPTION_KIT_STATUS_TYPE.TYPE_NOT_INSTALLED);
        }

        #endregion
    }
}
