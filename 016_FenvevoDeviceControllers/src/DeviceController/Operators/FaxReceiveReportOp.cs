/*
 * Maps the kmFaxRxReportEnable integer to On3Off4Enum through TemplateIntOp.
 */
using Com.Jalrovik.NetAdmin.NACommon.DataMgmt;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class FaxReceiveReportOp : TemplateIntOp
	{
		#region FaxReceiveReportOp
		public FaxReceiveReportOp() : base(6211, "kmFaxRxReportEnable", 4, typeof(On3Off4Enum))
		{
		}
		#endregion
	}
}
