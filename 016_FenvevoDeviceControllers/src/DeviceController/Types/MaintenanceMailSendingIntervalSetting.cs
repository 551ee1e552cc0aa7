/*
 * Holds the schedule for sending maintenance mail: the interval kind, the chosen months, day of
 * month, day of week, time and hourly step. The base type saves the flat properties named in Init.
 * ScheduledMonths travels as a nested XML element that GetXmlElement writes and ParceXmlElement
 * reads back. Equals compares every part, but it checks the time only for month, week or day
 * intervals.
 */
using System;
using System.Text;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class MaintenanceMailSendingIntervalSetting : BaseDeviceControllerType
    {
        #region Properties

        public string ScheduledReportInterval { get; set; }

        public ScheduledMonths ScheduledMonths { get; set; }

        public uint ScheduledDayOfMonth { get; set; }

        public string ScheduledDayOfWeek { get; set; }

        public uint ScheduledTime { get; set; }

        public uint ScheduledEveryHour { get; set; }
        #endregion

        /// <summary>
        /// ScheduledMonths must exist before Reset runs, because Reset calls ScheduledMonths.Reset
        /// and would hit a null reference otherwise.
        /// </summary>
        public MaintenanceMailSendingIntervalSetting()
        {
            ScheduledMonths = new ScheduledMonths();
            Reset();
        }

        /// <summary>
        /// Restores the defaults: interval "None", months reset, day of month 1, Sunday, time 1 and
        /// an every-hour step of 1.
        /// </summary>
        public void Reset()
        {
            ScheduledReportInterval = "None";
            ScheduledMonths.Reset();
            ScheduledDayOfMonth = 1;
            ScheduledDayOfWeek = "Sunday";
            ScheduledTime = 1;
            ScheduledEveryHour = 1;
        }

        /// <summary>
        /// ScheduledMonths is not in this list because the XML overrides below write and read it.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("ScheduledReportInterval");
            savePropertiesNames.Add("ScheduledDayOfMonth");
            savePropertiesNames.Add("ScheduledDayOfWeek");
            savePropertiesNames.Add("ScheduledTime");
            savePropertiesNames.Add("ScheduledEveryHour");
        }

        #region Overrided Implementation

        /// <summary>
        /// After the base call fills the element, appends a ScheduledMonths child that holds the
        /// months' own XML. The child is created only when the element belongs to a document, which
        /// CreateElement needs, and when ScheduledMonths is not null. Returns the same element it
        /// was given.
        /// </summary>
        public override XmlElement GetXmlElement(XmlElement childXmlElement)
        {
            base.GetXmlElement(childXmlElement);
            if (childXmlElement.OwnerDocument != null && ScheduledMonths != null)
            {
                XmlElement childElement = childXmlElement.OwnerDocument.CreateElement("ScheduledMonths");
                ScheduledMonths.GetXmlElement(childElement);
                childXmlElement.AppendChild(childElement);
            }
            return childXmlElement;
        }

        /// <summary>
        /// After the base parse, rebuilds ScheduledMonths from a child element of that name. With
        /// several such children the last one wins, and with none the current months are kept. The
        /// loop casts each child to XmlElement, so the element must contain only element children.
        /// </summary>
        public override void ParceXmlElement(XmlElement xmlElement)
        {
            base.ParceXmlElement(xmlElement);
            foreach (XmlElement childNode in xmlElement.ChildNodes)
            {
                if (childNode.Name.Equals("ScheduledMonths"))
                {
                    ScheduledMonths = new ScheduledMonths();
                    ScheduledMonths.ParceXmlElement(childNode);
                }
            }
        }

        /// <summary>
        /// Strings are compared ordinally, so "sunday" and "Sunday" differ, and an obj that is not
        /// this type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool isEqual = false;

            MaintenanceMailSendingIntervalSetting sendingInterval = obj as MaintenanceMailSendingIntervalSetting;
            if (sendingInterval != null)
            {
                isEqual =
                           string.CompareOrdinal(ScheduledReportInterval, sendingInterval.ScheduledReportInterval) == 0
                           && ScheduledMonths.Equals(sendingInterval.ScheduledMonths)
                           && ScheduledDayOfMonth == sendingInterval.ScheduledDayOfMonth
                           && string.CompareOrdinal(ScheduledDayOfWeek, sendingInterval.ScheduledDayOfWeek) == 0
                           && IsScheduledTimeEqual(sendingInterval.ScheduledTime)
                           && ScheduledEveryHour == sendingInterval.ScheduledEveryHour;
            }

            return isEqual;
        }

        /// <summary>
        /// Uses this instance's interval. When ScheduledReportIntervalHelper reports it as month,
        /// week or day, the times must be equal, so 3 and 5 differ for a monthly schedule; for any
        /// other kind the result is true without comparing.
        /// </summary>
        public bool IsScheduledTimeEqual(uint scheduledTime)
        {
            bool result = true;
            if (ScheduledReportIntervalHelper.IsMonth(ScheduledReportInterval) || ScheduledReportIntervalHelper.IsWeek(ScheduledReportInterval) || ScheduledReportIntervalHelper.IsDay(ScheduledReportInterval))
            {
                result = (ScheduledTime == scheduledTime);
            }

            return result;
        }

        /// <summary>
        /// XORs the hash codes of the parts and skips null references.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0;
            if (ScheduledReportInterval != null)
            {
                hashCode ^= ScheduledReportInterval.GetHashCode();
            }
            if (ScheduledMonths != null)
            {
                hashCode ^= ScheduledMonths.GetHashCode();
            }
            hashCode ^= ScheduledDayOfMonth.GetHashCode();
            if (ScheduledDayOfWeek != null)
            {
                hashCode ^= ScheduledDayOfWeek.GetHashCode();
            }
            hashCode ^= ScheduledTime.GetHashCode();
            hashCode ^= ScheduledEveryHour.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Writes each part as " Name = value;" on a single line, and ScheduledMonths appears
        /// through its own ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendFormat(" ScheduledReportInterval = {0};", ScheduledReportInterval);
            stringBuilder.AppendFormat(" ScheduledMonths = {0};", ScheduledMonths);
            stringBuilder.AppendFormat(" ScheduledDayOfMonth = {0};", ScheduledDayOfMonth);
            stringBuilder.AppendFormat(" ScheduledDayOfWeek = {0};", ScheduledDayOfWeek);
            stringBuilder.AppendFormat(" ScheduledTime = {0};", ScheduledTime);
            stringBuilder.AppendFormat(" ScheduledEveryHour = {0};", ScheduledEveryHour);

            return stringBuilder.ToString();
        }

        #endregion
    }
}
