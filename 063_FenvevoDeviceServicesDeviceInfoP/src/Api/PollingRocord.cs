/*
 * Holds polling settings and moves them to and from ADO.NET DataRow objects: one class is a
 * per-device schedule entry, one is a polling definition, and PollingRecord extends the definition
 * with a table of property ids and their parameters. The DataRow constructors read named columns,
 * passing text columns through DevicePolling.ToStringOrNull and casting numbers and dates
 * directly, while the Convert methods write the same columns back into a row the caller supplies.
 * Enable-style flags are kept as text and read as true only when the text equals "true" in any
 * letter case. PollingRecord is built from a PollingDataValue plus a list of PollingPropertyValue
 * objects, keeping only those whose PollingId matches.
 */
using System;
using System.Collections;
using System.Data;

namespace Fenvevo.Device.Services.DeviceInfoPolling.Api
{
    /// <summary>
    /// A device's schedule entry; it carries the same timing fields as PollingDataValue plus the
    /// device id, schedule index and last polling time.
    /// </summary>
    public class PollingEntryValue
    {
        private string pollingId;
        private string deviceId;
        private int scheduleIndex;
        /// <summary>
        /// Kept as text; the getter reads true only for "true" in any case, so null or any other
        /// text reads as false.
        /// </summary>
        private string useDefaultSchedule;
        private DateTime lastPolling;
        private string enable;
        private DateTime startTime;
        private DateTime endTime;
        private int cycleDuration;
        private string cycleUnit;
        private string cronExpression;

        public string PollingId
        {
            get { return pollingId; }
            set { pollingId = value; }
        }

        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

         public int ScheduleIndex
        {
            get { return scheduleIndex; }
            set { scheduleIndex = value; }
        }

        public bool UseDefaultSchedule
        {
            // The third argument of String.Compare turns on case-insensitive matching, so "TRUE"
            // gives true, and a null field compares below "true" and gives false.
            get { return (String.Compare(useDefaultSchedule, "true", true) == 0); }
            set { if (value) useDefaultSchedule = "true"; else useDefaultSchedule = "false"; }
        }

        public DateTime LastPolling
        {
            get { return lastPolling; }
            set { lastPolling = value; }
        }

        public bool Enable
        {
            get { return (String.Compare(enable, "true", true) == 0); }
            set { if (value) enable = "true"; else enable = "false"; }
        }

        /// <summary>Whether the KD service pushes this device's status (068); no column of DEV_POLLING_ENTRY keeps it.</summary>
        public bool KDSEnable { get; set; }

        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        public int CycleDuration
        {
            get { return cycleDuration; }
            set { cycleDuration = value; }
        }

        public string CycleUnit
        {
            get { return cycleUnit; }
            set { cycleUnit = value; }
        }

        public string CronExpression
        {
            get { return cronExpression; }
            set { cronExpression = value; }
        }

        public PollingEntryValue() { }
        /// <summary>
        /// The ref DateTime parameters are only read and never assigned back. The enable text is
        /// matched case-insensitively, so "True" enables the entry and "yes" or null disables it.
        /// </summary>
        public PollingEntryValue(string pollingId, string deviceId, int scheduleIndex, bool useDefaultSchedule, ref DateTime lastPolling, string enable, ref DateTime startTime, ref DateTime endTime, int cycleDuration, string cycleUnit, string cronExpression)
        {
            PollingId = pollingId;
            DeviceId = deviceId;
            ScheduleIndex = scheduleIndex;
            UseDefaultSchedule = useDefaultSchedule;
            LastPolling = lastPolling;
            Enable = (String.Compare(enable, "true", true) == 0);
            StartTime = startTime;
            EndTime = endTime;
            CycleDuration = cycleDuration;
            CycleUnit = cycleUnit;
            CronExpression = cronExpression;
        }

        /// <summary>
        /// Copies the backing fields directly, so flag text that did not come through a setter,
        /// such as "TRUE" from a row, keeps its exact spelling. KDSEnable is not among the copied
        /// values, so the copy starts with it false.
        /// </summary>
        public PollingEntryValue(PollingEntryValue otherValue)
        {
            this.pollingId = otherValue.pollingId;
            this.deviceId = otherValue.deviceId;
            this.scheduleIndex = otherValue.scheduleIndex;
            this.useDefaultSchedule = otherValue.useDefaultSchedule;
            this.lastPolling = otherValue.lastPolling;
            this.enable = otherValue.enable;
            this.startTime = otherValue.startTime;
            this.endTime = otherValue.endTime;
            this.cycleDuration = otherValue.cycleDuration;
            this.cycleUnit = otherValue.cycleUnit;
            this.cronExpression = otherValue.cronExpression;
        }

        /// <summary>
        /// Every named column must exist in the row. SCHEDULE_INDEX, CYCLE_DURATION and the three
        /// date columns are unboxed with casts, so a DBNull or a value of another type there throws
        /// InvalidCastException.
        /// </summary>
        public PollingEntryValue(DataRow dataRow)
        {
            PollingId = DevicePolling.ToStringOrNull(dataRow["POLLING_ID"]);
            DeviceId = DevicePolling.ToStringOrNull(dataRow["DEVICE_ID"]);
            ScheduleIndex = (int)dataRow["SCHEDULE_INDEX"];
            // Assigned to the field rather than the property, so the column text is stored as it
            // is and read through the getter's case-insensitive match.
            useDefaultSchedule = DevicePolling.ToStringOrNull(dataRow["USE_DEFAULT_SCHEDULE"]);
            LastPolling = (DateTime)dataRow["LAST_POLLING"];
            Enable = (String.Compare(DevicePolling.ToStringOrNull(dataRow["ENABLE"]), "true", true) == 0);
            StartTime = (DateTime)dataRow["START_TIME"];
            EndTime = (DateTime)dataRow["END_TIME"];
            CycleDuration = (int)dataRow["CYCLE_DURATION"];
            CycleUnit = DevicePolling.ToStringOrNull(dataRow["CYCLE_UNIT"]);
            CronExpression = DevicePolling.ToStringOrNull(dataRow["CRON_EXPRESSION"]);
        }

        /// <summary>
        /// Fills a row the caller supplies rather than creating one. The two flags are written as
        /// bool values, not as the stored text.
        /// </summary>
        public void ConvertPollingEntryValue(DataRow dataRow)
        {
            dataRow["POLLING_ID"] = PollingId;
            dataRow["DEVICE_ID"] = DeviceId;
            dataRow["SCHEDULE_INDEX"] = ScheduleIndex;
            dataRow["USE_DEFAULT_SCHEDULE"] = UseDefaultSchedule;
            dataRow["LAST_POLLING"] = LastPolling;
            dataRow["ENABLE"] = Enable;
            dataRow["START_TIME"] = StartTime;
            dataRow["END_TIME"] = EndTime;
            dataRow["CYCLE_DURATION"] = CycleDuration;
            dataRow["CYCLE_UNIT"] = CycleUnit;
            dataRow["CRON_EXPRESSION"] = CronExpression;
        }
    }

    /// <summary>
    /// A polling definition with a name, description, enable flag, start and end times and a cycle
    /// given either as duration and unit or as a cron expression; Serializable lets its private
    /// fields, including the enable text, be serialized.
    /// </summary>
    [Serializable()]
    public class PollingDataValue
    {
        private string pollingId;
        private string pollingName;
        private string pollingDesc;
        private string enable;
        private DateTime startTime;
        private DateTime endTime;
        private int cycleDuration;
        private string cronExpression;
        private string cycleUnit;

        public string PollingId
        {
            get { return pollingId; }
            set { pollingId = value; }
        }

        public string PollingName
        {
            get { return pollingName; }
            set { pollingName = value; }
        }

        public string PollingDesc
        {
            get { return pollingDesc; }
            set { pollingDesc = value; }
        }

        public bool Enable
        {
            get { return (String.Compare(enable, "true", true) == 0); }
            set { if (value) enable = "true"; else enable = "false"; }
        }

        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        public int CycleDuration
        {
            get { return cycleDuration; }
            set { cycleDuration = value; }
        }

        public string CycleUnit
        {
            get { return cycleUnit; }
            set { cycleUnit = value; }
        }

        public string CronExpression
        {
            get { return cronExpression; }
            set { cronExpression = value; }
        }

        public PollingDataValue() {}

        public PollingDataValue(string pollingId, string pollingName, string pollingDesc, string enable, ref DateTime startTime, ref DateTime endTime, int cycleDuration, string cronExpression, string cycleUnit)
        {
            PollingId = pollingId;
            PollingName = pollingName;
            PollingDesc = pollingDesc;
            Enable = (String.Compare(enable, "true", true) == 0);
            StartTime = startTime;
            EndTime = endTime;
            CycleDuration = cycleDuration;
            CronExpression = cronExpression;
            CycleUnit = cycleUnit;
        }

        /// <summary>
        /// Unlike the PollingEntryValue copy, this one goes through the properties, so the enable
        /// text ends up as exactly "true" or "false".
        /// </summary>
        public PollingDataValue(PollingDataValue otherValue)
        {
            PollingId = otherValue.PollingId;
            PollingName = otherValue.PollingName;
            PollingDesc = otherValue.PollingDesc;
            Enable = otherValue.Enable;
            StartTime = otherValue.StartTime;
            EndTime = otherValue.EndTime;
            CycleDuration = otherValue.CycleDuration;
            CronExpression = otherValue.CronExpression;
            CycleUnit = otherValue.CycleUnit;
        }

        /// <summary>
        /// Same column rules as the entry reader: the named columns must exist, and the int and
        /// DateTime casts throw when a column holds DBNull.
        /// </summary>
        public PollingDataValue(DataRow dataRow)
        {
            PollingId = DevicePolling.ToStringOrNull(dataRow["POLLING_ID"]);
            PollingName = DevicePolling.ToStringOrNull(dataRow["POLLING_NAME"]);
            PollingDesc = DevicePolling.ToStringOrNull(dataRow["POLLING_DESC"]);
            Enable = (String.Compare(DevicePolling.ToStringOrNull(dataRow["ENABLE"]), "true", true) == 0);
            StartTime = (DateTime)dataRow["START_TIME"];
            EndTime = (DateTime)dataRow["END_TIME"];
            CycleDuration = (int)dataRow["CYCLE_DURATION"];
            CycleUnit = DevicePolling.ToStringOrNull(dataRow["CYCLE_UNIT"]);
            CronExpression = DevicePolling.ToStringOrNull(dataRow["CRON_EXPRESSION"]);
        }

        /// <summary>
        /// Writes Enable as a bool; the other fields are copied as they are, with null strings
        /// written as null.
        /// </summary>
        public void ConvertPollingDataValue(DataRow dataRow)
        {
            dataRow["POLLING_ID"] = PollingId;
            dataRow["POLLING_NAME"] = PollingName;
            dataRow["POLLING_DESC"] = PollingDesc;
            dataRow["ENABLE"] = Enable;
            dataRow["START_TIME"] = StartTime;
            dataRow["END_TIME"] = EndTime;
            dataRow["CYCLE_DURATION"] = CycleDuration;
            dataRow["CYCLE_UNIT"] = CycleUnit;
            dataRow["CRON_EXPRESSION"] = CronExpression;
        }
    }

    /// <summary>
    /// Adds to the definition a Hashtable that maps an int property id to its parameter object, and
    /// a flag that turns true once the table has been loaded or changed.
    /// </summary>
    public class PollingRecord : PollingDataValue
    {
        public const string PID_INIT = "PID_INIT";
        public const string PID_STATUS = "PID_STATUS";
        public const string PID_REFRESH = "PID_REFRESH";

        /// <summary>
        /// Replacing the table through this setter leaves PropertyHasBeenSet unchanged.
        /// </summary>
        public Hashtable Properties
        {
            get { return ppvTable; }
            set { ppvTable = value; }
        }

        public Boolean PropertyHasBeenSet
        {
            get { return propertyHasBeenSet; }
        }

        /// <summary>
        /// Stays null if the copying constructor returns early, and AddProperty or DeleteProperty
        /// then throw NullReferenceException.
        /// </summary>
        private Hashtable ppvTable = null;
        private Boolean propertyHasBeenSet = false;

        public PollingRecord(string pollingId, string name)
        {
            this.PollingName = name;
            this.PollingId = pollingId;
            this.ppvTable = new Hashtable();
        }

        /// <summary>
        /// PollingId stays null here, and the table starts empty.
        /// </summary>
        public PollingRecord(string name)
        {
            this.PollingName = name;
            this.ppvTable = new Hashtable();
        }

        /// <summary>
        /// Copies every definition field from pdv, then loads from ppvArray only those
        /// PollingPropertyValue items whose PollingId equals pdv's and whose PropertyId is not
        /// zero. Example: with pdv id "P1" and items (P1,5,"a"), (P2,6,"b"), (P1,0,"c"), the table
        /// ends as {5:"a"} and PropertyHasBeenSet is true.
        /// </summary>
        public PollingRecord(PollingDataValue pdv, ArrayList ppvArray)
        {
            System.Collections.IEnumerator arrayEnumer;
            string pollingId;

            // With either argument null the object keeps only its defaults: null id and name, a
            // null table and a false flag.
            if (null == pdv || ppvArray == null)
                return;
            PollingId = pdv.PollingId;
                    PollingName = pdv.PollingName ;
                    PollingDesc = pdv.PollingDesc ;
                    Enable = pdv.Enable ;
                    StartTime = pdv.StartTime ;
                    EndTime = pdv.EndTime ;
                    CycleDuration = pdv.CycleDuration;
                    CycleUnit=pdv.CycleUnit;
                    CronExpression = pdv.CronExpression;
                    
                    ppvTable = new Hashtable();
                    arrayEnumer = ppvArray.GetEnumerator();
                    pollingId = pdv.PollingId;
                    while (arrayEnumer.MoveNext())
                    {
                        // The cast throws InvalidCastException if the list holds any other type.
                        PollingPropertyValue ppv = (PollingPropertyValue)arrayEnumer.Current;
                        // String != compares values, not references, so equal ids from separate
                        // string objects still match.
                        if (pollingId != ppv.PollingId)
                            continue;
                        
                        int id = 0;
                        string param = null;
                        id = ppv.PropertyId;
                        // A property id of zero is skipped rather than stored.
                        if (id== 0)
                            continue;
                        // Hashtable.Add throws ArgumentException when two matching items share a
                        // PropertyId, which stops the load partway.
                        param = ppv.IdParam;
				        // properties info
                        ppvTable.Add(id,param);
                        // Set only when at least one item is stored, so an empty or fully filtered
                        // list leaves the flag false.
                        propertyHasBeenSet = true;
                    }
        }

        /// <summary>
        /// Resets StartTime to the current local time truncated to whole milliseconds; there are
        /// 10,000 ticks per millisecond, and because the Unix-epoch tick offset is itself a
        /// multiple of 10,000, subtracting and adding it back leaves the result the same as
        /// truncating Now.Ticks. Example: ticks ending in 12345678 become ticks ending in 12340000.
        /// The new duration and unit replace the old ones without any check.
        /// </summary>
        public void SetInterval(int duration, string unit) 
        {
            // reset startTime
            StartTime = new DateTime((DateTime.Now.Ticks - 621355968000000000L) / 10000L * 10000L + 621355968000000000L);
            CycleDuration = duration;
            CycleUnit = unit;
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException if the id is already present, so an existing
        /// parameter has to be deleted before a new one is added.
        /// </summary>
        public void AddProperty(int id, object idparam)
        {
            ppvTable.Add(id, idparam);
            propertyHasBeenSet = true;
        }

        public void DeleteProperty(int id)
        {
            // Hashtable.Remove does nothing for an id that is absent, yet the flag below is still
            // set to true.
            ppvTable.Remove(id);
            propertyHasBeenSet = true;
        }
    }
}
