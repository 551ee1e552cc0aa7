namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// <para>Purpose : Operator Class for StapleCount identifier
    /// The class is used to obtain the remaining count of staple pins on the staplers of the device.
	/// </para>
	/// </summary>
	public class StaplePinOp : TemplateIntArrayOp
	{

	    /// <summary>
	    /// Names the raw readings -3, -2 and 0; any other value has no name in this enum.
	    /// </summary>
	    public enum StaplePinValues {
	      AtLeastOne = -3,
	      AddPin = -2,
	      Blank = 0
	    }

	    public StaplePinOp() : base(5453, "kcprtStaplerConsumableState", 1, typeof(StaplePinValues)) {}
	}
}
