/*
 * Presents a fax reception port mode as one of four strings: DisabledOff, Off, Port 1 or Port 2.
 * The mode is built from two per-port values, where 2 means on and 1 means off. Reads go through
 * TemplateOp and come back through toRequestResult. Writes first read the current mode, then set
 * port 1 and port 2 in turn through the base at snmp indexes 1 and 2.
 */
using System.Collections;
using System;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxReceptionPortLimitationOp : TemplateOp
    {
        private const string ValDisOff = "DisabledOff";
        private const string ValOff = "Off";
        private const string ValPort1 = "Port 1";
        private const string ValPort2 = "Port 2";
        private const int portOn = 2;
        private const int portOff = 1;

        private const string portNumMib = "kmFaxDevicePortNum";

        public FaxReceptionPortLimitationOp() :base(6175, "kmFaxPortIncomExclusiveMode", 4)
        {
        }

        /// <summary>
        /// Fewer than two values means DisabledOff. Otherwise port 1 on gives Port 1, else port 2
        /// on gives Port 2, else Off. If both ports are on, Port 1 wins.
        /// </summary>
        protected override RequestResult toRequestResult(bool isSetOperation)
        {
            object value = null;
            ArrayList al = at.SubList;
            if (at.Count < 2)
                value = ValDisOff;
            else
            {
                int[] ends = new int[] { at.getIntAt((int)INDEX.INDEX_0), at.getIntAt((int)INDEX.INDEX_1) };
                if (ends[0] == portOn)
                    value= ValPort1;
                else if (ends[1] == portOn)
                    value= ValPort2;
                else value= ValOff;
            }
            return new RequestResult(value);
        }

        public override RequestResult GetProperty(object idparam)
        {
            return base.GetProperty(idparam);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            RequestResult requestResult = null;
            // A null value is rejected as an invalid parameter without reading the device.
            if (value != null)
            {
                string oldValue = ValDisOff;
                // If this read fails, oldValue stays DisabledOff, so any set other than
                // DisabledOff is then rejected.
                RequestResult tr = GetProperty(idparam);
                if (!tr.isError())
                {
                    oldValue = tr.getValue().ToString();
                }
                // DisabledOff can only be kept, never entered or left. Setting DisabledOff over
                // DisabledOff succeeds without a write, and any other value over DisabledOff is
                // invalid.
                if (value.Equals(ValDisOff) && oldValue.Equals(ValDisOff))
                    requestResult = new RequestResult();
                else if (oldValue.Equals(ValDisOff))
                    requestResult = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                else
                {
                    string newValue = value.ToString();
                    setSnmpIndex(1);
                    // Each port is on only for its own name. Off, or any other string, writes 1 to
                    // both ports, while Port 2 writes 1 to port 1 and 2 to port 2.
                    object objectValue = newValue == ValPort1 ? portOn : portOff;
                    requestResult = base.SetProperty(idparam, objectValue);
                    // Port 2 is not written if the port 1 write failed.
                    if (requestResult.isError())
                        return requestResult;
                    setSnmpIndex(2);
                    object objectValue1 = newValue == ValPort2 ? portOn : portOff;
                    requestResult = base.SetProperty(idparam, objectValue1);
                }
            }
            else
                requestResult = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            return requestResult;
        }
    } //end class
}
