using System;

using System.Windows.Forms;
using System.Text;
using System.Globalization;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// <para>All's the differences from StringEditBoxChecker is the way it checks if the text fits in XByte.
    /// It simply checks the validity of multi-byte character not by simply counting the byte length of the text,
    /// so the text like japanese is counted by literal character, not byte.
    /// e.g. it's not O.K. even if the text is three characters long as long as XByte is 3.
    /// e.g. it's O.K. if the text is JP0407123456, JA0407123456 as long as XByte is 12 </para>
    /// </summary>
    public class BeyondXByteStringEditBoxChecker : TextBoxValueChecker
    {
        int byteSize;
        string alternativeMessage;
        int maxAllowedLiteralCharacter;

        CharSets.CharPatterns pattern = CharSets.CharPatterns.U1;

        /// <summary>
        /// constructor with byte size.
        /// </summary>
        /// <param name="byteSize">The maximum byte available. e.g. pass 64 if the LDAP_V30_Log_Save_Interval_..
        ///                        ..can be set to printable ASCII U10(refer to CharSets.cs) up to 64 in byte.</param>
        public BeyondXByteStringEditBoxChecker(int byteSize)
        {
            this.byteSize = byteSize;
        }

        public BeyondXByteStringEditBoxChecker(CharSets.CharPatterns pattern, int byteSize)
        {
            this.pattern = pattern;
            this.byteSize = byteSize;
        }

        /// <summary>
        /// constructor with max character allowed
        /// </summary>
        /// <param name="pattern">Character pattern</param>
        /// <param name="byteSize">the maximum byte available.</param>
        /// <param name="maxAllowedLiteralCharacter">Maximum character length allowed.</param>
        public BeyondXByteStringEditBoxChecker(CharSets.CharPatterns pattern, int byteSize, int maxAllowedLiteralCharacter)
        {
            this.pattern = pattern;
            this.byteSize = byteSize;
            this.maxAllowedLiteralCharacter = maxAllowedLiteralCharacter;
        }

        /// <summary>
        /// constructor with max character allowed and pattern
        /// </summary>
        /// <param name="maxAllowedLiteralCharacter"></param>
        /// <param name="pattern"></param>
        public BeyondXByteStringEditBoxChecker(int maxAllowedLiteralCharacter, CharSets.CharPatterns pattern)
        {
            this.pattern = pattern;
            this.byteSize = 0;
            this.maxAllowedLiteralCharacter = maxAllowedLiteralCharacter;
        }

        public BeyondXByteStringEditBoxChecker(CharSets.CharPatterns pattern, int byteSize, int maxAllowedLiteralCharacter, string alternativeMessage)
        {
            this.pattern = pattern;
            this.byteSize = byteSize;
            this.maxAllowedLiteralCharacter = maxAllowedLiteralCharacter;
            this.alternativeMessage = alternativeMessage;
        }

        public BeyondXByteStringEditBoxChecker(CharSets.CharPatterns pattern, int byteSize, string alternativeMessage)
        {
            this.pattern = pattern;
            this.byteSize = byteSize;
            this.alternativeMessage = alternativeMessage;
        }

        public string AlternativeMessage
        {
            set { alternativeMessage = value; }
            get { return alternativeMessage; }
        }

        public override string ValueDescription
        {
            get
            {
                if (AlternativeMessage != null)
                    return AlternativeMessage;

                return LocalizeManager.GetLocalized("charset_A7");
            }
        }

        /// <summary>
        /// Both limits apply together: a non-zero literal-character limit is checked first, then
        /// the UTF-8 byte limit and the character pattern. A byteSize of 0 turns the byte limit
        /// off.
        /// </summary>
        public override bool CheckValue(string s)
        {
            // maxAllowedLiteralCharacter left at 0 by the constructors that don't take it means no
            // character-count limit.
            if (maxAllowedLiteralCharacter > 0 && isBeyondLiteralCharacterCount(s, maxAllowedLiteralCharacter))
                return false;

            // With no byte limit only the pattern decides; an empty result from IsMatchPattern
            // means every character matched.
            if (byteSize == 0)
            {
                if (CharSets.IsMatchPattern(pattern, s) != String.Empty)
                    return false;
            }
            else
            {
                if (isBeyond_Xbytes_UTF(s, byteSize) || CharSets.IsMatchPattern(pattern, s) != String.Empty)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Every keystroke is accepted; the value is judged only as a whole.
        /// </summary>
        public override bool CheckIntermediateValue(string s)
        {
            return true;
        }

        /// <summary>
        /// Counts UTF-8 bytes, so multi-byte characters use up more of the limit, e.g. three
        /// characters of three bytes each make 9 bytes and fail a limit of 8, while the 12 ASCII
        /// characters of JP0407123456 make 12 bytes and pass a limit of 12.
        /// </summary>
        private bool isBeyond_Xbytes_UTF(string str, int bytesize)
        {
            int byteCount = Encoding.UTF8.GetByteCount(str);

            if (byteCount <= bytesize)
            {
                return false; //You're ok!
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Counts text elements, not chars, so a surrogate pair or a base letter with combining
        /// marks counts as one character.
        /// </summary>
        private bool isBeyondLiteralCharacterCount(string str, int maxAllowedLiteralCharacter)
        {
            StringInfo si = new StringInfo(str);
            int LiteralLength = si.LengthInTextElements;

            if (LiteralLength > maxAllowedLiteralCharacter)
                return true;
            else
                return false;
        }
    }
}
