/*
 * String constants used inside the ViewFilter assembly: format type names, human-readable operator
 * labels, the AND/OR logic keywords, input mask templates and a firmware format pattern. Being
 * internal, they are visible only to code in the same assembly.
 */
namespace ViewFilter
{
    internal static class ViewFilterConstants
    {
		// Formats
		public const string FIRMWARE = "stringfirmware";

        // Operator
        public const string EQUALS = "equals";
        public const string NOTEQUALS = "does not equal";
        public const string STARTS = "starts with";
        public const string NOTSTARTS = "does not start with";
        public const string CONTAINS = "contains";
        public const string NOTCONTAINS = "does not contain";
        public const string LESS = "less than";
        public const string MORE = "more than";
        public const string SINGLE_IP = "single IP";
        public const string INRANGE4 = "in range IPv4";
        public const string INRANGE6 = "in range IPv6";
        public const string IS = "is";
        public const string ANY_ERROR = "any error";

        //Formattypen
        public const string STRING = "string";
        public const string STRINGCOMBO = "stringcombo";
        public const string NUMBER = "number";
        public const string POSITIVE_NUMBER = "positive_number";
        public const string ADDRESSRANGE = "addressrange";
        public const string TIMESPAN = "timespan";
        /// <summary>
        /// The boolean values are held as lowercase strings, not as bool values.
        /// </summary>
        public const string TRUE = "true";
        public const string FALSE = "false";

        //Logic
        public const string AND = "AND";
        public const string OR = "OR";


        // Templates
        public const string MASKNUMBER = "000000000000000000000000000000000";
        public const string MASK4SINGLE = "999.999.999.999";
        /// <summary>
        /// Describes a range as two dotted four-group addresses joined by " - ", the start first
        /// and the end second.
        /// </summary>
        public const string MASK4 = "999.999.999.999 - 999.999.999.999";
        /// <summary>
        /// Each end of the range has eight colon-separated groups of four characters, with the two
        /// ends joined by " - ".
        /// </summary>
        public const string MASK6 = "9999:9999:9999:9999:9999:9999:9999:9999 - 9999:9999:9999:9999:9999:9999:9999:9999";

        // Regex
        public const string FIRMWAREFORMAT = "^([A-Z0-9]{3}[_][A-Z0-9]{4}[.][A-Z0-9]{3}[.][A-Z0-9]{3})$";
    }
}
