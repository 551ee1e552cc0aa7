/*
 * Fax monitor volume handled by TemplateIntOp, except that a write first reads the fax firmware
 * through FaxFirmwareOp (property 5020). The write goes ahead only if that read returns a
 * non-empty string; otherwise the result is OP_NOT_SUPPORTED.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	class FaxMonitorVolumeOp : TemplateIntOp {

		public FaxMonitorVolumeOp()
			: base(5058, "kmFaxDeviceLMvolumeLevel", 4) {
		}

		public override RequestResult SetProperty(Object idparam, Object value) {
			FaxFirmwareOp op = new FaxFirmwareOp();
			op.init(modelName, 5020);
			op.SetAdaptor(adaptor);
			op.SetTarget(target);
			RequestResult res = op.GetProperty(idparam);

			if (res != null && !res.isError() && !string.IsNullOrEmpty(res.StringValue)) {
				return base.SetProperty(idparam, value);
			}
			else {
				return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
			}
		}
	}
}
