using System.Globalization;

namespace Fenvevo.Core.Common
{
    /// <summary>What the program's language implies for the address books' fields.</summary>
    public static class LocaleChecker
    {
        /// <summary>True when names have a reading (sub-name, e.g. furigana) of their own: a
        /// Japanese user interface. Elsewhere the reading is the name itself.</summary>
        public static bool IsSubnameAvailable
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja"; }
        }
    }
}
