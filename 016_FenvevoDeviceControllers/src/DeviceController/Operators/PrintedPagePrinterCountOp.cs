/*
 * Reads the total sheet-out counter as a read-only integer. TYPE_NS_SNMP controllers use the
 * template read at SNMP index 1. TYPE_D_RC controllers read through RalvirixCounterOp, built from
 * this operator's model, property, adaptor and target. Any other logicType gives
 * OP_UNEXPECTED_RESPONSE.
 */
using System;
using Fenvevo.Device.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class PrintedPagePrinterCountOp : TemplateIntOp
	{
		public PrintedPagePrinterCountOp()
			: base(OperatorConstants.KM_CTLRHARDWARE_TOTAL_SHEET_OUT_COUNTER, 
					OperatorConstants.KM_CTLRHARDWARE_TOTAL_SHEET_OUT_COUNTER_KEY, 
					Controller_Fields.TYPE_NS_SNMP)
		{
			// The SNMP index applies to the base read; AllowSet false blocks writes.
			this.setSnmpIndex(1);
			AllowSet = false;
		}

		public override RequestResult GetProperty(Object idparam)
		{
			switch (this.logicType)
			{
				case Controller_Fields.TYPE_NS_SNMP:
					return base.GetProperty(idparam);

				// Counter 400 is read with RalvirixCounterOp on this controller type.
				case Controller_Fields.TYPE_D_RC:
					RalvirixCounterOp ro = new RalvirixCounterOp(this.modelName, this.propID, this.adaptor, this.target);
					return ro.GetProperty(new int[] { 400 });
			}

			return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
		}
	}
}
