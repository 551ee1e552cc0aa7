/*
 * Exposes property 6181 as the integer value kmFaxForwardFileDataType, with template argument 4
 * and values mapped through FaxForwardFileFormat.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using FunctionOperator.jalrovik.device.snmp.oid.devcfg;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxForwardFileFormatOp : TemplateIntOp
    {

        public FaxForwardFileFormatOp()
            : base(6181, "kmFaxForwardFileDataType", 4, typeof(FaxForwardFileFormat))
		{
		}
	}
}
