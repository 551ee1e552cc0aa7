/*
 * Integer operator for "kmscnOrientation" (property 6112, device index 3) that reads reply
 * position 1 and names values 1 and 2.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class ScanOrientationOp : TemplateIntOp
	{

		public ScanOrientationOp() : base(6112, "kmscnOrientation", 3)
		{
			setSnmpIndex(1);

			Dictionary<Int32, String> valuesTable = new Dictionary<Int32, String>();

			valuesTable[1] = "Top edge top";
			valuesTable[2] = "Top edge left";

			setValuesTable(valuesTable);
		}
	}
}
