/*
 * Holds one nullable flag per calendar month, which ReportEmailSetting uses for the months of a
 * scheduled report; null means a month is unset rather than excluded. Init registers the twelve
 * property names in the inherited savePropertiesNames list, Reset clears every month to null and
 * Copy takes all twelve from another instance. Equals matches two instances when every month that
 * is set on both sides agrees, and GetHashCode XORs the months together. ToString lists the twelve
 * months in calendar order.
 */
using System;
using System.Text;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class ScheduledMonths : BaseDeviceControllerType
    {
        #region Local field

        /// <summary>
        /// All twelve fields start null, which Equals treats as matching any value for that month.
        /// </summary>
        private bool? _january;
        private bool? _february;
        private bool? _march;
        private bool? _april;
        private bool? _may;
        private bool? _june;
        private bool? _july;
        private bool? _august;
        private bool? _september;
        private bool? _october;
        private bool? _november;
        private bool? _december;

        #endregion

        #region  Public properties

        /// <summary>
        /// Each month property passes straight through to its field, with no checks on the value.
        /// </summary>
        public bool? January
        {
            get { return _january; }
            set { _january = value; }
        }
        public bool? February
        {
            get { return _february; }
            set { _february = value; }
        }
        public bool? March
        {
            get { return _march; }
            set { _march = value; }
        }
        public bool? April
        {
            get { return _april; }
            set { _april = value; }
        }
        public bool? May
        {
            get { return _may; }
            set { _may = value; }
        }
        public bool? June
        {
            get { return _june; }
            set { _june = value; }
        }
        public bool? July
        {
            get { return _july; }
            set { _july = value; }
        }
        public bool? August
        {
            get { return _august; }
            set { _august = value; }
        }
        public bool? September
        {
            get { return _september; }
            set { _september = value; }
        }
        public bool? October
        {
            get { return _october; }
            set { _october = value; }
        }
        public bool? November
        {
            get { return _november; }
            set { _november = value; }
        }
        public bool? December
        {
            get { return _december; }
            set { _december = value; }
        }

        #endregion

        #region Reset, Copy, GetXmlElement, ParceXmlElement

        /// <summary>
        /// The registered strings match the twelve property names exactly, in calendar order.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("January");
            savePropertiesNames.Add("February");
            savePropertiesNames.Add("March");
            savePropertiesNames.Add("April");
            savePropertiesNames.Add("May");
            savePropertiesNames.Add("June");
            savePropertiesNames.Add("July");
            savePropertiesNames.Add("August");
            savePropertiesNames.Add("September");
            savePropertiesNames.Add("October");
            savePropertiesNames.Add("November");
            savePropertiesNames.Add("December");
        }

        /// <summary>
        /// Reset
        /// </summary>
        public void Reset()
        {
            // Null is the unset state; false would instead be a value that Equals compares.
            January = null;
            February = null;
            March = null;
            April = null;
            May = null;
            June = null;
            July = null;
            August = null;
            September = null;
            October = null;
            November = null;
            December = null;
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="scheduledMonths"></param>
        public void Copy(ScheduledMonths scheduledMonths)
        {
            // Copies all twelve values from the argument; bool? is a value type, so later changes
            // to the source do not reach this instance. A null argument throws
            // NullReferenceException.
            January = scheduledMonths.January;
            February = scheduledMonths.February;
            March = scheduledMonths.March;
            April = scheduledMonths.April;
            May = scheduledMonths.May;
            June = scheduledMonths.June;
            July = scheduledMonths.July;
            August = scheduledMonths.August;
            September = scheduledMonths.September;
            October = scheduledMonths.October;
            November = scheduledMonths.November;
            December = scheduledMonths.December;
        }

        #endregion

        #region Compare Equals Method

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // A nullable bool hashes to 1 for true and 0 for false or null, so the XOR yields only
            // 0 or 1, the parity of the number of true months. With January and March true and the
            // rest false or null, 1 ^ 1 = 0, the same as when all months are unset. XOR also means
            // the order of these lines does not matter.
            int hashCode = 0;

            hashCode ^= January == null ? 0 : January.GetHashCode();
            hashCode ^= February == null ? 0 : February.GetHashCode();
            hashCode ^= March == null ? 0 : March.GetHashCode();
            hashCode ^= April == null ? 0 : April.GetHashCode();
            hashCode ^= May == null ? 0 : May.GetHashCode();
            hashCode ^= June == null ? 0 : June.GetHashCode();
            hashCode ^= July == null ? 0 : July.GetHashCode();
            hashCode ^= August == null ? 0 : August.GetHashCode();
            hashCode ^= September == null ? 0 : September.GetHashCode();
            hashCode ^= October == null ? 0 : October.GetHashCode();
            hashCode ^= November == null ? 0 : November.GetHashCode();
            hashCode ^= December == null ? 0 : December.GetHashCode();
             
            return hashCode;
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            // Returns false when obj is null or not a ScheduledMonths; the class is sealed, so the
            // as cast only succeeds for this exact type.
            bool result = false;

            ScheduledMonths compareToItem = obj as ScheduledMonths;

            if (compareToItem != null)
            {
                // A month is compared only when both sides have a value, and a null on either side
                // passes. Because each month is checked on its own, true against null and null
                // against false both match, yet true against false does not, so the relation is
                // not transitive. The && chain stops at the first month that differs.
                result = ((compareToItem.January.HasValue && January.HasValue) ? (compareToItem.January == January) : true) &&
                         ((compareToItem.February.HasValue && February.HasValue) ? (compareToItem.February == February) : true) &&
                         ((compareToItem.March.HasValue && March.HasValue) ? (compareToItem.March == March) : true) &&
                         ((compareToItem.April.HasValue && April.HasValue) ? (compareToItem.April == April) : true) &&
                         ((compareToItem.May.HasValue && May.HasValue) ? (compareToItem.May == May) : true) &&
                         ((compareToItem.June.HasValue && June.HasValue) ? (compareToItem.June == June) : true) &&
                         ((compareToItem.July.HasValue && July.HasValue) ? (compareToItem.July == July) : true) &&
                         ((compareToItem.August.HasValue && August.HasValue) ? (compareToItem.August == August) : true) &&
                         ((compareToItem.September.HasValue && September.HasValue) ? (compareToItem.September == September) : true) &&
                         ((compareToItem.October.HasValue && October.HasValue) ? (compareToItem.October == October) : true) &&
                         ((compareToItem.November.HasValue && November.HasValue) ? (compareToItem.November == November) : true) &&
                         ((compareToItem.December.HasValue && December.HasValue) ? (compareToItem.December == December) : true);
            }

            return result;
        }

        #endregion

        #region ToString
        
        public override string ToString()
        {
            // Unset months print with an empty value, for example " January ;", while set ones
            // print True or False.
            StringBuilder outString = new StringBuilder();
            outString.AppendFormat(" January {0};", this.January);
            outString.AppendFormat(" February {0};", this.February);
            outString.AppendFormat(" March {0};", this.March);
            outString.AppendFormat(" April {0};", this.April);
            outString.AppendFormat(" May {0};", this.May);
            outString.AppendFormat(" June {0};", this.June);
            outString.AppendFormat(" July {0};", this.July);
            outString.AppendFormat(" August {0};", this.August);
            outString.AppendFormat(" September {0};", this.September);
            outString.AppendFormat(" October {0};", this.October);
            outString.AppendFormat(" November {0};", this.November);
            outString.AppendFormat(" December {0};", this.December);
            return outString.ToString();
        }

        #endregion
    }
}
