using System;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// This class defines how the type-in value should be validated in a text box, according
    /// to the given regular expression.
    /// </summary>
    public class TextBoxValueCharSetChecker : TextBoxValueChecker
    {
        private CharSets.CharPatterns pattern;
        private string alternativeMessage = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pattern">Char pattern</param>
        public TextBoxValueCharSetChecker(CharSets.CharPatterns pattern)
        {
            this.pattern = pattern;
        }

        /// <summary>
        /// Constructor with the default set, printable ASCII (044's syslog server name).
        /// </summary>
        public TextBoxValueCharSetChecker() : this(CharSets.CharPatterns.A1)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pattern">Char pattern</param>
        /// <param name="alternativeMessage">Alternative error message</param>
        public TextBoxValueCharSetChecker(CharSets.CharPatterns pattern, string alternativeMessage)
        {
            this.pattern = pattern;
            this.alternativeMessage = alternativeMessage;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pattern">Char pattern</param>
        public TextBoxValueCharSetChecker(string pattern) :
            this((CharSets.CharPatterns)Enum.Parse(typeof(CharSets.CharPatterns), pattern))
        { }


        /// <summary>
        /// Alternative error message
        /// </summary>
        public string AlternativeMessage
        {
            get { return alternativeMessage; }
            set { alternativeMessage = value; }
        }


        public override string ValueDescription
        {
            get
            {
                // A non-null alternative message, even an empty one, replaces the pattern's own
                // description.
                if (alternativeMessage != null)
                    return alternativeMessage;
                else
                    return CharSets.GetDescription(pattern);
            }
        }
     
        /// <summary>
        /// Method to check if the intermediate value is valid or not
        /// </summary>
        /// <param name="s">String value which should be checked</param>
        public override bool CheckIntermediateValue(string s)
        {
            // IsMatchPattern returns an empty string on success; any other string means the value
            // is rejected.
            return string.Empty.Equals(CharSets.IsMatchPattern(pattern, s));
            
        }

    }
}
