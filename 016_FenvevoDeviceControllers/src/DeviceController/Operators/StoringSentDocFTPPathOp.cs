/*
 * String setting handled entirely by TemplateStringOp with the given key and index.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class StoringSentDocFTPPathOp : TemplateStringOp {
		public  StoringSentDocFTPPathOp() : base(6761, "kmStoreSendingOriginalImageFTPsettingPathName", 1) {
		}
	}
}
