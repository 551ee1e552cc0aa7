/*
 * Activator registers the add-in's neutral string resources when the host initializes it, and
 * holds an owner object whose replacement raises OwnerChanged. Start and Stop do nothing, so the
 * only startup work happens in Initialize.
 */
using Fenvevo.Core.Extension;
using Fenvevo.Device.Applications.TcpSendData.Resources;
using System;
using System.Collections.Generic;
using System.Resources;

using ICSharpCode.Core;
using Fenvevo.Core.Utils;

namespace Fenvevo.Device.Applications.TcpSendData
{
	internal sealed class Activator : IActivator
	{
		private Object pOwner;
		private EventHandler ownerChanged;
		/// <summary>
		/// Add and remove use a compare-and-swap loop instead of a lock. Each pass builds a new
		/// delegate from the last value it saw and retries if another thread changed the field in
		/// the meantime.
		/// </summary>
		public event EventHandler OwnerChanged
		{
			add
			{
				EventHandler localOwnerChanged = ownerChanged;
				EventHandler lastOwnerChanged;
				do
				{
					lastOwnerChanged = localOwnerChanged;
					EventHandler newOwnerChanged = (EventHandler)Delegate.Combine(lastOwnerChanged, value);
					localOwnerChanged = System.Threading.Interlocked.CompareExchange(ref ownerChanged, newOwnerChanged, lastOwnerChanged);
				} while (localOwnerChanged != lastOwnerChanged);
			}
			remove
			{
				EventHandler localOwnerChanged = ownerChanged;
				EventHandler lastOwnerChanged;
				do
				{
					lastOwnerChanged = localOwnerChanged;
					EventHandler newOwnerChanged = (EventHandler)Delegate.Remove(lastOwnerChanged, value);
					localOwnerChanged = System.Threading.Interlocked.CompareExchange(ref ownerChanged, newOwnerChanged, lastOwnerChanged);
				} while (localOwnerChanged != lastOwnerChanged);
			}
		}

		#region Constructor

		public Activator()
		{
		}

		public Activator(Object pOwner)
		{
		   this.pOwner = pOwner;
		}

		public Object Owner
		{
			get
			{
				return this.pOwner;
			}
			set
			{
				this.pOwner = value;
				// The field is read twice here, so a handler removed between the check and the
				// call could leave it null.
				if (ownerChanged != null)
					ownerChanged(this, new EventArgs());
			}
		}
		#endregion
		
		#region IActivator implementation
		/// <summary>
		/// Registers the StringResource table as neutral strings, so resource lookups can find this
		/// add-in's text.
		/// </summary>
		public void Initialize(Dictionary<string, string[]> args)
		{
			ResourceManager m_res = new ResourceManager(typeof(StringResource));
			ResourceService.RegisterNeutralStrings(m_res);
		}
		
		public void Stop(Dictionary<string, string[]> args)
		{
		}
		
		public void Start(Dictionary<string, string[]> args)
		{
		}


		#endregion
	}
}
