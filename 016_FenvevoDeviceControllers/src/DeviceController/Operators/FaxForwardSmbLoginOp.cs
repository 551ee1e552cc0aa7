/*
 * Exposes the fax forward SMB login name as a string property through TemplateStringOp, with 64
 * passed to setMaxLen.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// FaxForwardSmbLoginOp
	/// </summary>
	public class FaxForwardSmbLoginOp : TemplateStringOp
	{
		public FaxForwardSmbLoginOp()
			: base(OperatorConstants.KM_FAX_FORWARD_SMB_NAME,
					OperatorConstants.KM_FAX_FORWARD_SMB_NAME_KEY,
					Controller_Fields.TYPE_A_FX)
		{
			setMaxLen(64);
		}
	}
}
