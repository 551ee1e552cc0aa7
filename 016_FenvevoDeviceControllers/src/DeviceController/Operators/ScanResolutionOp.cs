namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// kmscnReaderResolution: KIP_CS_FUNCTION_SPEC.doc
    /// 
    /// Response values:
    ///   0 => 72x72 dpi
    ///   1 => 96x96 dpi
    ///   2 => 150x150 dpi
    ///   3 => 200x200 dpi
    ///   4 => 300x300 dpi
    ///   5 => 400x400 dpi
    ///   6 => 600x600 dpi
    ///   7 => 75x75 dpi
    ///   8 => 240x240 dpi
    ///   9 => 9601x9502 dpi
    ///   10 => 100x100 dpi
    ///   11 => 45 x 45 dpi
    /// </summary>
    public class ScanResolutionOp : TemplateIntAutoLoadOp
    {
        /// <summary>
        /// Binds the scan reader resolution to the KIP controller type; the numeric argument is
        /// passed to the auto-load base as given, and device codes map to resolutions as listed
        /// above.
        /// </summary>
        public ScanResolutionOp():base(OperatorConstants.KM_SCAN_RESOLUTION,
                              OperatorConstants.KM_SCAN_READER_RESOLUTION_KEY,
                              Controller_Fields.TYPE_C_KIP,
                              2104175)
        {
        }
    }
}
