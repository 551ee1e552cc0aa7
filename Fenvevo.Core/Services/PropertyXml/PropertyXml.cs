using System.IO;
using ICSharpCode.Core;

namespace Fenvevo.Core.Services.Configuration
{
	/// <summary>
	/// A settings file NAME.xml of a folder (such as conf\DevicePolling.xml), read as Properties.
	/// </summary>
	public class PropertyXml
	{
		string fileName;

		public Properties Properties { get; private set; }

		/// <summary>Points at folder\name.xml; false when that file does not exist.</summary>
		public bool Initialize(string folder, string name)
		{
			fileName = Path.Combine(folder, name + ".xml");
			return File.Exists(fileName);
		}

		/// <summary>Reads the file; false when it cannot be read.</summary>
		public bool Load()
		{
			try {
				Properties = Properties.Load(fileName);
			} catch (System.Exception) {
				Properties = null;
			}
			return Properties != null;
		}

		public T Get<T>(string key, T defaultValue)
		{
			return Properties == null ? defaultValue : Properties.Get(key, defaultValue);
		}
	}
}
