/*
 * Exposes the fax firmware version as a read-only string property. The base result is passed
 * through unchanged, and it is also written to the debug log.
 */
using System;
using Fenvevo.Device.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class FaxFirmwareOp : TemplateStringOp
	{
		public FaxFirmwareOp()
			: base(OperatorConstants.KM_FAX_FIRMWARE_VERSION, 
					OperatorConstants.KM_FAX_FIRMWARE_VERSION_KEY, 
					Controller_Fields.TYPE_A_FX)
		{
			this.AllowSet = false;
		}

		public override RequestResult GetProperty(Object idparam)
		{
			RequestResult requestResult = base.GetProperty(idparam);
			// If the base result is null, getValue throws and the catch swallows it, so null is
			// still returned.
			try
			{
				log4net.ILog ar = log4net.LogManager.GetLogger("fenvevo.log");
				ar.DebugFormat("FaxFirmwareOp: getValue returning {0}", requestResult.getValue());
			}
			catch(Exception){}
			return requestResult;
		}

	}

}
