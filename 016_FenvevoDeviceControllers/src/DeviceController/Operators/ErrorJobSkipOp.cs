namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Description of ErrorJobSkipOp.
	/// </summary>
	public class ErrorJobSkipOp : TemplateIntOp
	{
		/// <summary>
		/// The value is read as On1Off0Enum, which maps On to 1 and Off to 0.
		/// </summary>
		public ErrorJobSkipOp():base(5147, "kmJobSkipMode", 1 , typeof(On1Off0Enum)){}
	}
}
