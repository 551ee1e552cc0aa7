/*
 * Reads and writes the input tray group mode as an integer at SNMP index 1 through TemplateIntOp;
 * its SetProperty override only forwards to the base write.
 */
using System;
using Fenvevo.Device.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class TrayGroupModeOp : TemplateIntOp
	{
		public TrayGroupModeOp()
			: base(OperatorConstants.KM_INPUT_GROUP_MODE,
					OperatorConstants.KM_INPUT_GROUP_MODE_KEY,
					Controller_Fields.TYPE_NS_SNMP)
		{
			this.setSnmpIndex(1);
		}

		public override RequestResult SetProperty(Object idparam, Object value)
		{
			return base.SetProperty(idparam, value);
		}
	}
}
