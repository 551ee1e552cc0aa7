/*
 * Guards a UI loading operation with a lock that supports cooperative cancellation. Enter signals
 * stopEvent while it waits for the lock, so the current holder can poll NeedTerminate and leave
 * early. TryStopOperation queues a pool item that enters and exits, and can block until that has
 * happened.
 */
using System;
using System.Threading;

namespace SELLELOR
{
	public class UILoaderSyncObject
	{
		private Object lockObject = new Object();
		private Object lockEventObject = new object();
		private ManualResetEvent stopEvent = new ManualResetEvent( false ); // It is manual event, and initial state is non-signaled
		private ManualResetEvent stopWaitEvent = new ManualResetEvent( false );

		public void Enter()
		{
			// Only one caller at a time sets, waits on and resets the event.
			lock(lockEventObject)
			{
				stopEvent.Set();
				Monitor.Enter(lockObject);
				stopEvent.Reset();
			}
		}

		public bool NeedTerminate()
		{
			return stopEvent.WaitOne( 0, true );
		}

		public void Exit()
		{
			Monitor.Exit(lockObject);
		}

		public void TryStopOperation( bool wait )
		{
			if ( wait )
			{
				stopWaitEvent.Reset();
			}

			ThreadPool.QueueUserWorkItem( new WaitCallback( TryStopOperation ) );

			if ( wait )
			{
				stopWaitEvent.WaitOne();
			}
		}

		private void TryStopOperation( object o )
		{
			try
			{
				Enter();
			}
			finally
			{
				Exit();
				stopWaitEvent.Set();
			}
		}
	}
}
