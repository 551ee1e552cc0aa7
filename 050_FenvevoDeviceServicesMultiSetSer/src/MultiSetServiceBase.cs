using System;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Services.MultiSetService
{
    /// <summary>
    /// Base of the multi-set services: what each service must answer itself, and the plain
    /// answers of a service that asks nothing more (one progress unit a step, no restart, an
    /// administrator login to read the source device, no document or system data to export).
    /// </summary>
    public abstract class MultiSetServiceBase : IMultiSetService
    {
        public abstract String Name { get; }

        public virtual bool IsInitialized
        {
            get { return true; }
        }

        public abstract bool IsSupportedBySource { get; }

        public abstract bool IsSupportedAsSourceDevice(String deviceId);

        public abstract bool IsSupportedByDestination { get; }

        public abstract void SetSourceDevice(string deviceId, UpdateProgressParams updateParams);

        public abstract void SetSourceFile(string fileName, UpdateProgressParams updateParams);

        public abstract bool IsCorrectFileType(String fileName);

        public abstract void SetDestinationType(String modelName);

        public abstract void ClearDestinationDevices();

        public abstract void AddDestinationDevice(String devieceId);

        public abstract void SetDestinationDevices(IEnumerable<String> deviceIds);

        public abstract IEnumerable<String> DestinationDeviceIds { get; }

        public abstract void SetDestinationFile(String fileName);

        public abstract void Copy(UpdateProgressParams updateParams);

        public virtual RebootOptionEnum IsRestartNeedForAcceptSettings()
        {
            return RebootOptionEnum.NO;
        }

        public virtual bool IsRestartDevice { get; set; }

        public virtual int GetRequiredCopyProgress()
        {
            return 1;
        }

        public virtual int GetRequiredSetSourceDeviceProgress()
        {
            return 1;
        }

        /// <summary>
        /// The same for a given source device (the services whose reading depends on it).
        /// </summary>
        public virtual int GetRequiredSetSourceDeviceProgress(string sourceDeviceId)
        {
            return GetRequiredSetSourceDeviceProgress();
        }

        public virtual int GetRequiredSetSourceFileProgress()
        {
            return 1;
        }

        public virtual bool isDataChanged { get; set; }

        public virtual GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
            return GuiCheckLogin.LoginLevel.Admin;
        }

        public virtual CompositeSettingsService Parent { get; set; }

        /// <summary>
        /// When true, the destination's own entries are deleted before the copied ones are added.
        /// </summary>
        public virtual bool DeletePreviousSettings { get; set; }

        public string _docDataZipPassword { get; set; }

        public bool _exportDocumentData { get; set; }

        public bool _exportSystemData { get; set; }

        /// <summary>
        /// Services that export document or system data find here which destinations can take it.
        /// </summary>
        public virtual void GetImportExportSupportedDeviceIDs()
        {
        }

        public virtual bool CheckDestinationImportSupport(IEnumerable<string> destinationIDs)
        {
            return true;
        }

        public virtual bool CheckSourceExportSupport(string sourceId)
        {
            return false;
        }

        public virtual bool CheckSourceSystemSupport(string sourceId)
        {
            return false;
        }
    }
}
