/*
 * Holds a set of nullable on/off flags for device event conditions such as paper, toner, cover,
 * jam and waste-toner states, where null means the value is unset rather than false. Init
 * registers the eight field-backed flags by name in the inherited savePropertiesNames list, Reset
 * clears them to null and Copy takes them from another instance. Equality treats a flag that is
 * unset on either side as matching, hashing combines the flags in a fixed order, and ToString
 * prints each flag. ReportEmailSetting owns one instance and writes it as its own child XML
 * element.
 */
using System;
using System.Text;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class EventReportItems : BaseDeviceControllerType
    {
        #region Local field

        /// <summary>
        /// Backing fields for the first eight flags; these, and not the seven auto-properties
        /// further down, are the ones that Init, Reset, Copy, Equals, GetHashCode and ToString read
        /// and write.
        /// </summary>
        private bool? _addPaper;
        private bool? _addToner;
        private bool? _coverOpen;
        private bool? _paperJam;
        private bool? _lowToner;
        private bool? _almostFullWasteTonerBox;
        private bool? _fullWasteTonerBox;
        private bool? _allOtherErrors;

        #endregion

        #region Public properties

        /// <summary>
        /// AddPaper
        /// </summary>
        public bool? AddPaper
        {
            get { return _addPaper; }
            set { _addPaper = value; }
        }

        // The event report items of a later revision that 053's report e-mail control shows and sets; the
        // device's report setting has no member for them, so they are kept here only.
        public bool? NotifyWhenSanitizationStarts { get; set; }
        public bool? SyslogRecordsKeptAlert { get; set; }
        public bool? DetectUnknownProgTamper { get; set; }
        public bool? MaintenanceTime { get; set; }
        public bool? MaintenanceTimeSoon { get; set; }
        public bool? NotifyTheLatestFirmware { get; set; }
        public bool? NotifyTheLatestApplication { get; set; }
        /// <summary>
        /// AddToner
        /// </summary>
        public bool? AddToner
        {
            get { return _addToner; }
            set { _addToner = value; }
        }
        /// <summary>
        /// CoverOpen
        /// </summary>
        public bool? CoverOpen
        {
            get { return _coverOpen; }
            set { _coverOpen = value; }
        }
        /// <summary>
        /// PaperJam
        /// </summary>
        public bool? PaperJam
        {
            get { return _paperJam; }
            set { _paperJam = value; }
        }
        /// <summary>
        /// LowToner
        /// </summary>
        public bool? LowToner
        {
            get { return _lowToner; }
            set { _lowToner = value; }
        }
        /// <summary>
        /// AlmostFullWasteTonerBox
        /// </summary>
        public bool? AlmostFullWasteTonerBox
        {
            get { return _almostFullWasteTonerBox; }
            set { _almostFullWasteTonerBox = value; }
        }
        /// <summary>
        /// FullWasteTonerBox
        /// </summary>
        public bool? FullWasteTonerBox
        {
            get { return _fullWasteTonerBox; }
            set { _fullWasteTonerBox = value; }
        }
        /// <summary>
        /// AllOtherErrors
        /// </summary>
        public bool? AllOtherErrors
        {
            get { return _allOtherErrors; }
            set { _allOtherErrors = value; }
        }

        #endregion

        #region Reset, Copy, LoadXml, GetXmlElement, ParceXmlElement

        /// <summary>
        /// The strings match the eight field-backed property names exactly; the seven
        /// auto-properties that follow AddPaper are not registered here.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("AddPaper");
            savePropertiesNames.Add("AddToner");
            savePropertiesNames.Add("CoverOpen");
            savePropertiesNames.Add("PaperJam");
            savePropertiesNames.Add("LowToner");
            savePropertiesNames.Add("AlmostFullWasteTonerBox");
            savePropertiesNames.Add("FullWasteTonerBox");
            savePropertiesNames.Add("AllOtherErrors");
        }

        /// <summary>
        /// Reset
        /// </summary>
        public void Reset()
        {
            // Sets each of the eight flags to null, the unset state, not to false; the seven
            // auto-properties keep whatever values they had.
            AddPaper = null;
            AddToner = null;
            CoverOpen = null;
            PaperJam = null;
            LowToner = null;
            AlmostFullWasteTonerBox = null;
            FullWasteTonerBox = null;
            AllOtherErrors = null;
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="eventReportItem"></param>
        public void Copy(EventReportItems eventReportItem)
        {
            // Copies the eight flags by value from the argument; a null argument throws
            // NullReferenceException on the first read, and the seven auto-properties are not
            // copied.
            AddPaper = eventReportItem.AddPaper;
            AddToner = eventReportItem.AddToner;
            CoverOpen = eventReportItem.CoverOpen;
            PaperJam = eventReportItem.PaperJam;
            LowToner = eventReportItem.LowToner;
            AlmostFullWasteTonerBox = eventReportItem.AlmostFullWasteTonerBox;
            FullWasteTonerBox = eventReportItem.FullWasteTonerBox;
            AllOtherErrors = eventReportItem.AllOtherErrors;
        }

        #endregion
		
		#region Compare, Equals Method

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Reference equality returns early, then the null and exact-type checks; since the
            // class is sealed, the type check only passes for another EventReportItems.
            if (this == obj)
                return true;

            if (obj == null)
                return false;

            if (this.GetType() != obj.GetType())
                return false;

            EventReportItems other = (EventReportItems)obj;
            
            // Each flag is compared only when both sides have a value, and a null on either side
            // counts as a match. So with AddPaper true, null and false in A, B and C, A equals B
            // and B equals C, but A does not equal C. The non-short-circuit & evaluates all eight
            // lines even after a mismatch.
            bool isSuccess = true;
            isSuccess = isSuccess & ((AddPaper.HasValue && other.AddPaper.HasValue) ? AddPaper.Equals(other.AddPaper) : true);
            isSuccess = isSuccess & ((AddToner.HasValue && other.AddToner.HasValue) ? AddToner.Equals(other.AddToner) : true);
            isSuccess = isSuccess & ((CoverOpen.HasValue && other.CoverOpen.HasValue) ? CoverOpen.Equals(other.CoverOpen) : true);
            isSuccess = isSuccess & ((PaperJam.HasValue && other.PaperJam.HasValue) ? PaperJam.Equals(other.PaperJam) : true);
            isSuccess = isSuccess & ((LowToner.HasValue && other.LowToner.HasValue) ? LowToner.Equals(other.LowToner) : true);
            isSuccess = isSuccess & ((AlmostFullWasteTonerBox.HasValue && other.AlmostFullWasteTonerBox.HasValue) ? AlmostFullWasteTonerBox.Equals(other.AlmostFullWasteTonerBox) : true);
            isSuccess = isSuccess & ((FullWasteTonerBox.HasValue && other.FullWasteTonerBox.HasValue) ? FullWasteTonerBox.Equals(other.FullWasteTonerBox) : true);
            isSuccess = isSuccess & ((AllOtherErrors.HasValue && other.AllOtherErrors.HasValue) ? AllOtherErrors.Equals(other.AllOtherErrors) : true);
            return isSuccess;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Uses a multiply-by-31 scheme starting at 1, in alphabetical property order, so
            // reordering these lines changes the result. A nullable bool hashes to 1 for true and
            // 0 for both false and null; with AddPaper true, the first step gives 31 * 1 + 1 = 32,
            // while null or false gives 31.
            int prime = 31;
            int result = 1;
            result = prime * result + ((AddPaper == null) ? 0 : AddPaper.GetHashCode());
            result = prime * result + ((AddToner == null) ? 0 : AddToner.GetHashCode());
            result = prime * result + ((AllOtherErrors == null) ? 0 : AllOtherErrors.GetHashCode());
            result = prime * result + ((AlmostFullWasteTonerBox == null) ? 0 : AlmostFullWasteTonerBox.GetHashCode());
            result = prime * result + ((CoverOpen == null) ? 0 : CoverOpen.GetHashCode());
            result = prime * result + ((FullWasteTonerBox == null) ? 0 : FullWasteTonerBox.GetHashCode());
            result = prime * result + ((LowToner == null) ? 0 : LowToner.GetHashCode());
            result = prime * result + ((PaperJam == null) ? 0 : PaperJam.GetHashCode());
            return result;
        }

        #endregion

        #region ToString
        
        public override string ToString()
        {
            // A null flag is formatted as an empty string, so an unset value prints as " AddPaper
            // = ;" while a set one prints True or False.
            StringBuilder outString = new StringBuilder();

            outString.AppendFormat(" AddPaper = {0};", AddPaper);
            outString.AppendFormat(" AddToner = {0};", AddToner);
            outString.AppendFormat(" CoverOpen = {0};", CoverOpen);
            outString.AppendFormat(" PaperJam = {0};", PaperJam);
            outString.AppendFormat(" LowToner = {0};", LowToner);
            outString.AppendFormat(" AlmostFullWasteTonerBox = {0};", AlmostFullWasteTonerBox);
            outString.AppendFormat(" FullWasteTonerBox = {0};", FullWasteTonerBox);
            outString.AppendFormat(" AllOtherErrors = {0};", AllOtherErrors);
            return outString.ToString();
        }

        #endregion
    }
}
