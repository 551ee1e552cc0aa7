using System;
using System.Text;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController
{
    using Device.Settings.Aspects;

    /// <summary>
    /// OperatorUtils
    /// </summary>
    /// <remarks>
    /// Class for Operator's common function.
    /// </remarks>
    internal class OperatorUtils
    {
        /// <summary>
        /// MakeFirstUpperNextLower
        /// </summary>
        /// <param name="source">string</param>
        /// <returns>string</returns>
        public static string MakeFirsUpperNexLower(string source)
        {
            // Lower-cases the whole string, then upper-cases the first character; "hELLO" becomes
            // "Hello" and an empty string stays empty.
            StringBuilder sb = new StringBuilder(source.ToLower());
            if (sb.Length > 0) sb[0] = Char.ToUpper(sb[0]);
            return sb.ToString();
        }
    }
}
