/*
 * Routes named events from publishers to subscribers inside the process. EventManagerFactory holds
 * the one EventManager, which keeps a multicast delegate per event name. AddHandler and
 * RemoveHandler change the delegates under a lock, and FireEvent takes a copy under that lock,
 * then calls each subscriber outside it. Notifications use a fixed event name, are fired on a pool
 * thread, and carry their payload under one property key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using log4net;

namespace Fenvevo.Core.Services.Messaging
{
	public delegate void GlobalEventHandler(object sender, GlobalEventArgs e);

	/// <summary>A named event with a bag of properties.</summary>
	public class GlobalEventArgs : EventArgs
	{
		/// <summary>
		/// Keys and values can be anything; reading a missing key through the indexer gives null.
		/// </summary>
		readonly Hashtable properties = new Hashtable();

		public GlobalEventArgs(string eventType)
		{
			EventType = eventType;
		}

		public string EventType { get; set; }

		/// <summary>
		/// Returns the live table, so changes made through it are seen by the indexer and by later
		/// handlers of the same event.
		/// </summary>
		public IDictionary GetProperties()
		{
			return properties;
		}

		public object this[string key] {
			get { return properties[key]; }
			set { properties[key] = value; }
		}
	}

	/// <summary>The program-wide publish/subscribe of named events.</summary>
	public interface IEventManager
	{
		void AddHandler(string eventType, GlobalEventHandler handler);

		void RemoveHandler(string eventType, GlobalEventHandler handler);

		/// <summary>Calls the handlers of the event on the caller's thread.</summary>
		void FireEvent(string eventType, object sender, GlobalEventArgs e);

		/// <summary>Calls the handlers of the event on a pool thread.</summary>
		void FireAsynchronizedEvent(string eventType, object sender, GlobalEventArgs e);

		/// <summary>Fires NotificationEvent with the notification under the "notification" key.</summary>
		void FireNotification(object notification);
	}

	public static class EventManagerFactory
	{
		static readonly IEventManager instance = new EventManager();

		public static IEventManager GetEventManager()
		{
			return instance;
		}
	}

	internal sealed class EventManager : IEventManager
	{
		public const string NotificationEvent = "NOTIFICATION";
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		readonly Dictionary<string, GlobalEventHandler> handlers = new Dictionary<string, GlobalEventHandler>();

		public void AddHandler(string eventType, GlobalEventHandler handler)
		{
			lock (handlers) {
				GlobalEventHandler h;
				handlers.TryGetValue(eventType, out h);
				// Adding to a missing name starts from null, and null + handler is just the
				// handler. Adding the same handler twice makes it run twice.
				handlers[eventType] = h + handler;
			}
		}

		public void RemoveHandler(string eventType, GlobalEventHandler handler)
		{
			lock (handlers) {
				GlobalEventHandler h;
				if (handlers.TryGetValue(eventType, out h)) {
					// Removes only the last matching occurrence. The entry is dropped once no
					// handler is left, so FireEvent then finds nothing.
					h -= handler;
					if (h == null) handlers.Remove(eventType); else handlers[eventType] = h;
				}
			}
		}

		public void FireEvent(string eventType, object sender, GlobalEventArgs e)
		{
			GlobalEventHandler h;
			// Delegates are immutable, so the copy taken under the lock stays fixed while the
			// handlers run outside it. A handler may add or remove handlers without a deadlock;
			// the change applies from the next fire.
			lock (handlers) handlers.TryGetValue(eventType, out h);
			if (h == null) return;
			// One failing subscriber does not keep the event from the others.
			foreach (GlobalEventHandler one in h.GetInvocationList()) {
				try {
					one(sender, e);
				} catch (Exception ex) {
					logger.Error("EventManager: handler of " + eventType + " failed", ex);
				}
			}
		}

		public void FireAsynchronizedEvent(string eventType, object sender, GlobalEventArgs e)
		{
			// Returns at once. The handlers then run one after another on a single pool thread,
			// and their failures are only logged.
			ThreadPool.QueueUserWorkItem(delegate { FireEvent(eventType, sender, e); });
		}

		public void FireNotification(object notification)
		{
			var e = new GlobalEventArgs(NotificationEvent);
			e["notification"] = notification;
			// The sender is null, so handlers must take everything they need from the arguments.
			FireAsynchronizedEvent(NotificationEvent, null, e);
		}
	}
}
