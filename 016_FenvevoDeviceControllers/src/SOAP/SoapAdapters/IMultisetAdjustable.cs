namespace Fenvevo.Device.Controllers.SOAP.SoapAdapters
{
	/// <summary>
	/// A web-service adapter that KmwsDeviceController tells whether it writes as part of a
	/// multi-set (one session for all requests, every value sent).
	/// </summary>
	public interface IMultisetAdjustable
	{
		bool IsMultiset { get; set; }
	}
}
