using System.Resources;

namespace Fenvevo.Core.Common.Localization
{
	/// <summary>The strings of the framework that every part may use (CommonStringResource.resx).</summary>
	public static class CommonStringResourceManager
	{
		static readonly ResourceManager manager = new ResourceManager("Fenvevo.Core.Common.Localization.CommonStringResource", typeof(CommonStringResourceManager).Assembly);

		public static ResourceManager StringResourceManager {
			get { return manager; }
		}
	}
}
