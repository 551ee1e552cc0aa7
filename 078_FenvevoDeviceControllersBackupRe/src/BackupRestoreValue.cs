/*
 * Holds one backup or restore log record as strings. Dts and EndTimeDTS turn the stored time
 * strings into the current culture's short general date-time form. Both getters write that result
 * back into the field before returning it. Repeated reads therefore re-parse text they already
 * formatted.
 */
using System;

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    public class BackupRestoreValue
    {

        private string result;
        private string type;
        private string saveTo;
        private string autoManual;
        private string startTimeString;
        private string endTimeString;
        private double freeSpace;
        private string name;

        public BackupRestoreValue()
        {
        }


        /// <summary>
        /// Type, Name and FreeSpace are left at their defaults here and are only set through their
        /// properties.
        /// </summary>
        public BackupRestoreValue(string startTimeString, string endTimeString, string result, string autoManual
            ,   string saveTo)
        {
            this.startTimeString = startTimeString;
            this.endTimeString = endTimeString;
            this.result = result;
            this.saveTo = saveTo;
            this.autoManual = autoManual;
        }

        public double FreeSpace { get => freeSpace; set => freeSpace = value; }
        public string Name { get => name; set => name = value; }
        public string Type { get => type; set => type = value; }
        public string StartTimeString { get => startTimeString; set => startTimeString = value; }
        public string Result { get => result; set => result = value; }
        public string SaveTo { get => saveTo; set => saveTo = value; }
        public string AutoManual { get => autoManual; set => autoManual = value; }
        public string EndTimeString { get => endTimeString; set => endTimeString = value; }

        /// <summary>
        /// A null start time gives an empty string. A start time that DateTime.Parse rejects
        /// throws, since nothing here catches it. Otherwise the field is replaced by its "g" form.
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
        /// Text that cannot be parsed is mapped to the invalidDt sentinel. A parsed value equal to
        /// that sentinel is treated the same way. Either case clears the field to an empty string,
        /// so the record shows no end time.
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
                catch (Exception)
                {
                    endDt = invalidDt;
                }


                if (endDt.Equals(invalidDt))
                {
                    this.endTimeString = "";
                }
                else
                {
                    // Parses endTimeString a second time, after the check above, and stores the
                    // "g" form.
                    this.endTimeString = string.Format("{0:g}", DateTime.Parse(this.endTimeString));
                }
                return this.endTimeString;
            }
        }
    }
}
