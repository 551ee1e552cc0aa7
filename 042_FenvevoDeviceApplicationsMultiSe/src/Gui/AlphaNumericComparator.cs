/*
 * Sorts UserValue records by one chosen text field, treating digit runs as numbers. Each string is
 * split into alternating runs of digits and non-digits, and the runs are compared pair by pair.
 * Two digit runs that both parse as long compare by value, and all other runs compare as strings.
 * The constructor fixes the field and a sign, +1 for ascending and -1 otherwise, and every result
 * is multiplied by that sign, so one instance serves both directions.
 */
namespace Fenvevo.Device.Applications.MultiSet.Gui
{
    using System.Collections.Generic;
    using Fenvevo.Device.Controllers.UserController.ValueObjects;
    using System.Windows.Forms;

    /// <summary>
    /// Selects which UserValue string Compare reads. Any value outside these three falls back to
    /// UserLogin.
    /// </summary>
    public enum SortFields
    {
        UserLogin = 0,
        UserName = 1,
        UserSubName = 2,
    }

    /// <summary>IComparer for alphanumerical string comparison.</summary>
    public class AlphaNumericComparator : IComparer<UserValue>
    {

        /// <summary>
        /// Holds 1 for SortOrder.Ascending and -1 for any other SortOrder, including None, so None
        /// sorts like Descending.
        /// </summary>
        private readonly int sortOrderModifier;
        private readonly SortFields sortField;

        public AlphaNumericComparator(SortOrder sortOrder, SortFields sortField)
        {
            this.sortOrderModifier = sortOrder == SortOrder.Ascending ? 1 : -1;
            this.sortField = sortField;
        }

        #region IComparer<UserValue> Members

        public int Compare(UserValue x, UserValue y)
        {
            string strX, strY;

            switch(this.sortField)
            {
                case SortFields.UserLogin:
                    strX = x.UserLogin;
                    strY = y.UserLogin;
                    break;
                case SortFields.UserName:
                    strX = x.UserName;
                    strY = y.UserName;
                    break;
                case SortFields.UserSubName:
                    strX = x.UserNameKana;
                    strY = y.UserNameKana;
                    break;
                default:
                    strX = x.UserLogin;
                    strY = y.UserLogin;
                    break;
            }
            // starts from 
            // http://www.codeproject.com/Tips/57906/Alphanumeric-Sorting-with-IComparer-and-Generic-Li.aspx
            // with some modifications 
            if (strX == null) { return strY == null ? 0 : -this.sortOrderModifier; }
            // With the check above, a null counts as lower than any non-null string in ascending
            // order and higher in descending order, and two nulls are equal. This runs before any
            // Length access.
            if (strY == null) { return this.sortOrderModifier; }

            int lenX = strX.Length, lenY = strY.Length;
            int indexX = 0, indexY = 0;

            while (indexX < lenX && indexY < lenY)
            {
                // A run's kind is set by its first character: each do-while copies characters
                // until one differs from it in char.IsDigit. For example, "ab12c" yields "ab",
                // then "12", then "c" on later passes.
                char charX = strX[indexX], charY = strY[indexY];
                // Each buffer is sized to the whole string so that any run fits, and a fresh pair
                // is allocated for every run.
                char[] bufferX = new char[lenX];  // Buffer to hold char sequences
                int posX = 0;
                char[] bufferY = new char[lenY];
                int posY = 0;

                // Mode 0: letters, Mode 1: digits
                do
                {
                    bufferX[posX++] = charX;                // Put the char into Buffer
                    indexX++;                              // Increase index for next char
                    if (indexX >= lenX) break;              // Stop if the end of x reached
                    charX = strX[indexX];                  // Prepare the next char
                } while (char.IsDigit(charX) == char.IsDigit(bufferX[0]));

                do
                {
                    bufferY[posY++] = charY;
                    indexY++;
                    if (indexY >= lenY) break;
                    charY = strY[indexY];
                } while (char.IsDigit(charY) == char.IsDigit(bufferY[0]));

                // Compare 
                string tmpX = new string(bufferX);
                string tmpY = new string(bufferY);
                int result;
                // Numeric comparison applies only when both runs begin with a digit, so a run 9
                // ranks below 10 by value. If either run fails to parse as long, the strings are
                // compared instead.
                if (char.IsDigit(bufferX[0]) && char.IsDigit(bufferY[0]))
                {   // Both numeric
                    long longX;
                    if (long.TryParse(tmpX, out longX) && long.TryParse(tmpY, out longX))
                    {
                        // is number, compare numerical
                        long tmpLongX = long.Parse(tmpX);
                        long tmpLongY = long.Parse(tmpY);
                        result = tmpLongX.CompareTo(tmpLongY);
                    }
                    else
                    {
                        // is string, compare alphabetical
                        result = tmpX.CompareTo(tmpY);
                    }
                }
                else
                {   // At least one is string (Alphabetic)
                    result = tmpX.CompareTo(tmpY);  
                }

                // The first pair of runs that differs decides the order, and equal runs move on to
                // the next pair.
                if (result != 0)
                    return result * this.sortOrderModifier;
            }
            // This is reached when all compared runs were equal and one string ran out. The
            // shorter string ranks first in ascending order; for example, lengths 2 and 3 give (2
            // - 3) * 1 = -1.
            return (lenX - lenY) * this.sortOrderModifier;
        }

        #endregion
    }
}
