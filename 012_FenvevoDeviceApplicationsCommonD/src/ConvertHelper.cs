using System.Text;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Helpers for DataView filters.
    /// </summary>
    public static class ConvertHelper
    {
        /// <summary>
        /// Escapes a value for a LIKE clause of a RowFilter: *, %, [ and ] are put in brackets
        /// and a quote is doubled.
        /// </summary>
        public static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case ']':
                    case '[':
                    case '%':
                    case '*':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
