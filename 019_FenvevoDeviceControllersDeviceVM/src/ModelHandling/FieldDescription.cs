namespace Fenvevo.Device.Controllers.DeviceVMBController.ModelHandling
{
	/// <summary>
	/// Holds a field description - length and character set.
	/// </summary>
	public class FieldDescription
	{
		/// <summary>
		/// Stays 0 when the len attribute is missing. CharacterSet stays null when chars is
		/// missing.
		/// </summary>
		private int length = 0;
		private string characterSet;

		public int Length
		{
			get
			{
				return this.length;
			}
			set
			{
				this.length = value;
			}
		}
		
		public string CharacterSet
		{
			get
			{
				return this.characterSet;
			}
			set
			{
				this.characterSet = value;
			}
		}
	}
}
