/*
 * Fax speaker volume, read and written by TemplateIntOp. Writes are allowed only when
 * FaxFirmwareOp, initialised with property 5020, returns a non-error, non-empty string; otherwise
 * OP_NOT_SUPPORTED is returned.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	class FaxSpeakerVolumeOp : TemplateIntOp {

		public FaxSpeakerVolumeOp()
			: base(5057, "kmFaxDeviceSpkVolumeLevel", 4) {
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
