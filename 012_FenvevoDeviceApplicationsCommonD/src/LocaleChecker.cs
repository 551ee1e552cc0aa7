using System.Globalization;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Tells which user-interface language is in use; subnames (readings) are kept in Japanese only.
    /// </summary>
    public static class LocaleChecker
    {
        private static string Language
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName; }
        }

        public static bool IsJapan
        {
            get { return Language == "ja"; }
        }

        public static bool IsJapanChineseKorean
        {
            get { return Language == "ja" || Language == "zh" || Language == "ko"; }
        }

        public static bool IsSubnameAvailable
        {
            get { return IsJapan; }
        }
    }
}
