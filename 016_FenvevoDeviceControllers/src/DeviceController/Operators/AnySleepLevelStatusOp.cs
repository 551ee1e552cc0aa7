/*
 * Reads and writes the on/off sleep status of one status type through two keyed tables. The first
 * table lists type values and the second lists states. GetProperty fetches both tables into
 * cxDataArray. toRequestResult then finds the first entry whose type equals STATUS_TYPE and turns
 * the state at the same position into "On" or "Off". SetProperty turns "On"/"Off" into 1/0,
 * fetches only the type table, and writes the state at the matching position plus one. cxDataArray
 * is rebuilt at the start of every get or set and filled by the two send helpers, so
 * toRequestResult depends on those fetches having run first.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class AnySleepLevelStatusOp : OperatorImpl
    {
        /// <summary>
        /// Type value searched for in the type table; fixed by the constructor, e.g. 6 when a
        /// subclass passes StatusType.ParallelInterface.
        /// </summary>
        private readonly int STATUS_TYPE;

        private const string OFF_STATUS = "Off";
        private const string ON_STATUS = "On";

        private const int VALUE_OFF = 0;
        private const int VALUE_ON = 1;

        /// <summary>
        /// These values are compared as integers against the entries of the type table; callers
        /// cast one of them to int for the constructor.
        /// </summary>
        public enum StatusType { Network = 0, USBcable = 1, RAMdisk = 2, Cardreader = 3, OptinNIC = 4, FAX = 5, ParallelInterface = 6, Application = 9, JobSeparator = 10 }
        public enum MemoryPresent { Yes = 1, No = 0 }

        /// <summary>
        /// Checked before anything else in SetProperty: when false, a set returns OP_NOT_SUPPORTED
        /// even for invalid input, and nothing is sent.
        /// </summary>
        protected bool AllowSet
        {
            get { return this.isAllowSet; }
            set { this.isAllowSet = value; }
        }
        /// <summary>
        /// Key order must match the INDEX_ constants, because the send helpers use one index both
        /// to pick the key and to choose the cxDataArray slot for the reply.
        /// </summary>
        private readonly string[] keys = null;

        private const int INDEX_DEEPSLEEPSETTINGTYPE = 0;
        private const int INDEX_DEEPSLEEPSETTINGSTATE = 1;

        /// <summary>
        /// One slot per key; it is replaced by each get or set and holds the last reply for each
        /// key.
        /// </summary>
        private ContextData[] cxDataArray = null;

        private bool isAllowSet = true;


        public AnySleepLevelStatusOp(int propID, int statusType)
        {
            this.propID = propID;
            this.STATUS_TYPE = statusType;
            this.keys = new string[] {
                "kmDeepSleepSettingType",
                "kmDeepSleepSettingState"
            };

        }


        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp"};
        }


        /// <summary>
        /// Returns null when IsValid fails. Sends two GETs in turn and stops at the first error. An
        /// OP_UNEXPECTED_RESPONSE error becomes an empty-string result; any other error is returned
        /// unchanged.
        /// </summary>
        public override RequestResult GetProperty(Object idparam)
        {
            if(!IsValid())
            {
                return null;
            }

            this.cxDataArray = new ContextData[this.keys.Length];

            RequestResult res = this.SendMessage(INDEX_DEEPSLEEPSETTINGTYPE, (Hashtable)idparam, target, null);
            if (res != null)
            {
                if ((res is ErrorResult) && ((ErrorResult)res).getError() == Operator_Fields.OP_UNEXPECTED_RESPONSE) return new RequestResult(""); else return res;
            }
            else
            {
                res = this.SendMessage(INDEX_DEEPSLEEPSETTINGSTATE, (Hashtable)idparam, target, null);
                if (res != null)
                {
                    if ((res is ErrorResult) && ((ErrorResult)res).getError() == Operator_Fields.OP_UNEXPECTED_RESPONSE) return new RequestResult(""); else return res;
                }
                else
                {
                    // Both tables are now loaded, so toRequestResult can pair the type and state
                    // entries by position.
                    return toRequestResult(false);
                } 
            }
        }


        /// <summary>
        /// The checks run in order: AllowSet, then IsValid (which returns null), then writability,
        /// then a string value, then "On"/"Off".
        /// </summary>
        public override RequestResult SetProperty(Object idparam, Object value)
        {
            if (!this.AllowSet)
            {
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }

            if(!IsValid())
            {
                return null;
            }
            if(!isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            if(!(value is string))
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // A case-sensitive match: "On" gives 1, "Off" gives 0, and any other string (for
            // example "on") gives null, which returns OP_INVALID_PARAMETER.
            value = this.setStatus(value);
            if (value == null)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            //Get network settings and get HR Device index
            this.cxDataArray = new ContextData[this.keys.Length];

            RequestResult res = this.SendMessage(INDEX_DEEPSLEEPSETTINGTYPE, (Hashtable)idparam, target, null);
            if (res != null)
            {
                return res;
            }
            else
            {
                int count = cxDataArray[INDEX_DEEPSLEEPSETTINGTYPE].Count;
                int i = 0;
                for (; i < count; ++i)
                {
                    int hrDeviceType = cxDataArray[INDEX_DEEPSLEEPSETTINGTYPE].getIntegerAt(i);
                    if (hrDeviceType == this.STATUS_TYPE)
                    {
                        // The state is written with index i + 1, so a match at loop position 0
                        // writes state index 1 and a match at position 2 writes index 3.
                        res = this.sendMessage(INDEX_DEEPSLEEPSETTINGSTATE, (Hashtable)idparam, target, value, i + 1);
                        if (res != null)
                        {
                            return res;
                        }
                        // Only the first entry with a matching type is written.
                        break;
                    }
                }

                // The loop ran to the end without a match, which also covers an empty type table
                // (count 0).
                if (i == count) return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

                return toRequestResult(true);

            }
        }


        /// <summary>
        /// Maps 1 to "On" and 0 to "Off"; any other state gives null, which becomes the value of
        /// the returned result.
        /// </summary>
        private string getStatus(int iValue)
        {
            if (VALUE_ON.Equals(iValue))
            {
                return ON_STATUS;
            }
            else if (VALUE_OFF.Equals(iValue))
            {
                return OFF_STATUS;
            }
            else
            {
                return null;
            }
        }
        private object setStatus(object value)
        {
            if (ON_STATUS.Equals(value))
            {
                return VALUE_ON;
            }
            else if (OFF_STATUS.Equals(value))
            {
                return VALUE_OFF;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// For a set, returns an empty-string success result without reading the tables. For a get,
        /// scans the type table and reads the state at the same position i, so the state table must
        /// have at least as many entries. With no matching type it returns OP_NOT_SUPPORTED.
        /// </summary>
        protected virtual RequestResult toRequestResult(bool isSetOperation)
        {
            string result = "";

            if (!isSetOperation)
            {
                int count = cxDataArray[INDEX_DEEPSLEEPSETTINGTYPE].Count;
                int i = 0;
                for (; i < count; ++i)
                {
                    int hrDeviceType = cxDataArray[INDEX_DEEPSLEEPSETTINGTYPE].getIntegerAt(i);       //enum値(be trusted)
                    if (hrDeviceType == this.STATUS_TYPE)
                    {
                        int hrDeviceState = cxDataArray[INDEX_DEEPSLEEPSETTINGSTATE].getIntegerAt(i);               //enum値(be trusted)
                        result = this.getStatus(hrDeviceState);
                        break;
                    }
                }
                
                if(i == count) return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }
            

            return new RequestResult(result);
        }


        /// <summary>
        /// Builds a GET for keys[index] and appends any given indexes in order. It stores the reply
        /// in cxDataArray[index], then returns an ErrorResult if the context reports an error, or
        /// null on success. Both callers pass null indexes, so each GET asks for a whole table.
        /// </summary>
        private RequestResult SendMessage(int index, Hashtable idparam, Target dt, int [] indexes)
        {
            AdaptorMessage make_key = AdaptorMessage.create(adaptor);
            make_key.Key = keys[index];
            make_key.setType(AdaptorMessage.GET);
            make_key.setParameter(idparam);

            if (indexes != null && indexes.Length > 0)
            {
                foreach (int i in indexes)
                {
                    make_key.addIndex(i);
                }
            }

            this.cxDataArray[index] = this.context.sendMessage(this.adaptor, dt, make_key);

            ErrorObject error = this.context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }

            return null;
        }


        /// <summary>
        /// With a value, builds a SET that carries hrDeviceIndex as its only index. With a null
        /// value, builds a GET with no index. The reply is stored in cxDataArray[index], and errors
        /// are reported the same way as in SendMessage.
        /// </summary>
        private RequestResult sendMessage(int index, Hashtable idparam, Target dt, Object value, int hrDeviceIndex)
        {
            AdaptorMessage send_key = AdaptorMessage.create(adaptor);
            send_key.Key = keys[index];
            if (value != null)
            {
                send_key.setType(AdaptorMessage.SET);
                send_key.addIndex(hrDeviceIndex);
                send_key.setParameter(idparam);
                send_key.Value = value;
            }
            else
            {
                send_key.setType(AdaptorMessage.GET);
                send_key.setParameter(idparam);
            }
            this.cxDataArray[index] = context.sendMessage(this.adaptor, dt, send_key);

            ErrorObject error = this.context.getError();
            if(error.Error)
            {
                return new ErrorResult(error);
            }

            return null;
        }
    }
}
