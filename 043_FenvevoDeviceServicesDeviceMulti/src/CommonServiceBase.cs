using System;
using System.Collections.Generic;
using System.Threading;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.MultiSetService;
using log4net;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// Base of the services that read their source, a device, a file or nothing (an empty set for
    /// the destination model), into one controller (InitSourceController) and copy it with a task
    /// a destination (CopyRoutine). Both run on a thread of their own; the step's FinishEvent is set
    /// when they end, and a failure is left in the progress sender's Result.
    /// </summary>
    public abstract class CommonServiceBase : MultiSetServiceBase
    {
        protected static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        protected string sourceDeviceId;
        protected string sourceFile;
        protected string destinationModel;
        protected string destinationFile;
        protected List<string> destinationDeviceIds = new List<string>();
        /// <summary>The number of the source controller last read (the services count them).</summary>
        protected int currentControllerId;

        public abstract void InitSourceController(UpdateProgressParams updateParams);

        protected abstract void CopyRoutine(UpdateProgressParams updateParams);

        protected abstract void ResetSourceController();

        public override bool IsSupportedBySource
        {
            get { return sourceDeviceId == null || IsSupportedAsSourceDevice(sourceDeviceId); }
        }

        public override void SetSourceDevice(string deviceId, UpdateProgressParams updateParams)
        {
            ResetSourceController();
            sourceFile = null;
            sourceDeviceId = String.IsNullOrEmpty(deviceId) ? null : deviceId;
            // no source (the wizard's reset before a new one): nothing is read
            Run(sourceDeviceId == null ? delegate { } : InitSourceController, updateParams);
        }

        public override void SetSourceFile(string fileName, UpdateProgressParams updateParams)
        {
            ResetSourceController();
            sourceDeviceId = null;
            sourceFile = String.IsNullOrEmpty(fileName) ? null : fileName;
            // no source (the wizard's reset before a new one): nothing is read
            Run(sourceFile == null ? delegate { } : InitSourceController, updateParams);
        }

        public override void SetDestinationType(string modelName)
        {
            destinationModel = modelName;
        }

        public override void ClearDestinationDevices()
        {
            destinationDeviceIds.Clear();
        }

        public override void AddDestinationDevice(string devieceId)
        {
            destinationDeviceIds.Add(devieceId);
        }

        public override void SetDestinationDevices(IEnumerable<string> deviceIds)
        {
            destinationDeviceIds = new List<string>(deviceIds);
        }

        public override IEnumerable<string> DestinationDeviceIds
        {
            get { return destinationDeviceIds; }
        }

        public override void SetDestinationFile(string fileName)
        {
            destinationFile = String.IsNullOrEmpty(fileName) ? null : fileName;
        }

        public override void Copy(UpdateProgressParams updateParams)
        {
            Run(CopyRoutine, updateParams);
        }

        private void Run(Action<UpdateProgressParams> work, UpdateProgressParams updateParams)
        {
            Thread thread = new Thread(delegate()
            {
                try
                {
                    work(updateParams);
                }
                catch (Exception ex)
                {
                    CoperUtilites.WriteLog("MultiSet: " + Name, ex);
                    updateParams.ProgresssSender.Result = ex;
                }
                finally
                {
                    // the caller finishes the progress window (013's copier: a copy's stays on its messages)
                    updateParams.FinishEvent.Set();
                }
            });
            thread.Start();
        }
    }
}
