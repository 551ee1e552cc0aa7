/*
 * Binds kmStoreSendingOriginalImageFTPsettingPortNum to TemplateIntOp on fixed numbers, adding no
 * logic.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class StoringSentDocFTPPortNumberOp : TemplateIntOp
	{
	    public StoringSentDocFTPPortNumberOp()
            : base(6760, "kmStoreSendingOriginalImageFTPsettingPortNum", 1)
	    {
	    }
   }
}
