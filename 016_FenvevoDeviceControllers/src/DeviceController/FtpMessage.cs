/*
 * Adaptor message type for FTP that adds no members of its own.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController
{
	public class FtpMessage : AdaptorMessage
	{
		#region Constructor
		public FtpMessage()
		{
		}
		#endregion
	}
}
