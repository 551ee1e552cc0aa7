namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    ///  JPEG image Quality adjust
    /// </summary>
    public class PdfTiffJpegImageQualityOp : TemplateIntOp
    {
        /// <summary>
        /// Property 6116, kmscnJPEGcompressQuality, read and written as an integer by
        /// TemplateIntOp.
        /// </summary>
        public PdfTiffJpegImageQualityOp()
            : base(6116, "kmscnJPEGcompressQuality", 3)
        {
        }
    }
}
