using System;
using System.Collections.Generic;

namespace Fenvevo.Core.Extension
{
	/// <summary>
	/// The entry of a plug-in: registered in its .addin file at /Fenvevo/Activators, initialized then
	/// started by the program at startup and stopped at exit.
	/// </summary>
	public interface IActivator
	{
		/// <summary>The object that hosts the extension.</summary>
		object Owner { get; set; }

		event EventHandler OwnerChanged;

		void Initialize(Dictionary<string, string[]> args);

		void Start(Dictionary<string, string[]> args);

		void Stop(Dictionary<string, string[]> args);
	}
}
