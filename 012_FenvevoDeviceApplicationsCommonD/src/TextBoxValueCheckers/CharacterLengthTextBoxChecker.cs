/*
 * Checks text box input by character count against decimal bounds and supplies a message
 * describing the accepted range. The message is either a caller-supplied alternative text or a
 * localized template filled with the two format strings. Those strings are stored apart from the
 * numeric bounds, so changing a bound through its property does not update the displayed text.
 * CheckValue reads the current fields on each call.
 */
using System;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
    public class CharacterLengthTextBoxChecker: TextBoxValueChecker
    {
        /// <summary>
        /// Passes a null alternative message, so ValueDescription falls back to the localized
        /// template.
        /// </summary>
        public CharacterLengthTextBoxChecker(decimal pminLength,decimal pmaxLength,string minFormat,string maxFormat)
            :this(pminLength,pmaxLength,minFormat,maxFormat,null)
        {
            
        }

        private decimal minLengthValue=decimal.One;
        private decimal maxLengthValue = new decimal(ushort.MaxValue);
        private string minLengthStringValue=String.Empty;
        private string maxLengthStringValue=String.Empty;
        private string alternativeMessage = null;
        public CharacterLengthTextBoxChecker(decimal pminLength,decimal pmaxLength, string minFormat, string maxFormat,string palternativeMessage)
        {
            minLengthValue=pminLength;
            maxLengthValue=pmaxLength;
            minLengthStringValue=minFormat;
            maxLengthStringValue=maxFormat;
            alternativeMessage = palternativeMessage;
        }

        public decimal MinLengthValue
        {
            get { return minLengthValue; }
            set { minLengthValue = value; }
        }

        public decimal MaxLengthValue
        {
            get { return maxLengthValue; }
            set { maxLengthValue = value; }
        }

        public string MinLengthStringFormat
        {
            get { return minLengthStringValue; }
            set { minLengthStringValue = value; }
        }

        public string MaxLengthStringFormat
        {
            get { return maxLengthStringValue; }
            set { maxLengthStringValue = value; }
        }

        public string AlternativeMessage
        {
            get { return alternativeMessage; }
            set { alternativeMessage = value; }
        }

        public override string ValueDescription
        {
            get
            {
                // Any non-null alternative message wins, including an empty one. Only null selects
                // the formatted template.
                if (alternativeMessage != null)
                    return alternativeMessage;
                else
                    return String.Format(LocalizeManager.GetLocalized("enterANumberBetweenMinAndMaxValues"), MinLengthStringFormat, MaxLengthStringFormat);
            }
        }


        /// <summary>
        /// Accepts exactly when the text length lies between MinLengthValue and
        /// MaxLengthValue, both inclusive.
        /// A null string throws here rather than returning false.
        /// </summary>
        public override bool CheckValue(string s)
        {
            // The int length is widened to decimal for the comparison, so fractional bounds work.
            // For example, with min 2.5 and max 4, lengths 3 and 4 pass, while 2 and 5 fail.
            if (s.Length < minLengthValue || s.Length > maxLengthValue)
            {
                return false;
            }
            else
                return true;
        }
    }
}
