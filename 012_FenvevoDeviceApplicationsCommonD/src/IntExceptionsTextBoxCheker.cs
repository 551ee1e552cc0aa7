/*
 * Rejects a value only when it parses as a decimal equal to an entry in the exceptions list. Blank
 * text, text that does not parse, a null list, or an exception during the check all count as
 * valid. ValueDescription returns the alternative message when one is set, and a localized text
 * otherwise.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{ 
    public class IntExceptionsTextBoxCheker : TextBoxValueChecker
    {
        private List<decimal> exceptions=null;

        public IntExceptionsTextBoxCheker(List<decimal> pexceptions)
            : this(pexceptions, null)
        { }

        private string alternativeMessage = null;

        public IntExceptionsTextBoxCheker(List<decimal> pexceptions, string palternativeMessage)
        {
            exceptions = pexceptions;
            alternativeMessage = palternativeMessage;
        }

        public List<decimal> Exceptions { get { return exceptions; } set { exceptions = value; } }

        public string AlternativeMessage { get { return alternativeMessage; } set { alternativeMessage = value; } }

        public override string ValueDescription
        {
            get
            {
                if (AlternativeMessage != null)
                    return AlternativeMessage;

                else
                    return LocalizeManager.GetLocalized("enterNonexistentValue");
            }
        }

        public override bool CheckValue(string s)
        {
            s = s.Trim();
            if (s.Length > 0 && Exceptions != null)
            {
                try
                {
                    decimal value = 0;
                    // Decimal equality ignores trailing zeros. With exceptions {0, 255}, " 255.0 "
                    // is trimmed, parses as 255.0, matches 255 and fails. "abc" does not parse, so
                    // it passes.
                    if (!decimal.TryParse(s, out value))
                        return true;
                    return !Exceptions.Contains(value);
                }
                catch (Exception)
                {
                    return true;
                }
            }

            return true;
        }
    }
}
