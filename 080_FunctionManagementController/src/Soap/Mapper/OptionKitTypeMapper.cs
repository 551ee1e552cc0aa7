/*
 * Pairs each of the nine supported option kit types with its SOAP kit type for two-way lookup
 * through MapperBase.
 */
using FunctionManagement.Controller.Data;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;

namespace FunctionManagement.Controller.Soap.Mapper
{
    internal sealed class OptionKitTypeMapper : MapperBase<OptionKitType, OPTION_KIT_TYPE>
    {
        #region interface implementations

        /// <summary>
        /// Initializes a new instance of the OptionKitTypeMapper class
        /// </summary>
        public OptionKitTypeMapper()
        {
            // Mapping must be filled here because the base class leaves it empty.
            InitMapping();
        }

        /// <summary>
        /// Initializes mapping
        /// </summary>
        protected override void InitMapping()
        {
            // Clearing before the adds keeps a second InitMapping call from failing on duplicate
            // keys.
            Mapping.Clear();

            // Each SOAP value must appear only once. ToDataObject scans the keys and returns the
            // first one whose value matches, so a repeated value would hide the later kit type.
            Mapping.Add(OptionKitType.SecurityKit, OPTION_KIT_TYPE.TYPE_SECURITY_KIT);
            Mapping.Add(OptionKitType.DocumentGuardKit, OPTION_KIT_TYPE.TYPE_DOCUMENT_GUARD_KIT);
            Mapping.Add(OptionKitType.InternetFaxKit, OPTION_KIT_TYPE.TYPE_INTERNET_FAX_KIT);

            Mapping.Add(OptionKitType.IcCardAuthenticationKit, OPTION_KIT_TYPE.TYPE_IC_CARD_AUTHENTICATION_KIT);
            Mapping.Add(OptionKitType.ThinprintKit, OPTION_KIT_TYPE.TYPE_THINPRINT_KIT);
            Mapping.Add(OptionKitType.PrinterEmulationKit, OPTION_KIT_TYPE.TYPE_PRINTER_EMULATION_KIT);

            Mapping.Add(OptionKitType.SecurityKitF, OPTION_KIT_TYPE.TYPE_SECURITY_KIT_F);
            Mapping.Add(OptionKitType.SearchablePdfKit, OPTION_KIT_TYPE.TYPE_SERCHABLEPDF_EXTENSION_KIT);
            // Any OptionKitType without a line here makes ToSoapData throw KeyNotFoundException.
            Mapping.Add(OptionKitType.Fips1402IpsecKit, OPTION_KIT_TYPE.TYPE_FIPS_140_2_IPSEC_KIT);
        }

        #endregion
    }
}
