/*
 * Sets the scan color mode through a companion file-format operator that gets the same model,
 * adaptor and target: the current format is read, forced to TIFF, the color mode is written, then
 * the earlier format is restored.
 */
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScanColorOp : TemplateIntOp
    {

        private readonly ScanFileFormatOp formatOp = new ScanFileFormatOp();

        public ScanColorOp()
            : base(6103, "kmscnColorMode", 3)
        {
            // Keys 1 to 4 map device integers to the mode names handed to setValuesTable.
            Dictionary<int, string> statusTable = new Dictionary<int, string>();
            statusTable[1] = "Monochrome";
            statusTable[2] = "Grayscale";
            statusTable[3] = "Autocolor";
            statusTable[4] = "Full Color";
            this.setValuesTable(statusTable);

        }


        public override int init(string modelName, int propID)
        {
            // The companion always uses property 6106, whatever propID the caller passes.
            formatOp.init(modelName, 6106);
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

            RequestResult colorModeResult = formatOp.GetProperty(idparam);
            RequestResult tiffResult = formatOp.SetProperty(idparam, "TIFF");

            RequestResult result = base.SetProperty(idparam, value);

            // The saved format is written back only if it was read without error and the TIFF
            // write succeeded; the color mode result is returned either way.
            if (colorModeResult != null && !(colorModeResult is ErrorResult) && !(tiffResult is ErrorResult))
                formatOp.SetProperty(idparam, colorModeResult.StringValue);

            return result;
        }
    }
}
