// Stand-in for ICSharpCode.Core.ResourceService: strings and images looked up in the registered ResourceManagers.
using System.Collections.Generic;
using System.Drawing;
using System.Resources;

namespace ICSharpCode.Core
{
	public static class ResourceService
	{
		static readonly List<ResourceManager> strings = new List<ResourceManager>();
		static readonly List<ResourceManager> images = new List<ResourceManager>();

		public static void RegisterNeutralStrings(ResourceManager stringManager)
		{
			lock (strings) strings.Add(stringManager);
		}

		public static void RegisterNeutralImages(ResourceManager imageManager)
		{
			lock (images) images.Add(imageManager);
		}

		/// <summary>The string of the first registered manager that has the key; the key itself if none has.</summary>
		public static string GetString(string name)
		{
			lock (strings) {
				foreach (ResourceManager rm in strings) {
					string s = rm.GetString(name);
					if (s != null) return s;
				}
			}
			return name;
		}

		public static Bitmap GetBitmap(string name)
		{
			lock (images) {
				foreach (ResourceManager rm in images) {
					Bitmap b = rm.GetObject(name) as Bitmap;
					if (b != null) return b;
				}
			}
			return null;
		}
	}
}
