using System.Text.RegularExpressions;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.HyPAS.Gui
{
    /// <summary>The form of an activation key: five groups of four letters or digits,
    /// AAAA-BBBB-CCCC-DDDD-EEEE (the form only: whether a key is right only the device knows).</summary>
    public class ActivationKeyChecker : TextBoxValueChecker
    {
        public override bool CheckValue(string s)
        {
            return string.IsNullOrEmpty(s) || CheckValueS(s.Trim()) || CheckValueWhithoutHyphensS(s.Trim());
        }

        public static bool CheckValueS(string key)
        {
            return key != null && Regex.IsMatch(key, "^[0-9A-Za-z]{4}(-[0-9A-Za-z]{4}){4}$");
        }

        public static bool CheckValueWhithoutHyphensS(string key)
        {
            return key != null && Regex.IsMatch(key, "^[0-9A-Za-z]{20}$");
        }
    }
}
