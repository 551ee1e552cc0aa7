/*
 * Holds polling-box settings as plain values: three ON_OFF_TYPE switches and a flag telling
 * whether BoxDeleteAfterPrint was specified. Clone builds a new instance through the four-argument
 * constructor, which copies each field.
 */
using System;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects {

	public class PollingBoxValue: System.ICloneable {
		


		#region Variables
        private ON_OFF_TYPE delete_setting;
        
        private ON_OFF_TYPE over_write;
        
        private ON_OFF_TYPE boxDeleteAfterPrint;

        /// <summary>
        /// Kept apart from BoxDeleteAfterPrint; setting one property never changes the other.
        /// </summary>
        private bool boxDeleteAfterPrintSpecified;

		#endregion
		
		public ON_OFF_TYPE DeleteSetting {
			get { return delete_setting; }
			set { delete_setting = value; }
		}
		public ON_OFF_TYPE OverWrite {
			get { return over_write; }
			set { over_write = value; }
		}
		public ON_OFF_TYPE BoxDeleteAfterPrint {
			get { return boxDeleteAfterPrint; }
			set { boxDeleteAfterPrint = value; }
		}
		public bool BoxDeleteAfterPrintSpecified {
			get { return boxDeleteAfterPrintSpecified; }
			set { boxDeleteAfterPrintSpecified = value; }
		}

        /// <summary>
        /// Leaves every field at its default value.
        /// </summary>
        public PollingBoxValue ()
        {
        }

		public PollingBoxValue (ON_OFF_TYPE delete_setting,
                                ON_OFF_TYPE over_write,
                                ON_OFF_TYPE boxDeleteAfterPrint,
                                bool boxDeleteAfterPrintSpecified)
		{
			DeleteSetting = delete_setting;
			OverWrite = over_write;
			BoxDeleteAfterPrint = boxDeleteAfterPrint;
			BoxDeleteAfterPrintSpecified = boxDeleteAfterPrintSpecified;
		}
		#region ICloneable implementation
		/// <summary>
		/// Copies all four fields in constructor order, so any field added later must be passed
		/// here too to survive cloning.
		/// </summary>
		public object Clone ()
		{
			return new PollingBoxValue(delete_setting, over_write, boxDeleteAfterPrint, boxDeleteAfterPrintSpecified);
		}
		#endregion
	}
}
