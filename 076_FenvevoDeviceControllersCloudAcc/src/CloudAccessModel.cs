/*
 * Plain settable description of a model: its name, a maximum count of cloud access entries, and
 * one support flag for each entry attribute.
 */
namespace Fenvevo.Device.Controllers.CloudAccessController
{
	public class CloudAccessModel
	{
		private string modelName;
		private int maxCloudAccess;
		/// <summary>
		/// The flags follow the five attribute names used by CloudAccessObj: id, name, name-kana,
		/// host name and port. This class only stores the flags and checks nothing against them.
		/// </summary>
		private bool isCloudIdSupported;
		private bool isCloudNameSupported;
		private bool isCloudNameKanaSupported;
		private bool isCloudHostNameSupported;
		private bool isCloudPortNumberSupported;
		public string ModelName
		{
			get { return modelName; }
			set { modelName = value; }
		}
		
		public int MaxCloudAccess
		{
			get { return maxCloudAccess; }
			set { maxCloudAccess = value; }
		}
		public bool IsCloudIdSupported
		{
			get { return isCloudIdSupported; }
			set { isCloudIdSupported = value; }
		}
		public bool IsCloudNameSupported
		{
			get { return isCloudNameSupported; }
			set { isCloudNameSupported = value; }
		}
		public bool IsCloudNameKanaSupported
		{
			get { return isCloudNameKanaSupported; }
			set { isCloudNameKanaSupported = value; }
		}
		public bool IsCloudHostNameSupported
		{
			get { return isCloudHostNameSupported; }
			set { isCloudHostNameSupported = value; }
		}
		public bool IsCloudPortNumberSupported
		{
			get { return isCloudPortNumberSupported; }
			set { isCloudPortNumberSupported = value; }
		}
		
	}
}
