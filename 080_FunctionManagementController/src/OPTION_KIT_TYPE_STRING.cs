/*
 * Holds option-kit type names as string constants, each value identical to its own name, so kit
 * identifiers can be compared without repeating literals.
 */
namespace FunctionManagement.Controller
{
    /// <summary>
    /// OPTION_KIT_TYPE_STRING.
    /// </summary>
    public sealed class OPTION_KIT_TYPE_STRING
    {
        public const string SECURITY_KIT = "SECURITY_KIT";
        public const string DOCUMENT_GUARD_KIT = "DOCUMENT_GUARD_KIT";
        public const string IFAX_KIT = "IFAX_KIT";
        public const string IC_CARD_AUTHENTICATION_KIT = "IC_CARD_AUTHENTICATION_KIT";
        public const string THINPRINT_KIT = "THINPRINT_KIT";
        public const string PRINTER_EMULATION_KIT = "PRINTER_EMULATION_KIT";
        /// <summary>
        /// A distinct value from SECURITY_KIT; an exact string comparison against one never matches
        /// the other.
        /// </summary>
        public const string SECURITY_KIT_F = "SECURITY_KIT_F";
        public const string SEARCHABLE_PDF_KIT = "SEARCHABLE_PDF_KIT";
        public const string FIPS140_2_IPSEC_KIT = "FIPS140_2_IPSEC_KIT";
        /// <summary>
        /// Both spellings exist as separate constants, so a match has to check each form.
        /// </summary>
        public const string IC_CARD_AUTHENTICATOIN_KIT = "IC_CARD_AUTHENTICATOIN_KIT"; //typo
        public const string THIN_PRINT_KIT = "THIN_PRINT_KIT"; //typo
    }
}
