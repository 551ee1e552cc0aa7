using System.Text.RegularExpressions;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace FunctionManagement.Presentation
{
    /// <summary>
    /// валидатор ключа активации
    /// </summary>
    public sealed class LicenseKeyChecker : TextBoxValueChecker
    {
        /// <summary>
        /// пояснение к шаблону
        /// </summary>
        public override string ValueDescription => LocalizeManager.GetLocalized("ACTIVATION_KEY_CHECKER_FORMAT_MESSAGE");

        /// <summary>
        /// выполняется проверка синтаксиса введённого значения
        /// </summary>
        /// <param name="licenseKey">ключ активации 
        /// в формате XXXX-XXXX-XXXX-XXXX-XXXX</param>
        public override bool CheckValue(string licenseKey)
        {
            // Trimming first means a key padded with spaces is judged by its digits alone; a null
            // key throws here, unlike the static checks below.
            licenseKey = licenseKey.Trim();
            if (string.IsNullOrEmpty(licenseKey))
            {
                // An empty or blank field is accepted, so an unfilled key is not reported as
                // wrong.
                return true;
            }

            // Exactly five groups of four digits, e.g. 1234-5678-9012-3456-7890, 24 characters;
            // anchors reject any extra text.
            return Pattern.Match(licenseKey).Success;
        }

        /// <summary>
        /// проверка ввода цифр и тире для включения валидатора
        /// </summary>
        public override bool CheckIntermediateValue(string licenseKey)
        {
            licenseKey = licenseKey.Trim();
            if (string.IsNullOrEmpty(licenseKey)) return true;
            // Any run of digits, dashes or commas passes while typing, including "12-" or "--", so
            // partial keys are not flagged before they are complete.
            return PatternIntermediate.Match(licenseKey).Success;
        }

        /// <summary>
        /// шаблон <see cref="Regex"/> для ключа активации
        /// </summary>
        private static readonly Regex Pattern = new Regex("^[0-9]{4,4}(-[0-9]{4,4}){4,4}$");

        /// <summary>
        /// шаблон <see cref="Regex"/> для цифр и тире
        /// </summary>
        private static readonly Regex PatternIntermediate = new Regex("^[0-9,-]*$");

        /// <summary>
        /// Статический метод для проверки ключа активации, для тех случаев кода, когда используется не через создание экземпляра, а через типажись
        /// </summary>
        /// <param name="licenseKey">ключ активации 
        /// в формате XXXX-XXXX-XXXX-XXXX-XXXX</param>
        public static bool CheckValueS(string licenseKey)
        {
            // Unlike the instance method, null is treated like an empty key and accepted.
            if (licenseKey == null) return true;

            licenseKey = licenseKey.Trim();
            if (string.IsNullOrEmpty(licenseKey))
            {
                return true;
            }

            return Pattern.Match(licenseKey).Success;
        }

        private static readonly Regex PatternWithoutHyphens = new Regex("^[0-9]{20,20}$");

        /// <summary>
        /// Статический метод для проверки ключа активации без разделителей (дефисов)
        /// </summary>
        /// <param name="licenseKey">ключ активации 
        /// в формате XXXXXXXXXXXXXXXXXXXX</param>
        public static bool CheckValueWhithoutHyphens(string licenseKey)
        {
            if (licenseKey == null) return true;

            // Surrounding double quotes are stripped after spaces, so "12345678901234567890" in
            // quotes still matches.
            licenseKey = licenseKey.Trim().Trim('"');

            if (string.IsNullOrEmpty(licenseKey))
            {
                return true;
            }

            // Exactly twenty digits with no separators; a dashed key fails here.
            return PatternWithoutHyphens.Match(licenseKey).Success;
        }
    }
}
