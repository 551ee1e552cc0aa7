/*
 * Holds a single nullable flag, CounterStatus, for the scheduled part of a report e-mail setting;
 * ReportEmailSetting owns one instance and writes it as its own child element. Init registers the
 * property name, Reset clears it to null, Copy takes it from another instance, and Equals,
 * GetHashCode and ToString work on that one flag.
 */
using System;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class ScheduledReportItems : BaseDeviceControllerType
    {
        #region Local field

        private bool? _counterStatus;

        #endregion

        #region Public properties

        /// <summary>
        /// CounterStatus
        /// </summary>
        public bool? CounterStatus
        {
            get { return _counterStatus; }
            set { _counterStatus = value; }
        }

        #endregion

        #region Reset, Copy, GetXmlElement, ParceXmlElement

        protected override void Init()
        {
            savePropertiesNames.Add("CounterStatus");
        }

        /// <summary>
        /// Reset
        /// </summary>
        public void Reset()
        {
            CounterStatus = null;
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="scheduledReportItems"></param>
        public void Copy(ScheduledReportItems scheduledReportItems)
        {
            CounterStatus = scheduledReportItems.CounterStatus;
        }

        #endregion

        #region Compare, Equals Method
        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Gives 1 when CounterStatus is true, and 0 when it is false or null.
            int hashCode = 0;
            hashCode ^= CounterStatus == null ? 0 : CounterStatus.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            bool result = false;

            ScheduledReportItems compareToItem = obj as ScheduledReportItems;

            if (compareToItem != null)
            {
                // A null on either side counts as equal, so only true against false gives false
                // here; a null obj or an object of another type gives false.
                result = (CounterStatus.HasValue && compareToItem.CounterStatus.HasValue) ? CounterStatus == compareToItem.CounterStatus : true;
            }

            return result;
        }
        #endregion

        #region ToString

        public override string ToString()
        {
            // A null flag prints as " CounterStatus = ;".
            return String.Format(" CounterStatus = {0};", CounterStatus);
        }

        #endregion
    }
}
