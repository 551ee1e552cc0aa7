/*
 * Validates a time-of-day value written as "HH:mm" and allows reads and writes only when the
 * device reports a fax firmware version. translateSetValue returns the string unchanged when it is
 * well formed and in range, and null otherwise. GetProperty and SetProperty first build a
 * FaxFirmwareOp that shares this operator's model name, adaptor and target, and query the firmware
 * version option. They delegate to the base template only if that query returns a non-error result
 * with a non-empty string; otherwise they return OP_NOT_SUPPORTED.
 */
using System;
using Fenvevo.Core.Common;
using Fenvevo.Device.Common;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class JobReceptionTimeStartOp : TemplateStringOp
    {
       
        public JobReceptionTimeStartOp()
            : base((int)ObjDeviceProptyID.jobReceptionTimeStartOp,
            "kmOperationUnusableStartTimer",
            (int)LogicTypes.AUTOLOAD )
        {
        }

        /// <summary>
        /// Accepts only exactly five characters with a colon at index 2 and digits elsewhere, then
        /// checks the ranges, so "23:59" passes, "24:00" fails the hour check, and "9:30" fails the
        /// length check.
        /// </summary>
        protected override object translateSetValue(object value)
        {
            bool isValid = true;

            string strVal = value.ToString();

            isValid = isValid && strVal.Length == 5;

            // The isValid guard in the loop condition stops scanning at the first bad character.
            for (int i = 0; (isValid) && i < strVal.Length; i++)
            {
                if (i == 2)
                    isValid = isValid && (strVal[i] == ':');
                else
                    isValid = isValid && Char.IsDigit(strVal[i]);
            }

            if (isValid)
            {
                // Int32.Parse cannot throw here, because the loop has already shown that positions
                // 0, 1, 3 and 4 are digits.
                int hours = Int32.Parse(strVal.Substring(0, 2));
                int minutes = Int32.Parse(strVal.Substring(3, 2));

                isValid = isValid && hours < 24 && minutes < 60;
            }
            
            return isValid ? strVal : null;
        }
        public override RequestResult GetProperty(object idparam)
        {

            FaxFirmwareOp firmwareOp;
            firmwareOp = new FaxFirmwareOp();
            firmwareOp.init(this.modelName, (int)ObjDeviceProptyID.firmwareVersionOption);
            firmwareOp.SetAdaptor(this.adaptor);
            firmwareOp.SetTarget(this.target);
            RequestResult firmwareOpResult;
            firmwareOpResult = firmwareOp.GetProperty(idparam);
             // A null result, an error result or an empty version string all count as "no fax
             // firmware", and the base read is then skipped.
             if (firmwareOpResult != null && !firmwareOpResult.isError() && !String.IsNullOrEmpty(firmwareOpResult.StringValue))
             {
                 return base.GetProperty(idparam);
             }
             else
             {
                 return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
             }
        }
        /// <summary>
        /// Uses the same firmware probe as GetProperty, so a value is written only under the same
        /// condition as it is read.
        /// </summary>
        public override RequestResult SetProperty(object idparam, object value)
        {
            FaxFirmwareOp firmwareOp;
            firmwareOp = new FaxFirmwareOp();
            firmwareOp.init(this.modelName, (int)ObjDeviceProptyID.firmwareVersionOption);
            firmwareOp.SetAdaptor(this.adaptor);
            firmwareOp.SetTarget(this.target);
            RequestResult firmwareOpResult;
            
            firmwareOpResult = firmwareOp.GetProperty(idparam);

            if (firmwareOpResult != null && !firmwareOpResult.isError() && !String.IsNullOrEmpty(firmwareOpResult.StringValue))
            {
                return base.SetProperty(idparam, value);
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }
        }
    }
}
