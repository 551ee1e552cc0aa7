/*
 * Exposes the fax forward ECM setting as an integer property through TemplateIntOp, with values
 * tied to On3Off4Enum; it adds no behavior of its own.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// FaxForwardFaxEcmOp
	/// </summary>
	public class FaxForwardFaxEcmOp : TemplateIntOp
	{
		public FaxForwardFaxEcmOp()
			: base(OperatorConstants.KM_FAX_FORWARD_FAX_ECM, 
					OperatorConstants.KM_FAX_FORWARD_FAX_ECM_KEY, 
					Controller_Fields.TYPE_A_FX,
					typeof(Fenvevo.Device.Controllers.DeviceController.Operators.On3Off4Enum))
		{
		}
	}
}
