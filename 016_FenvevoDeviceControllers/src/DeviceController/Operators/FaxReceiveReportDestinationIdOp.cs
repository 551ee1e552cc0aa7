/*
 * Reads and writes the integer kmFaxRxResultReportAddressID value through TemplateIntOp.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	///MIB⇒kmFaxRxResultReportAddressID
	public class FaxReceiveReportDestinationIdOp : TemplateIntOp
	{
		#region FaxReceiveReportDestinationIdOp
		public FaxReceiveReportDestinationIdOp() : base(6223, "kmFaxRxResultReportAddressID", 4)
		{
		}
		#endregion
		
		#region SetProperty
		/// <summary>
		/// Passes straight to the base class and adds no behaviour.
		/// </summary>
		public override RequestResult SetProperty(object idparam, object value)
		{	
			return base.SetProperty(idparam, value);
		}
		#endregion
	}
}
