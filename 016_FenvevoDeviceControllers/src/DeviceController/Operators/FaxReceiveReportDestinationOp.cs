/*
 * Reads and writes the kmFaxRxResultReportDestination string through TemplateStringOp.
 */
using Com.Jalrovik.NetAdmin.NACommon.DataMgmt;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class FaxReceiveReportDestinationOp : TemplateStringOp
	{
		const string faxRxResultReportOutputAhead = "kmFaxRxResultReportOutputAhead";
		
		#region FaxReceiveReportDestinationOp
		public FaxReceiveReportDestinationOp() : base(6216, "kmFaxRxResultReportDestination", 4)
		{
			// Passes 128 to the base class's length limit for values.
			setMaxLen(128);
		}
		#endregion

		#region SetProperty
		/// <summary>
		/// Defers entirely to TemplateStringOp.SetProperty.
		/// </summary>
		public override RequestResult SetProperty(object idparam, object value)
		{
			return base.SetProperty(idparam, value);
		}
		#endregion
	}
}
