/*
 * Exposes the scan color mode (property 6114) as an integer choice among six labelled modes and
 * keeps a nested ScanFileFormatOp in step with it. init, SetAdaptor and SetTarget reach the format
 * op before the base class. A set reads the current file format, switches the format to TIFF,
 * writes the color mode, and then puts the earlier format back. The color-mode result is returned
 * whatever happens to the format.
 */
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ColorSelectionSendStoreOp : TemplateIntOp
    {
        private readonly ScanFileFormatOp formatOp = new ScanFileFormatOp();

        
        public ColorSelectionSendStoreOp() : base(6114, "kmscnColorMode", 3)
        {
            Dictionary<int, string> valuesTable = new Dictionary<int, string>();
            valuesTable[1] = "Monochrome";
            valuesTable[2] = "Grayscale";
            valuesTable[3] = "Auto Color";
            valuesTable[4] = "Full Color";
            valuesTable[5] = "Auto Color(Color/Gray)";
            valuesTable[6] = "Auto Color(Color/Mono)";
            setValuesTable(valuesTable);
        }

        public override int init(string modelName, int propID)
        {
            formatOp.init(modelName, propID);
            return base.init(modelName, propID);
        }

        public override void SetAdaptor(Adaptor adaptor)
        {
            formatOp.SetAdaptor(adaptor);
            base.SetAdaptor(adaptor);    
        }

        public override void SetTarget(Target target)
        {
            formatOp.SetTarget(target);
            base.SetTarget(target);   
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            RequestResult lastFormatResult = formatOp.GetProperty(idparam);
            RequestResult currentFormatResult = formatOp.SetProperty(idparam, "TIFF");
            RequestResult result = base.SetProperty(idparam, value);
            // The earlier format is restored only if it was read without error and the TIFF switch
            // succeeded; otherwise the format stays as the switch attempt left it.
            if (lastFormatResult != null && !(lastFormatResult is ErrorResult)
                && !(currentFormatResult is ErrorResult))
            {
                formatOp.SetProperty(idparam, lastFormatResult.StringValue);
            }
            return result;
        }
    }
}
