/*
 * Implements IActivator with one owner object, which is set through the constructor or the Owner
 * property; Initialize, Start and Stop take their argument dictionaries and do nothing with them.
 */
using System;
using System.Collections.Generic;



using Fenvevo.Core.Workspace;
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Extension;


namespace Fenvevo.Device.Data.WorkspaceMigration
{
	sealed class Activator : IActivator
	{
		private object pOwner = null;
		public event EventHandler OwnerChanged;

		public Activator()
		{
		}
		public Activator( object pOwner )
		{
			this.pOwner = pOwner;
		}

		#region IActivator Members


		public object Owner
		{
			get
			{
				return pOwner;
			}
			set
			{
				pOwner = value;
			}
		}

		/// <summary>
		/// All three lifecycle calls have empty bodies, so they ignore args, and any dictionary,
		/// including null, is accepted.
		/// </summary>
		public void Initialize( Dictionary<string, string[]> args )
		{
		}

		public void Stop( Dictionary<string, string[]> args )
		{
		}

		public void Start( Dictionary<string, string[]> args )
		{
		}
		#endregion
	}
}
