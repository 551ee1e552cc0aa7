/*
 * Holds one restore record as strings, with the same time formatting as BackupRestoreValue. Dts
 * and EndTimeDTS parse the stored times and replace them with the current culture's short general
 * date-time form. Each read re-parses the previous output.
 */
using System;

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    public class RestoreValue
    {
        private string serialNo;
        private string status;
        private string saveTo;
        private string autoManual;
        /// <summary>
        /// No property or constructor here assigns this, so it stays null unless set through a
        /// subclass that reaches it some other way; Dts returns empty while it is null.
        /// </summary>
        private string startTimeString;
        private string endTimeString;
        private double freeSpace;
        private string name;

        public RestoreValue()
        {
        }

        public string SerialNo { get => serialNo; set => serialNo = value; }
        public string Status { get => status; set => status = value; }
        public string SaveTo { get => saveTo; set => saveTo = value; }
        public string AutoManual { get => autoManual; set => autoManual = value; }
        public string EndTimeString { get => endTimeString; set => endTimeString = value; }

        /// <summary>
        /// Null gives an empty string. Parsed text is rewritten in "g" form, and text that cannot
        /// be parsed lets DateTime.Parse's exception escape.
        /// </summary>
        public virtual string Dts
        {
            get
            {
                if (this.startTimeString == null)
                {
                    return string.Empty;
                }

                this.startTimeString = string.Format("{0:g}", DateTime.Parse(this.startTimeString));
                return this.startTimeString;
            }
        }

        /// <summary>
        /// Null gives an empty string. Unparseable text, or text that parses to the invalidDt
        /// sentinel itself, clears the field to an empty string. Any other value is reformatted
        /// with "g" and saved.
        /// </summary>
        public string EndTimeDTS
        {
            get
            {
                DateTime invalidDt = new DateTime(1970, 1, 1, 0, 0, 0);
                if (this.EndTimeString == null)
                {
                    return string.Empty;
                }

                DateTime endDt;
                try
                {
                    endDt = DateTime.Parse(this.endTimeString);
                }
                catch (Exception )
                {
                    endDt = invalidDt;
                }


                if (endDt.Equals(invalidDt))
                {
                    this.endTimeString = "";
                }
                else
                {
                    this.endTimeString = string.Format("{0:g}", DateTime.Parse(this.endTimeString));
                }
                return this.endTimeString;
            }
        }

    }
}
