/*
 * Writes the device's list of allowed fax numbers as a string array of up to 20 characters per
 * entry. Empty entries are sent as a NUL string. Before writing, the list is trimmed to the row
 * count the device reports through a supported-parameter query.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    using Operators;

    public class FaxAllowedNumberOp : TemplateStringArrayOp
    {
        private UiSupportedParameterOp parametOp = new UiSupportedParameterOp();

        public FaxAllowedNumberOp()
            : base(6207, "kmFaxAllowedTel", 4)
        {
            setMaxLen(20);
        }

        protected override Object translateSetValue(Object value)
        {
            // An empty entry is sent as "\0" instead of an empty string.
            if (String.Empty.Equals(value.ToString()))
                return "\0";
            return value;
        }

        public override int init(string modelName, int propID)
        {
            // The inner parameter operator gets the same model and property ID so that SetProperty
            // can query it.
            parametOp.init(modelName, propID);
            return base.init(modelName, propID);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            RequestResult removedValue = null;

            // Retrive max attached rows that equipament support
            //   "Not support" is detected for UiSupportedParameterOp.GetProperty() at init()
            int maxSupportedAttached = 50;
            // The limit stays at 50 when the query returns null, an error or an empty vector, or
            // when parsing fails; any exception there is swallowed.
            try     
            {
                parametOp.SetPropertyID(2104341);
                RequestResult minRowResult = parametOp.GetProperty(idparam);
                if (minRowResult != null
                    && minRowResult.isError() == false && minRowResult.VectorValue.Count > 0)
                    maxSupportedAttached = int.Parse((string)minRowResult.VectorValue[0]);
            }
            catch {}

            // Remove the values in excess and reset to null in equipament.
            IList allowedNumberList = value as IList;
            // Walks from the last entry down to the limit. Trailing empty entries are removed. A
            // non-empty one stays and records OP_NOT_SUPPORTED. Example: limit 50 with 52 entries,
            // where index 51 is empty and index 50 is "123": index 51 is removed, index 50
            // remains, and the error is set.
            for (int index = allowedNumberList.Count -1 ;
                index >= maxSupportedAttached;
                --index)
            {
                if (!String.IsNullOrEmpty(allowedNumberList[index] as string))
                    removedValue = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
                else
                    allowedNumberList.RemoveAt(index);
            }

            RequestResult result = base.SetProperty(idparam, value);
            // The write still runs, but a recorded not-supported error is returned in place of its
            // result.
            return removedValue ?? result;
        }
    }
}
