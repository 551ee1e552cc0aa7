/*
 * Accepts a text-box string only when its count of user-perceived characters stays within a limit
 * fixed at construction.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	using System.Globalization;
	
	
    public class LiteralCharacterChecker :TextBoxValueChecker
    {
        CharSets.CharPatterns charPattern;
        int maxLiteralChar;

        public LiteralCharacterChecker(CharSets.CharPatterns charPattern,int maxLiteralChar)
        {
            this.charPattern = charPattern;
            this.maxLiteralChar = maxLiteralChar;
        }

        /// <summary>
        /// A string exactly at the limit passes; only a larger count fails.
        /// </summary>
        public override bool CheckValue(string s)
        {
        	if (isBeyondLiteralCharacterCount(s,maxLiteralChar)){
        		return false;
        	}
        	
        	return true;
        }
        
        bool isBeyondLiteralCharacterCount(string s, int maxAllowedLiteralCharacter)
        {
			StringInfo StringInfo = new StringInfo(s);
			// Counts text elements, not chars: "e" plus a combining accent counts as 1, though
			// Length is 2.
			int LiteralCharCounter = StringInfo.LengthInTextElements;
			if (LiteralCharCounter > maxAllowedLiteralCharacter){
				return true;
			}
			return false;
        }

        public override string ValueDescription
        {
            get
            {
                // Localized text describing why a value was rejected.
                return LocalizeManager.GetLocalized("messageStringIsTooLong");
            }


        }
    }
}
