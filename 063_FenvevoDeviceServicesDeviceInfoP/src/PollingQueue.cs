/*
 * A fixed pool of worker threads takes device polling jobs from a shared queue and passes each to
 * PollingManager.Refresh. push adds a job only when an equal job is neither waiting nor being
 * processed, and processList holds the jobs a worker is currently handling. Workers block in pop
 * until a job arrives or kill is called, at which point pop returns null and the worker exits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Fenvevo.Device.Services.DeviceInfoPolling
{
    public class PollingQueue
    {
        #region inner class

        /// <summary>
        /// Two jobs are equal when both their device and polling ids match.
        /// </summary>
        public class PJob : IEquatable<PJob>
        {
            private string deviceId = null;
            private string pollingId = null;

            public string DeviceId
            {
                get
                {
                    return this.deviceId;
                }
            }

            public string PollingId
            {
                get
                {
                    return this.pollingId;
                }
            }

            public PJob(string deviceId, string pollingId)
            {
                this.deviceId = deviceId;
                this.pollingId = pollingId;
            }

            public bool Equals(PJob other)
            {
                if (other == null)
                    return false;

                return ((deviceId.Equals(other.DeviceId)) &&
                        (pollingId.Equals(other.PollingId)));
            }

            /// <summary>
            /// Equal jobs concatenate to the same string and so share a hash. For example,
            /// ("ab","c") and ("a","bc") also share a hash but compare unequal.
            /// </summary>
            public override int GetHashCode()
            {
                return (deviceId + pollingId).GetHashCode();
            }

            public override bool Equals(object obj)
            {
                PJob other = obj as PJob;

                if (other != null)
                    return Equals(other);
                else
                    return false;
            }
        }
        #endregion inner class

        #region Private Members

        PollingManager pManager       = null;
        bool           killQueue      = false;
        Queue          jobQueue       = null;
        /// <summary>
        /// This holds the jobs that have been dequeued but whose Refresh has not yet finished. It
        /// lets push reject a duplicate of a job that is still running.
        /// </summary>
        ArrayList      processList    = null;
        int            threadCount    = 5;
        Thread[]       pqThreads      = null;

        #endregion Private Members

        #region Public Member Functions

        public PollingQueue(PollingManager pManager, int tcnt)
        {
            if(pManager == null)
                return;

            this.pManager = pManager;
            // A count of zero or less keeps the default of five threads.
            if (tcnt > 0)
                threadCount = tcnt;
            jobQueue = new Queue();;
            processList = ArrayList.Synchronized(new ArrayList());
            pqThreads = new Thread[threadCount];

            for (int i = 0; i < threadCount; i++)
            {
                pqThreads[i] = new Thread(new ThreadStart(run));
                pqThreads[i].Name = "PollingQueueThread" + i;
                pqThreads[i].Start();
            }
        }

        public void push(string deviceId, string pollingId)
        {
            PJob job = new PJob(deviceId, pollingId);

            // A job with a null id is dropped without being queued.
            if (deviceId == null || pollingId == null)
                return;

            // Both checks run under the queue lock that pop also holds when it moves a job into
            // processList. Because of this, a job is never briefly absent from both lists while it
            // is handed over.
            lock (jobQueue)
            {
                if (!(jobQueue.Contains(job) || processList.Contains(job)))
                {
                    jobQueue.Enqueue(job);
                    Monitor.PulseAll(jobQueue);
                }
            }
        }

        #endregion Public Member Functions

        #region Private Member Functions

        void run()
        {
            PJob job = null;
            while ((job = this.pop()) != null)
            {
                // Any exception from Refresh is swallowed so that a single failed device does not
                // stop the worker.
                try
                {
                    pManager.Refresh(job.DeviceId, job.PollingId);
                }
                catch (Exception)
                {
                }
                // The job is removed after Refresh finishes, which lets an equal job be pushed and
                // polled again.
                processList.Remove(job);
            }
        }

        PJob pop()
        {
            PJob job = null;
            lock (jobQueue)
            {
                // An interrupt only wakes the thread to recheck this condition.
                while (jobQueue.Count == 0 && (killQueue == false))
                {
                    try
                    {
                        Monitor.Wait(jobQueue);
                    }
                    catch (ThreadInterruptedException) { }
                }

                // Once kill is set, null is returned even if jobs remain, which ends the run loop.
                if (killQueue == false && jobQueue.Count != 0)
                {
                    job = (PJob)jobQueue.Dequeue();
                    processList.Add(job);
                }
            }

            return job;
        }
        #endregion Private Member Functions

        public virtual void kill()
        {
            killQueue = true;

            // Clearing the queue and pulsing wakes every waiting worker so that it sees killQueue.
            lock (jobQueue)
            {
                jobQueue.Clear();
                Monitor.PulseAll(jobQueue);
            }

            for (int i = 0; i < threadCount; i++)
            {
                try
                {
                    // Each thread is interrupted and then given one second to exit, repeatedly,
                    // until it is no longer alive.
                    while (pqThreads[i].IsAlive)
                    {
                        pqThreads[i].Interrupt();
                        pqThreads[i].Join(1000);
                    }
                }
                catch (ThreadInterruptedException) { }
            }
        }
    }
}
