// Stand-in for ICSharpCode.Core.PropertyService: the program's global properties, kept in a settings file.
using System;
using System.IO;

namespace ICSharpCode.Core
{
	public static class PropertyService
	{
		static Properties properties = new Properties();
		static string propertyFile;

		public static string ConfigDirectory { get; private set; }

		/// <summary>Loads the properties from configDirectory/propertiesName.xml (created on Save).</summary>
		public static void InitializeService(string configDirectory, string propertiesName)
		{
			ConfigDirectory = configDirectory;
			propertyFile = Path.Combine(configDirectory, propertiesName + ".xml");
			properties = Properties.Load(propertyFile) ?? new Properties();
		}

		public static void Save()
		{
			if (propertyFile == null) return;
			Directory.CreateDirectory(ConfigDirectory);
			properties.Save(propertyFile);
		}

		public static T Get<T>(string key, T defaultValue) { return properties.Get(key, defaultValue); }

		public static void Set<T>(string key, T value) { properties.Set(key, value); }
	}
}
