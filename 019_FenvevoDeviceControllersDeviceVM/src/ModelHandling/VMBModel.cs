/*
 * Holds one device model's name, family type and mailbox limit as read from the model group file.
 * IsVMBSupported is true only when MaxEmails is above 0, so a missing max-emails attribute marks
 * the model unsupported.
 */
namespace Fenvevo.Device.Controllers.DeviceVMBController.ModelHandling
{
	public class VMBModel
	{
		#region --- private fields ---
		
        private string modelName;
        private string modelType;
        private int maxEmails;
		#endregion
		
		public VMBModel()
		{
		}
		
		public bool IsVMBSupported()
		{
			return maxEmails > 0;
		}
		
		#region --- public fields ---
		public string ModelName
		{
			get
			{
				return this.modelName;
			}
			set
			{
				this.modelName = value;
			}
		}
		
		public string ModelType
		{
			get
			{
				return this.modelType;
			}
			set
			{
				this.modelType = value;
			}
		}
		
		public int MaxEmails
		{
			get
			{
				return this.maxEmails;
			}
			set
			{
				this.maxEmails = value;
			}
		}
		#endregion
	}
}
