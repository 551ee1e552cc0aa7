/*
 * Reads and writes the high compression PDF image quality as an integer through TemplateIntOp,
 * with a name table for the values. Reads go straight to the base. Each write first queries
 * ScanHcpdSupportOp on the same model, adaptor and target, and goes ahead only when that query
 * reports "Yes".
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Adaptors;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Get and set image quality for HCPDF: KIP_CS_FUNCTION_SPEC.doc
    ///   (Base Function control: High Compression PDF)
    /// 
    /// Response values:
    ///   0 => OFF
    ///   1 => Compression Ratio Priority
    ///   2 => Standard
    ///   3 => Quality Priority
    /// </summary>
    public class HcpdfImageQualityOp : TemplateIntOp
    {
        public HcpdfImageQualityOp() :
            base(OperatorConstants.KM_SCAN_HCPDF_QUALITY,
                 OperatorConstants.KM_SCAN_HCPDF_QUALITY_KEY,
                 Controller_Fields.TYPE_C_KIP)
        {
            // Names for codes 1 to 3 only; setValuesTable hands them to the template for value
            // conversion.
            Dictionary<int, string> values = new Dictionary<int, string>();
            values[1] = "Compression Ratio Priority";
            values[2] = "Standard";
            values[3] = "Quality Priority";

            this.setValuesTable(values);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            ScanHcpdSupportOp hcSupportOp = new ScanHcpdSupportOp();
            hcSupportOp.init(this.modelName, OperatorConstants.KM_SCAN_HCPDF_SUPPORT);
            hcSupportOp.SetAdaptor(this.adaptor);
            hcSupportOp.SetTarget(this.target);

            // An error reply is returned unchanged. A null reply, a null string or any string
            // other than "Yes" (such as "No") gives OP_NOT_SUPPORTED.
            RequestResult reqResult = hcSupportOp.GetProperty(idparam);
            if (reqResult != null)
            {
                if (reqResult.isError())
                    return reqResult;
                else if ((reqResult.StringValue == null) || (!reqResult.StringValue.Equals("Yes")))
                    return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }
            else
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            return base.SetProperty(idparam, value);
        }
        
    }
}
