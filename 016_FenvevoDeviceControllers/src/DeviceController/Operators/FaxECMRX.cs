/*
 * Writes the fax ECM receive setting for one or two fax ports, each through the base integer-array
 * operator with a 1-based port index. When two values are given, it first reads a second-port
 * firmware property. If that read fails or comes back empty, the second value is not written and a
 * not-supported error takes its place. Errors from the port writes are gathered into an extended
 * result.
 */
using Fenvevo.Core;
using Fenvevo.Core.Adaptors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    class FaxECMRX: TemplateIntArrayOp
    {
        public FaxECMRX()
            : base(6238, "kmFaxPortEcmRx", 4, typeof(On3Off4Enum))
        {
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            ar.Debug("Start Set Property for FaxECMRX");
            RequestResult requestResult = new RequestResult();
            List<RequestResult> result = new List<RequestResult>();
            ErrorResult fwResult = null;
            string tblindex = "index";
            // A single string is wrapped as a one-element list, so the loop below handles both
            // input forms the same way.
            if (value is string)
            {
                value = new List<string> { (string)value };
            }

            IEnumerable array = (IEnumerable)value;
            if (array.Cast<object>().Count() == 2)
            {
                FaxPort2FirmwareOp fwOpp = new FaxPort2FirmwareOp();
                fwOpp.init(modelName, 5312);
                fwOpp.SetAdaptor(adaptor);
                fwOpp.SetTarget(target);

                RequestResult fw = fwOpp.GetProperty(null);
                if (fw == null || fw.isError() || string.IsNullOrEmpty(fw.getValue().ToString()))
                    fwResult = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED); //->Nếu ko get đc thì báo lỗi trả ra cho SetProperties
            }

            int iterator = 0;
            // The "index" entry is written into the caller's own table before each base call, so
            // the same table carries position 1 and then position 2.
            Hashtable tb = (Hashtable)idparam;
            foreach (object val in array)
            {
                iterator++;
                if (iterator == 2 && fwResult != null) // đối với set phần thứ 2 mà có lỗi từ hàm fw
                {
                    result.Add(fwResult); //add  lỗi vào result
                }
                else
                {
                    // A null entry is skipped and adds nothing to the result list.
                    if (val != null)
                    {
                        tb[tblindex] = iterator;
                        ar.Debug(string.Format("Set value= {0} ", val.ToString()));
                        result.Add(base.SetProperty(tb, val));
                    }

                }
            }

            bool extendedError = result.Where(res => res.isError()).Count() > 0;
            if (extendedError || fwResult != null)
            {
                requestResult.IsExtendedResult = true;
                requestResult.ExtendedErrorObject = new ArrayList(result);
            }
            // With no port errors the caller gets a success result with a null value. Otherwise
            // the per-port results travel in ExtendedErrorObject.
            return extendedError ? requestResult : new RequestResult(null);
        }
    }
}
