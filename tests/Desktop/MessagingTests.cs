using System.Threading;
using Fenvevo.Core.Services.Messaging;
using Xunit;

namespace Fenvevo.Tests.Desktop
{
	public class MessagingTests
	{
		[Fact]
		public void EventsReachTheirHandlersUntilRemovedEvenWhenOneFails()
		{
			IEventManager em = EventManagerFactory.GetEventManager();
			int calls = 0;
			GlobalEventHandler failing = (s, e) => { throw new System.Exception("handler fault"); };
			GlobalEventHandler counting = (s, e) => { if ((string)e["k"] == "v") Interlocked.Increment(ref calls); };
			em.AddHandler("TEST_EVENT", failing);
			em.AddHandler("TEST_EVENT", counting);
			var args = new GlobalEventArgs("TEST_EVENT");
			args.GetProperties().Add("k", "v");
			em.FireEvent("TEST_EVENT", this, args);
			Assert.Equal(1, calls);

			var done = new ManualResetEvent(false);
			em.AddHandler("TEST_EVENT", (s, e) => done.Set());
			em.FireAsynchronizedEvent("TEST_EVENT", this, args);
			Assert.True(done.WaitOne(5000));

			em.RemoveHandler("TEST_EVENT", counting);
			em.FireEvent("TEST_EVENT", this, args);
			Assert.Equal(2, calls);
		}
	}
}
