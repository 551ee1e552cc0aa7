/*
 * Implements IActivator with empty Initialize, Start and Stop bodies, so activation does nothing
 * here. It only stores an Owner object, and setting Owner does not raise the declared OwnerChanged
 * event.
 */
using System;
using Fenvevo.Core.Extension;

namespace Fenvevo.Device.Applications.ExportImportUsers
{
	/// <summary>
	/// Summary description for Activator.
	/// </summary>
	sealed class Activator : IActivator
	{
		object _owner = null;

		public object Owner
		{
			set
			{
				_owner = value;
			}
			get
			{
				return _owner;
			}
		}

		#region IActivator member
		public void Initialize(System.Collections.Generic.Dictionary<string, string[]> args)
		{
		}

		public void Start(System.Collections.Generic.Dictionary<string, string[]> args)
		{
		}

		public void Stop(System.Collections.Generic.Dictionary<string, string[]> args)
		{
		}

		public event EventHandler OwnerChanged;
		#endregion

	}
}
