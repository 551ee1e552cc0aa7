/*
 * Orders user entries by login or name for a Windows Forms list sort. It compares the two strings
 * run by run, so runs of digits compare by numeric value and other runs compare as text. The
 * constructor fixes the field and the direction, and Compare returns at the first run that
 * differs.
 */
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using System.Collections.Generic;
using System.Windows.Forms;
using UsersValue = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects.UsersValue;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs
{
    public class AlphaNumericComparator : IComparer<UsersValue>
    {
        /// <summary>
        /// Either 1 or -1. Every result, including the null ordering, is multiplied by it, so a
        /// descending sort reverses the whole order.
        /// </summary>
        private readonly int sortOrderModifier;
        private readonly SortFields sortField;
        public AlphaNumericComparator(SortOrder sortOrder, SortFields sortField)
        {

            sortOrderModifier = sortOrder == SortOrder.Ascending ? 1 : -1;
            this.sortField = sortField;
        }
        public int Compare(UsersValue x, UsersValue y)
        {
            string userA;
            string userB;

            // Any field other than UserName falls back to UserLogin.
            switch (sortField)
            {
                case SortFields.UserName:
                    userA = x.UserName;
                    userB = y.UserName;
                    break;
                case SortFields.UserLogin:
                    userA = x.UserLogin;
                    userB = y.UserLogin;
                    break;
                default:
                    userA = x.UserLogin;
                    userB = y.UserLogin;
                    break;
            }

            // A null value sorts before any non-null value; two nulls compare as equal.
            if (userA == null) return userB == null ? 0 : -1 * sortOrderModifier;
            if (userB == null) return 1 * sortOrderModifier;

            int lenA = userA.Length;
            int lenB = userB.Length;
            int charA = 0;
            int charB = 0;

            // Stops as soon as either string runs out, so any remaining runs of the longer string
            // are never compared.
            while (charA < lenA && charB < lenB)
            {
                char charAc = userA[charA];
                char charBc = userB[charB];

                char[] spaceAc = new char[lenA];
                int is_charspaceAd = 0;

                char[] spaceBc = new char[lenB];
                int is_charspaceBd = 0;


                // Collects one run. The first character is always taken, then characters are added
                // while their digit status matches the run's first character; "ab12cd" splits into
                // "ab", "12" and "cd".
                do
                {
                    spaceAc[is_charspaceAd++] = charAc;
                    charA++;
                    if (charA >= lenA) break;
                    charAc = userA[charA];
                } while (char.IsDigit(charAc) == char.IsDigit(spaceAc[0]));


                do
                {
                    spaceBc[is_charspaceBd++] = charBc;
                    charB++;
                    if (charB >= lenB) break;
                    charBc = userB[charB];
                } while (char.IsDigit(charBc) == char.IsDigit(spaceBc[0]));

                string userAe = new string(spaceAc);
                string userBe = new string(spaceBc);

                int result;

                if (char.IsDigit(spaceAc[0]) && char.IsDigit(spaceBc[0]))
                {
                    // When both runs are digits they are compared as long values, but only if both
                    // parse; a run too large for a long falls back to text comparison.
                    if (long.TryParse(userAe, out long test_nmsp) && long.TryParse(userBe, out test_nmsp))
                    {
                        long test_nmspA = long.Parse(userAe);
                        long test_nmspB = long.Parse(userBe);
                        result = test_nmspA.CompareTo(test_nmspB);
                    }
                    else
                    {
                        result = userAe.CompareTo(userBe);
                    }
                }
                else
                {
                    // Runs that are not both digits use the culture-sensitive comparison of
                    // String.CompareTo.
                    result = userAe.CompareTo(userBe);
                }

                if (result != 0)
                {
                    return result * sortOrderModifier;
                }

            }

            // Reached when a string is empty or every compared run was equal. The overall lengths
            // then decide, so the longer string comes later in ascending order and equal lengths
            // give 0.
            return (lenA - lenB) * sortOrderModifier;
        }
    }
}
