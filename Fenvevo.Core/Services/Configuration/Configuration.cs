using System;
using System.IO;
using System.Reflection;
using ICSharpCode.Core;

namespace Fenvevo.Core.Services.Configuration
{
	/// <summary>The program's settings that every part reads.</summary>
	public static class Configuration
	{
		static WorkspaceProperty workspaceProperty = new WorkspaceProperty(null);

		/// <summary>True in an OEM build (set from the "Oem" property).</summary>
		public static bool Oem {
			get { return PropertyService.Get("Oem", false); }
		}

		/// <summary>The product name shown in titles and message boxes.</summary>
		public static string ProductLabel {
			get { return PropertyService.Get("ProductLabel", "Fenvevo"); }
		}

		/// <summary>True when the program runs a command-line operation (-o) instead of the workbench.</summary>
		public static bool CommandLine { get; set; }

		/// <summary>The folder of the program's assemblies, where conf\ and the .addin files lie.</summary>
		public static string AssemblyDirectory {
			get { return Path.GetDirectoryName(Assembly.GetEntryAssembly() != null ? Assembly.GetEntryAssembly().Location : typeof(Configuration).Assembly.Location); }
		}

		/// <summary>The properties of the open workspace.</summary>
		public static WorkspaceProperty WorkspaceProperty {
			get { return workspaceProperty; }
			set { workspaceProperty = value; }
		}
	}

	/// <summary>Properties kept per workspace, in a file of the workspace's folder.</summary>
	public class WorkspaceProperty
	{
		readonly string fileName;

		public WorkspaceProperty(string fileName)
		{
			this.fileName = fileName;
			Properties = (fileName != null ? Properties.Load(fileName) : null) ?? new Properties();
		}

		public Properties Properties { get; private set; }

		public T Get<T>(string key, T defaultValue)
		{
			return Properties.Get(key, defaultValue);
		}

		public void Set<T>(string key, T value)
		{
			Properties.Set(key, value);
		}

		public void Save()
		{
			if (fileName != null) Properties.Save(fileName);
		}
	}
}
