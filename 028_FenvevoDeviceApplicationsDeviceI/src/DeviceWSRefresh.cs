/*
 * Refreshes every device in the cached DEV_DEVICE_INFO table as one step of a workspace refresh,
 * spreading its share of the progress range over the device count. RefreshWSData suspends device
 * polling and queues all device ids. It then starts ten threads that take ids from a synchronized
 * queue, update each device's model name, connection and device info, and advance a shared
 * progress value. The calling thread loops until no thread is alive or cancellation is requested,
 * then resumes polling. Suspend and resume events from the background worker toggle a flag that
 * holds each thread after its current device.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using Fenvevo.Core.Workspace.ExtensionPoints;
using Fenvevo.Core.Workspace.Migration;
using Fenvevo.Device.Data.DeviceInfoData;
using log4net;

namespace Fenvevo.Device.Applications.DeviceInfo {
    public class DeviceWSRefresh : IWSRefresh {
        private string featureName;
        public string FeatureName {
            get {
                return this.featureName;
            }
            set {
                featureName = value;
            }
        }

        /// <summary>
        /// Filled from the table on each RefreshWSData call; the worker threads consume it through
        /// the synchronized wrapper syncdDeviceIDs.
        /// </summary>
        private Queue deviceIDs = new Queue();
        private Queue syncdDeviceIDs;
        private object lockObject = new object();
        /// <summary>
        /// Running progress kept as a float. For example, start 20, end 80 and 30 devices give
        /// progressStep 2.0, so each finished device adds 2 and the thirtieth reaches 80.
        /// </summary>
        private float progressOverall;
        private float progressStep;
        private RefreshBackgroundWorker refreshWorker;
        /// <summary>
        /// Ten worker threads, created anew on each refresh.
        /// </summary>
        private Thread[] threadPool = new Thread[10];
        /// <summary>
        /// Written by OnSuspendRefresh and OnResumeRefresh and read by the worker threads in their
        /// sleep loop.
        /// </summary>
        private bool bSuspendRefresh = false;

        private ILog logger = LogManager.GetLogger("fenvevo.log");

        #region IWSRefresh Members

        public void RefreshWSData(RefreshBackgroundWorker bgwRefresh, int nStartProgress, int nEndProgress)
        {
            DataTable devTable = DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"];
            bgwRefresh.ReportProgress(nStartProgress);
            // Polling stays suspended for the whole refresh and is resumed on both the cancel path
            // and the normal path.
            Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling.Manager.Suspend(null, null);

            for (int i = 0; i < devTable.Rows.Count; i++)
            {
                string sDeviceID = (string)devTable.Rows[i]["DEVICE_ID"];
                deviceIDs.Enqueue(sDeviceID);
            }

            syncdDeviceIDs = Queue.Synchronized(deviceIDs);

            // With no devices, no threads start and control goes straight to reporting
            // nEndProgress, which also keeps the step division from running with a zero count.
            if (syncdDeviceIDs.Count != 0)
            {
                progressOverall = nStartProgress;
                progressStep = (float)(nEndProgress - nStartProgress) / syncdDeviceIDs.Count;
                logger.DebugFormat("DeviceWSRefresh: StartProgress {0} EndProgress {1} ProgressStep {2} Total Devices {3}",
                    nStartProgress, nEndProgress, progressStep, syncdDeviceIDs.Count);

                refreshWorker = bgwRefresh;

                // Lets a suspend request on the background worker pause the threads; both handlers
                // are removed again at the end of a normal run.
                bgwRefresh.RefreshSuspended += new EventHandler(OnSuspendRefresh);
                bgwRefresh.RefreshResumed += new EventHandler(OnResumeRefresh);
                bSuspendRefresh = false;

                DeviceInfo fRef = DeviceInfo.Instance;

                for (int i = 0; i < threadPool.Length; i++)
                {
                    threadPool[i] = new Thread(new ThreadStart(ThreadTask));
                    threadPool[i].Start();
                }

                bool bAtLeastOneIsAlive = true;

                // Polls cancellation and thread liveness in a loop until no thread reports
                // IsAlive.
                while (bAtLeastOneIsAlive)
                {
                    if (bgwRefresh.CancellationPending)
                    {
                        // Cancel workers

                        for (int i = 0; i < threadPool.Length; i++)
                        {
                            // On cancel every thread is aborted and polling resumed before
                            // returning; nEndProgress is not reported on this path.
                            threadPool[i].Abort();
                        }

                        Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling.Manager.Resume(null, null);
                        return;
                    }

                    bAtLeastOneIsAlive = false;

                    for (int i = 0; i < threadPool.Length; i++)
                        if (threadPool[i].IsAlive)
                            bAtLeastOneIsAlive = true;
                }
            }

            // The end value is reported explicitly because each report is truncated to int, and
            // the float sum can stop just below nEndProgress.
            bgwRefresh.ReportProgress(nEndProgress);
            Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling.Manager.Resume(null, null);
            bgwRefresh.RefreshSuspended -= new EventHandler(OnSuspendRefresh);
            bgwRefresh.RefreshResumed -= new EventHandler(OnResumeRefresh);
        }

        private void ThreadTask()
        {
            // The count is first tested outside the lock, then tested again inside it, because
            // another thread may take the last id in between.
            while (syncdDeviceIDs.Count > 0)
            {
                DateTime startTimeDevice = DateTime.Now;
                string sDeviceIDThread;
                lock (syncdDeviceIDs.SyncRoot)
                {
                    if (syncdDeviceIDs.Count == 0) break;
                    sDeviceIDThread = (string)syncdDeviceIDs.Dequeue();
                }
                // The PID_MODEL_NAME polling refresh runs before the connection's ModelName is set
                // from DeviceInfoMemoryDB.
                Fenvevo.Device.Services.DeviceInfoPolling.DevicePolling.Manager.Refresh(sDeviceIDThread, "PID_MODEL_NAME");
                // Any exception while reading or updating the primary connection is swallowed, so
                // the device still reaches RefreshDevice and its progress step.
                try
                {
                    Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionInfo ci = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(sDeviceIDThread);
                    ci.ModelName = DeviceInfoMemoryDB.GetCorrectModelName(sDeviceIDThread);
                    Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.UpdateConnection(ci);
                }
                catch { }
                DeviceInfo.Instance.RefreshDevice(sDeviceIDThread);
                TimeSpan refreshDeviceTimeUsed = DateTime.Now.Subtract(startTimeDevice);

                if (logger.IsDebugEnabled) logger.DebugFormat("DeviceWSRefresh: ThreadTask: Device is refreshed: {0} Time used: {1} ms"
                                                                    , sDeviceIDThread, refreshDeviceTimeUsed.TotalMilliseconds);

                // Wait while the refresh is suspended
                while (bSuspendRefresh)
                {
                    // Suspension only takes effect between devices, rechecked every 100 ms; the
                    // device already in progress finishes first.
                    Thread.Sleep(100);
                }

                ReportProgress();
            }
        }


        private void ReportProgress()
        {
            // The lock makes the read-add-write of the shared float atomic across the ten threads.
            lock (lockObject)
            {
                progressOverall += progressStep;
            }
            // The value is truncated before reporting; with step 2.5 from 20, successive reports
            // are 22, 25, 27, 30.
            refreshWorker.ReportProgress((int)progressOverall);

            logger.DebugFormat("DeviceWSRefresh: ReportProgress: {0} ", (int)progressOverall);
        }

        #endregion

        public void OnSuspendRefresh(object sender, EventArgs e)
        {
            bSuspendRefresh = true;
        }

        public void OnResumeRefresh(object sender, EventArgs e)
        {
            bSuspendRefresh = false;
        }
    }
}
