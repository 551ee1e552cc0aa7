using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Checks the honorific (keisyou) of an imported user: empty, its number 0 to 3, or the text
    /// shown for it.
    /// </summary>
    public class KeisyouChecker : TextBoxValueChecker
    {
        private const int KeisyouCount = 4;

        public override string ValueDescription
        {
            get { return LocalizeManager.GetLocalized("incorrectValue"); }
        }

        public override bool CheckValue(string s)
        {
            if (String.IsNullOrEmpty(s))
                return true;
            for (int i = 0; i < KeisyouCount; i++)
            {
                if (s == i.ToString() || s == LocalizeManager.GetLocalized("keisyou_" + i))
                    return true;
            }
            return false;
        }
    }
}
