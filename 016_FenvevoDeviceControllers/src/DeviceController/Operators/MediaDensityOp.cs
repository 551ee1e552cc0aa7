using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
	/// operator class for the operator 0x1580 (Media_Density)
	/// </summary>
	public class MediaDensityOp : TemplateMediaOp
	{
        /// <summary>
        /// Constructor for MediaDensityOp with protocol exchange index =1 to get default values for operator property id 0x1580
        /// </summary>
		public MediaDensityOp()
            : base(0x1580, "kcprtMediaDensity", 1)
		{        
        }
	}
}
