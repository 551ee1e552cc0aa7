/*
 * Fills MapperBase's Mapping with a fixed lookup from the kit-name strings of
 * OPTION_KIT_TYPE_STRING to OptionKitType values. Several differently spelled names lead to the
 * same kit type, so the map is many-to-one.
 */
using FunctionManagement.Controller.Data;

namespace FunctionManagement.Controller.Soap.Mapper
{
    /// <summary>
    /// Maps the kit names of the device's functionality information (OPTION_KIT_TYPE_STRING, the
    /// misspelt variants too) to the kit types.
    /// </summary>
    internal sealed class OptionKitTypeStringMapper : MapperBase<string, OptionKitType>
    {
        public OptionKitTypeStringMapper()
        {
            // Fills the map once, when the mapper is created.
            InitMapping();
        }

        protected override void InitMapping()
        {
            // Clearing first means a second call rebuilds the map from empty instead of adding the
            // same entries again.
            Mapping.Clear();

            Mapping.Add(OPTION_KIT_TYPE_STRING.SECURITY_KIT, OptionKitType.SecurityKit);
            Mapping.Add(OPTION_KIT_TYPE_STRING.DOCUMENT_GUARD_KIT, OptionKitType.DocumentGuardKit);
            Mapping.Add(OPTION_KIT_TYPE_STRING.IFAX_KIT, OptionKitType.InternetFaxKit);
            Mapping.Add(OPTION_KIT_TYPE_STRING.IC_CARD_AUTHENTICATION_KIT, OptionKitType.IcCardAuthenticationKit);
            // A second spelling of the IC card authentication name, which maps to the same kit
            // type.
            Mapping.Add(OPTION_KIT_TYPE_STRING.IC_CARD_AUTHENTICATOIN_KIT, OptionKitType.IcCardAuthenticationKit);
            Mapping.Add(OPTION_KIT_TYPE_STRING.THINPRINT_KIT, OptionKitType.ThinprintKit);
            // Both thin print spellings map to ThinprintKit.
            Mapping.Add(OPTION_KIT_TYPE_STRING.THIN_PRINT_KIT, OptionKitType.ThinprintKit);
            Mapping.Add(OPTION_KIT_TYPE_STRING.PRINTER_EMULATION_KIT, OptionKitType.PrinterEmulationKit);
            Mapping.Add(OPTION_KIT_TYPE_STRING.SECURITY_KIT_F, OptionKitType.SecurityKitF);
            Mapping.Add(OPTION_KIT_TYPE_STRING.SEARCHABLE_PDF_KIT, OptionKitType.SearchablePdfKit);
            Mapping.Add(OPTION_KIT_TYPE_STRING.FIPS140_2_IPSEC_KIT, OptionKitType.Fips1402IpsecKit);
        }
    }
}
