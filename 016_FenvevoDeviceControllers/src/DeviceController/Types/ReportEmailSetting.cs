/*
 * Holds an e-mail report configuration: a recipient and subject, an event-report part made of
 * EventReportItems and an interval, and a scheduled-report part made of ScheduledReportItems, an
 * interval string, ScheduledMonths, a day of month, a day of week, a time and an hourly value. The
 * constructor creates the three nested objects before calling Reset, which needs them to exist.
 * Init registers the scalar properties by name, while GetXmlElement and ParceXmlElement write and
 * read each nested object as a separate child element after the base call. Equals and GetHashCode
 * use ScheduledTime only when the interval is Monthly, Weekly or Daily, checked through
 * ScheduledReportIntervalHelper.
 */
using System;
using System.Xml;
using System.Text;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class ReportEmailSetting : BaseDeviceControllerType
    {
        #region Constance of XmlElementName

        /// <summary>
        /// GetXmlElement writes these exact names and ParceXmlElement matches them with a
        /// case-sensitive comparison, so changing one stops XML written under the old name from
        /// being read back into that object.
        /// </summary>
        public const string EventReportItemsElementName = "EventReportItems";
        public const string ScheduledReportItemsElementName = "ScheduledReportItems";
        public const string ScheduledMonthsElementName = "ScheduledMonths";

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ReportEmailSetting()
        {
            // The nested objects must exist before Reset runs, because Reset calls Reset on each
            // of them and would throw NullReferenceException on a null one.
            EventReportItems = new EventReportItems();
            ScheduledReportItems = new ScheduledReportItems();
            ScheduledMonths = new ScheduledMonths();

            Reset();
        }

        #endregion

        #region Loacal field

        private string _recipientEmailAddress;
        private string _subject;

        private EventReportItems _eventReportItems;
        private uint _eventReportInterval;

        private ScheduledReportItems _scheduledReportItems;
        private string _scheduledReportInterval; // None, Monthly, Weekly, Daily, Hourly

        private ScheduledMonths _scheduledMonths;
        private uint _scheduledDayOfMonth;

        private string _scheduledDayOfWeek;

        /// <summary>
        /// Compared and hashed only when the interval is Monthly, Weekly or Daily; see
        /// IsScheduledTimeEqual.
        /// </summary>
        private uint _scheduledTime;

        private uint _scheduledEveryHour;

        #endregion

        #region Public properties

        /// <summary>
        /// RecipientEmailAddress
        /// </summary>
        public string RecipientEmailAddress
        {
            get { return _recipientEmailAddress; }
            set { _recipientEmailAddress = value; }
        }
        /// <summary>
        /// Subject
        /// </summary>
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// Event Report Items
        /// </summary>
        public EventReportItems EventReportItems
        {
            get { return _eventReportItems; }
            set { _eventReportItems = value; }
        }
        /// <summary>
        /// Event Report Interval
        /// </summary>
        public uint EventReportInterval
        {
            get { return _eventReportInterval; }
            set { _eventReportInterval = value; }
        }

        /// <summary>
        /// Scheduled Report Items
        /// </summary>
        public ScheduledReportItems ScheduledReportItems
        {
            get { return _scheduledReportItems; }
            set { _scheduledReportItems = value; }
        }
        /// <summary>
        /// Scheduled Reoprt Interval
        /// </summary>
        public string ScheduledReportInterval
        {
            get { return _scheduledReportInterval; }
            set { _scheduledReportInterval = value; }
        }

        /// <summary>
        /// Scheduled Months
        /// </summary>
        public ScheduledMonths ScheduledMonths
        {
            get { return _scheduledMonths; }
            set { _scheduledMonths = value; }
        }
        /// <summary>
        /// Scheduled Day Of Month
        /// </summary>
        public uint ScheduledDayOfMonth
        {
            get { return _scheduledDayOfMonth; }
            set { _scheduledDayOfMonth = value; }
        }

        /// <summary>
        /// Scheduled Day Of Week
        /// </summary>
        public string ScheduledDayOfWeek
        {
            get { return _scheduledDayOfWeek; }
            set { _scheduledDayOfWeek = value; }
        }

        /// <summary>
        /// Scheduled Time
        /// </summary>
        public uint ScheduledTime
        {
            get { return _scheduledTime; }
            set { _scheduledTime = value; }
        }

        /// <summary>
        /// ScheduledEveryHour
        /// </summary>
        public uint ScheduledEveryHour
        {
            get { return _scheduledEveryHour; }
            set { _scheduledEveryHour = value; }
        }

        #endregion

        #region  Reset, Copy, GetXmlElement, ParceXmlElement

        /// <summary>
        /// Reset
        /// </summary>
        public void Reset()
        {
            // Restores defaults: the strings become null, the nested flags become null through
            // their own Reset, EventReportInterval, ScheduledDayOfMonth, ScheduledTime and
            // ScheduledEveryHour become 1, the interval becomes None and the day of week becomes
            // Sunday. The nested instances are cleared in place, not replaced, so references to
            // them held elsewhere also see the reset.
            RecipientEmailAddress = null;
            Subject = null;

            EventReportItems.Reset();
            EventReportInterval = 1;

            ScheduledReportItems.Reset();
            ScheduledReportInterval = "None";

            ScheduledMonths.Reset();
            ScheduledDayOfMonth = 1;

            ScheduledDayOfWeek = "Sunday";

            ScheduledTime = 1;

            ScheduledEveryHour = 1;
        }

        /// <summary>
        /// Only the eight scalar properties are registered; the three nested objects are left out
        /// here and are written as child elements by GetXmlElement.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("RecipientEmailAddress");
            savePropertiesNames.Add("Subject");
            savePropertiesNames.Add("EventReportInterval");
            savePropertiesNames.Add("ScheduledReportInterval");
            savePropertiesNames.Add("ScheduledDayOfMonth"); 
            savePropertiesNames.Add("ScheduledDayOfWeek");
            savePropertiesNames.Add("ScheduledTime");
            savePropertiesNames.Add("ScheduledEveryHour");
        }

        /// <summary>
        /// GetXmlElement
        /// </summary>
        /// <param name="childXmlElement"></param>
        /// <returns></returns>
        public override XmlElement GetXmlElement(XmlElement childXmlElement)
        {
            // The base call runs first, so the nested elements are appended after anything it adds
            // to childXmlElement.
            base.GetXmlElement(childXmlElement);

            // Event Report Items
            if ((childXmlElement.OwnerDocument != null) && (EventReportItems != null))
            {
                XmlElement xmlElementEventReportItems = childXmlElement.OwnerDocument.CreateElement(EventReportItemsElementName);
                // The nested object fills its own new element, which is then attached as a child;
                // the same pattern repeats for the other two objects.
                EventReportItems.GetXmlElement(xmlElementEventReportItems);
                childXmlElement.AppendChild(xmlElementEventReportItems);
            }

            // Scheduled Report Items
            if ((childXmlElement.OwnerDocument != null) && (ScheduledReportItems != null))
            {
                XmlElement xmlElementScheduledReportItems = childXmlElement.OwnerDocument.CreateElement(ScheduledReportItemsElementName);
                ScheduledReportItems.GetXmlElement(xmlElementScheduledReportItems);
                childXmlElement.AppendChild(xmlElementScheduledReportItems);
            }

            // Scheduled Months
            if ((childXmlElement.OwnerDocument != null) && (ScheduledMonths != null))
            {
                XmlElement xmlElementScheduledMonths = childXmlElement.OwnerDocument.CreateElement(ScheduledMonthsElementName);
                ScheduledMonths.GetXmlElement(xmlElementScheduledMonths);
                childXmlElement.AppendChild(xmlElementScheduledMonths);
            }

            // Returns the same element it was given, now holding the nested children, rather than
            // a new one.
            return childXmlElement;
        }

        /// <summary>
        /// ParceXmlElement
        /// </summary>
        /// <param name="xmlElement"></param>
        public override void ParceXmlElement(XmlElement xmlElement)
        {
            // Fields
            base.ParceXmlElement(xmlElement);

            // The foreach casts every child node to XmlElement, so a child node of any other kind,
            // such as a comment, throws InvalidCastException. Children whose names match none of
            // the three constants are skipped.
            foreach (XmlElement xmlElementChild in xmlElement.ChildNodes)
            {
                // Event Report Items
                if (xmlElementChild.Name.Equals(EventReportItemsElementName))
                {
                    // A matching element replaces the nested object with a fresh instance before
                    // parsing, so references held to the previous instance are not updated. An
                    // element missing from the XML leaves the current object as it was, and if a
                    // name appears twice, the last one wins.
                    EventReportItems = new EventReportItems();
                    EventReportItems.ParceXmlElement(xmlElementChild);
                }
                // Scheduled Report Items
                else if (xmlElementChild.Name.Equals(ScheduledReportItemsElementName))
                {
                    ScheduledReportItems = new ScheduledReportItems();
                    ScheduledReportItems.ParceXmlElement(xmlElementChild);
                }
                // Scheduled Months
                else if (xmlElementChild.Name.Equals(ScheduledMonthsElementName))
                {
                    ScheduledMonths = new ScheduledMonths();
                    ScheduledMonths.ParceXmlElement(xmlElementChild);
                }
            }
        }

        #endregion

        #region Compare Equals Method

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            // Returns false when obj is null or not a ReportEmailSetting. Strings are compared
            // ordinally, so two nulls match, but null and an empty string do not.
            bool result = false;

            ReportEmailSetting compareToItem = obj as ReportEmailSetting;
            if (compareToItem != null)
            {
                // The interval strings are compared before IsScheduledTimeEqual in this && chain,
                // so when that call runs, both objects already share the same interval, and
                // checking only this instance's interval is enough. For example, two Hourly
                // settings with ScheduledTime 3 and 7 are equal, while the same pair set to Daily
                // is not. Nested objects use their own Equals, in which an unset flag matches any
                // value.
                result = (string.CompareOrdinal(RecipientEmailAddress, compareToItem.RecipientEmailAddress) == 0) &&
                         (string.CompareOrdinal(Subject, compareToItem.Subject) == 0) &&
                         EventReportItems.Equals(compareToItem.EventReportItems) &&
                         (EventReportInterval == compareToItem.EventReportInterval) &&
                         ScheduledReportItems.Equals(compareToItem.ScheduledReportItems) &&
                         (string.CompareOrdinal(ScheduledReportInterval, compareToItem.ScheduledReportInterval) == 0) &&
                         ScheduledMonths.Equals(compareToItem.ScheduledMonths) &&
                         (ScheduledDayOfMonth == compareToItem.ScheduledDayOfMonth) &&
                         (string.CompareOrdinal(ScheduledDayOfWeek, compareToItem.ScheduledDayOfWeek) == 0) &&
                         IsScheduledTimeEqual(compareToItem.ScheduledTime) &&
                         (ScheduledEveryHour == compareToItem.ScheduledEveryHour);
            }

            return result;
        }

        /// <summary>
        /// If ScheduledReportInterval is Month, week or Day. compare time of day. 
        /// other case, don't to compare.
        /// </summary>
        /// <param name="scheduledTime"></param>
        /// <returns></returns>
        public bool IsScheduledTimeEqual(uint scheduledTime)
        {
            // Starts as true, so None, Hourly and any other interval ignore the time.
            // ScheduledReportInterval must not be null here, because the helper calls Equals on
            // it.
            bool result = true;

            if (ScheduledReportIntervalHelper.IsMonth(ScheduledReportInterval) ||
                ScheduledReportIntervalHelper.IsWeek(ScheduledReportInterval) ||
                ScheduledReportIntervalHelper.IsDay(ScheduledReportInterval))
            {
                result = ScheduledTime == scheduledTime;
            }

            return result;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Parts are combined with XOR, so equal parts cancel. After Reset,
            // EventReportInterval, ScheduledDayOfMonth and ScheduledEveryHour are all 1 and
            // together give 1 ^ 1 ^ 1 = 1 before the string hashes are mixed in.
            int hashCode = 0;

            // A null reference adds nothing to the hash, while the uint fields always contribute,
            // except ScheduledTime, which counts only for Monthly, Weekly and Daily intervals.
            if (RecipientEmailAddress != null) hashCode ^= RecipientEmailAddress.GetHashCode();
            if (Subject != null) hashCode ^= Subject.GetHashCode();
            if (EventReportItems != null) hashCode ^= EventReportItems.GetHashCode();
            hashCode ^= EventReportInterval.GetHashCode();
            if (ScheduledReportItems != null) hashCode ^= ScheduledReportItems.GetHashCode();
            if (ScheduledReportInterval != null) hashCode ^= ScheduledReportInterval.GetHashCode();
            if (ScheduledMonths != null) hashCode ^= ScheduledMonths.GetHashCode();
            hashCode ^= ScheduledDayOfMonth.GetHashCode();
            if (ScheduledDayOfWeek != null) hashCode ^= ScheduledDayOfWeek.GetHashCode();
            // The null check comes before the helper calls, because those call Equals on the
            // string and would throw on null.
            if ((ScheduledReportInterval != null) &&
                (ScheduledReportIntervalHelper.IsMonth(ScheduledReportInterval) ||
                 ScheduledReportIntervalHelper.IsWeek(ScheduledReportInterval) ||
                 ScheduledReportIntervalHelper.IsDay(ScheduledReportInterval)))
            {
                hashCode ^= ScheduledTime.GetHashCode();
            }
            hashCode ^= ScheduledEveryHour.GetHashCode();

            return hashCode;
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // Each nested object is printed through its own ToString inside this output, and null
            // strings print as empty.
            StringBuilder outString = new StringBuilder();

            outString.AppendFormat(" RecipientEmailAddress = {0};", RecipientEmailAddress);
            outString.AppendFormat(" Subject = {0};", Subject);
            outString.AppendFormat(" EventReportItems = {0}", EventReportItems);
            outString.AppendFormat(" EventReportInterval = {0};", EventReportInterval);
            outString.AppendFormat(" ScheduledReportItems = {0};", ScheduledReportItems);
            outString.AppendFormat(" ScheduledReportInterval = {0};", ScheduledReportInterval);
            outString.AppendFormat(" ScheduledMonths = {0};", ScheduledMonths);
            outString.AppendFormat(" ScheduledDayOfMonth = {0};", ScheduledDayOfMonth);
            outString.AppendFormat(" ScheduledDayOfWeek = {0};", ScheduledDayOfWeek);
            outString.AppendFormat(" ScheduledTime = {0};", ScheduledTime);
            outString.AppendFormat(" ScheduledEveryHour = {0};", ScheduledEveryHour);
            return outString.ToString();
        }

        #endregion

    }
}
