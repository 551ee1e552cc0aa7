/*
 * Configures the base integer-array operation with id 5177, key "kmMediaMonoColorCounterItem" and
 * index 1, then turns AllowSet off.
 */
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class PrintedPageBySizeSingleCountOp : TemplateIntArrayOp
	{
	    private const string key = "kmMediaMonoColorCounterItem";
	    
		public PrintedPageBySizeSingleCountOp()
			: base(5177, key, 1)
		{
		    AllowSet = false;
		}
	}
}
