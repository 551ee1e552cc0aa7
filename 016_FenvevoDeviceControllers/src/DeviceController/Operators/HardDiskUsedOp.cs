using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	/// <summary>
	/// <para>Purpose : It gives information about the percentage of Hard Disk that is used.
	/// To Display more Information please refer "Google Docs": DeviceControllers/Documentation/Generic - Operator Specification
	/// </para>
	/// </summary>
	
	public class HardDiskUsedOp : AnyMemorySizeOp {
		/// <summary>
		/// get the value of hard disk used
		/// </summary>
		public HardDiskUsedOp():base(propertyID,"kcprtMemoryDeviceUsedSize",LOCATIONS,TYPE) {
	  }
	  /// <summary>
	  /// This is populated based upon the locations describet "GDocs":DeviceControllers/Documentation/Generic - Operator Specification
	  /// </summary>
		private static readonly int propertyID = 5083;
		/// <summary>
		/// Static fields are initialised before any instance exists, so the base constructor call
		/// above receives these values even though they are declared below it.
		/// </summary>
		private static readonly int[] LOCATIONS = new int[]{5,7,8};
		private static readonly int TYPE = 4;
	}
}
