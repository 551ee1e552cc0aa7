/*
 * Integer auto-load operator for property 6115. It allows a set only when the device reports a fax
 * firmware version.
 */
using log4net;
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class FaxOutgoResolutionOp : TemplateIntAutoLoadOp {
		private UiSupportedParameterOp parametOp = new UiSupportedParameterOp();
		private ILog log = LogManager.GetLogger("fenvevo.log");
		public FaxOutgoResolutionOp() 
			: base(6115, "kmFaxOutgoResolution", 4, 0x201B79) {
		}
		/// <summary>
		/// A FaxFirmwareOp for property 5020 is set up with this operator's model, adaptor and
		/// target. Its version is read first.
		/// </summary>
		override public RequestResult  SetProperty(System.Object idparam, System.Object value) {			
			FaxFirmwareOp productMainOp = new FaxFirmwareOp();
			productMainOp.init( modelName, 5020 );
			productMainOp.SetAdaptor( adaptor );
			productMainOp.SetTarget( target );
			RequestResult wsresult = productMainOp.GetProperty( idparam );
			// A null result, an error result or an empty version string all give OP_NOT_SUPPORTED,
			// and nothing is written.
			if ( wsresult != null && !wsresult.isError() && !string.IsNullOrEmpty( wsresult.StringValue )) {
				log.Debug("FaxOutgoResolutionOp.SetProperty " + value );
				return base.SetProperty( idparam, value );
			} else {
				return new ErrorResult( Operator_Fields.OP_NOT_SUPPORTED );
			}
		}
	}
}
