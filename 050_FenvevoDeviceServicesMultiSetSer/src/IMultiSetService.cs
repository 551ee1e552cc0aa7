/*
 * Defines the contract for copying device settings from one source, either a device or a file, to
 * destination devices of a given model type. Implementations report progress through
 * UpdateProgressParams and expose the login level a source needs, whether a restart is needed and
 * whether devices support import and export by id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Controllers.RestartDeviceController;



namespace Fenvevo.Device.Services.MultiSetService
{
    public interface IMultiSetService
    {

        String Name { get; }

        bool IsInitialized { get; }

        bool IsSupportedBySource { get; }

        bool IsSupportedAsSourceDevice(String deviceId);

        bool IsSupportedByDestination { get; }

        /// <summary>
        /// The source comes either from a device id or from a file, and both setters take the same
        /// progress parameters as Copy.
        /// </summary>
        void SetSourceDevice(string deviceId, UpdateProgressParams updateParams);
        void SetSourceFile(string fileName, UpdateProgressParams updateParams);
        bool IsCorrectFileType(String fileName);

        void SetDestinationType(String modelName);

        /// <summary>
        /// Destination ids can be cleared, added one at a time or passed as a sequence, and are
        /// read back through DestinationDeviceIds.
        /// </summary>
        void ClearDestinationDevices();
        void AddDestinationDevice(String devieceId);
        void SetDestinationDevices(IEnumerable<String> deviceIds);
        IEnumerable<String> DestinationDeviceIds { get; }

        void SetDestinationFile(String fileName);

        void Copy(UpdateProgressParams updateParams);


        /// <summary>
        /// Returns a RebootOptionEnum rather than a bool, so the answer also says whether a restart
        /// is needed and whether it is automatic.
        /// </summary>
        RebootOptionEnum IsRestartNeedForAcceptSettings();


        bool IsRestartDevice { get; set; }

        /// <summary>
        /// Each of the three GetRequired...Progress methods gives an int amount for one step: copy,
        /// setting a source device or setting a source file.
        /// </summary>
        int GetRequiredCopyProgress();
        int GetRequiredSetSourceDeviceProgress();


        bool isDataChanged { get; set; }
        int GetRequiredSetSourceFileProgress();
        LoginLevel GetLoginLevelForSourceDevice(string deviceId);
        CompositeSettingsService Parent { get; set; }

        /// <summary>
        /// The wizard's export choices (document data, system data, the zip password), set before
        /// the source is read and before copying.
        /// </summary>
        string _docDataZipPassword { get; set; }
        bool _exportDocumentData { get; set; }
        bool _exportSystemData { get; set; }

        void GetImportExportSupportedDeviceIDs();
        bool CheckDestinationImportSupport(IEnumerable<string> destinationIDs);
        bool CheckSourceExportSupport(string sourceId);
        bool CheckSourceSystemSupport(string sourceId);
    }

    /// <summary>
    /// Apart from NO, each value pairs a target, NETWORK or DEVICE, with YES or AUTO.
    /// </summary>
    public enum RebootOptionEnum
    {
        NO,
        NETWORK_YES,
        DEVICE_YES,
        NETWORK_AUTO,
        DEVICE_AUTO
    }
}
