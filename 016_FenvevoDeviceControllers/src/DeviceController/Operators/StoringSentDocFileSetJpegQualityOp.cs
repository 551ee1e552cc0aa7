/*
 * Integer operator binding 6769 to the store-sending JPEG quality OID at index 0.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class StoringSentDocFileSetJpegQualityOp : TemplateIntOp
    {
        public StoringSentDocFileSetJpegQualityOp()
            : base(6769, kmJobStatusOIDs.kmStoreSendingOriginalImageJPEGimageQuality, 0)
        {
        }
    }
}
