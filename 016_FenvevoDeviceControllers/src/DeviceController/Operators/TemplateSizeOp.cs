/*
 * Extends the integer array template with unit handling for custom size values. Before every get
 * or set, CheckUnit reads the unit key and sets isUnitInMM. parseSetValue and convertGetValue then
 * use that flag to scale each value by 2.54. The two protected helpers give subclasses a range
 * test with a tolerance of DeltaSize and a clamp.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class TemplateSizeOp : TemplateIntArrayOp
    {

        const int DeltaSize = 100;
        private const double InchToMm = 2.54;
        private const double MmToInch = 1 / 2.54;

        private string unitKey = "kmprnCustomMediaSizeUnit";
        private bool isUnitInMM = false;

        public TemplateSizeOp(int propId, string key, int deviceIndex, string unitKey)
            : base(propId, key, deviceIndex)
        {
            this.unitKey = unitKey;
            UseIndexes = true;
        }

        public void CheckUnit(object idparam)
        {
            // Reset first, so a failed or skipped unit read leaves values unscaled; a null unitKey
            // always means no scaling.
            isUnitInMM = false;
            if (unitKey != null)
            {
                ContextData cx = null;
                RequestResult result = sendMessage(ref cx, unitKey, 2, null, (Hashtable)idparam, target, null);
                // A null result counts as success. The first integer of the reply is the unit, and
                // 4 marks millimetres.
                if (result == null || !result.isError())
                {
                    int unit = cx.getIntAt(0);
                    //mm
                    if (unit == 4)
                        isUnitInMM = true;
                }
            }
        }

        public override RequestResult GetProperty(object idparam)
        {
            CheckUnit(idparam);
            return base.GetProperty(idparam);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            CheckUnit(idparam);
            return base.SetProperty(idparam, value);
        }

        protected override void parseSetValue(ref object o)
        {
            base.parseSetValue(ref o);
            if (isUnitInMM && o != null && o is Int32)
            {
                int intVal = (int)o;
                // Multiplies by 2.54 and rounds, so 10 becomes 25.
                int convertedVal = (int)Math.Round(intVal * InchToMm);
                o = convertedVal;
            }
        }

        protected override object convertGetValue(Int32 val)
        {
            // -1 from the device is reported as null, before any scaling.
            if (val == -1)
                return null;

            // Divides by 2.54 and rounds, the reverse of parseSetValue, so 254 becomes 100.
            if (isUnitInMM)
                val = (int)Math.Round(val * MmToInch);
            return val;
        }

        protected bool IsValueInRangeWithDelta(int value, int minimumValue, int maximumValue)
        {
            // With a range of 1000 to 4000, values from 900 to 4100 pass.
            return (value >= minimumValue - DeltaSize) && (value <= maximumValue + DeltaSize);
        }

        protected int GetValueInRange(int value, int minimumValue, int maximumValue)
        {
            if (value < minimumValue)
                return minimumValue;
            if (value > maximumValue)
                value = maximumValue;

            // A value at the maximum is rounded down through the other scale in steps of 1000. For
            // example, 4320 times 2.54 is 10972.8, which floors to 10 thousands, and 10000 divided
            // by 2.54 truncates to 3937.
            if (value == maximumValue)
            {
                value = (int)Math.Floor((value * InchToMm) / 1000.0);
                value = (int)((value * 1000.0) / InchToMm);
            }
            return value;
        }
    }
}
