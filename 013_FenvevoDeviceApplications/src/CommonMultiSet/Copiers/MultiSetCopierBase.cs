/*
 * Gives copiers a base for IMultiSetCopier: the members each copier must supply stay abstract, and
 * the rest get defaults. By default there is no reboot, the source device needs the Admin level,
 * every support check passes, and the destination filter follows the source filter. The
 * auto-properties at the end only hold values the caller sets.
 */
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    /// <summary>
    /// Base of the copiers: what every copier must answer, and the export choices of the wizard
    /// (document data, system data, the zip password) with what the source device supports of
    /// them.
    /// </summary>
    public abstract class MultiSetCopierBase : IMultiSetCopier
    {
        public abstract string Name { get; }

        public virtual string SourceFileFilter
        {
            // A copier that overrides this also changes DestinationFileFilter, unless it overrides
            // that property too.
            get { return LocalizeManager.GetLocalized("MsXmlFileFilter"); }
        }

        public virtual string DestinationFileFilter
        {
            get { return SourceFileFilter; }
        }

        public abstract bool IsSupportedBySource { get; }

        public abstract bool IsSupportedByDestination { get; }

        public abstract bool IsSupportedAsSourceDevice(string deviceId);

        public abstract bool IsCorrectFileType(string fileName);

        public abstract void SetSourceDevice(string deviceId);

        public abstract void SetSourceFile(string fileName);

        public abstract void SetDestinationType(string modelName);

        public abstract void ClearDestinationDevices();

        public abstract void AddDestinationDevice(string devieceId);

        public abstract void SetDestinationDevices(IEnumerable<string> deviceIds);

        public abstract void SetDestinationFile(string fileName);

        public abstract void Copy();

        /// <summary>
        /// Does nothing here; only a copier that overrides it does extra work.
        /// </summary>
        public virtual void PreCopy()
        {
        }

        /// <summary>
        /// Copiers whose settings can be shown before copying override this.
        /// </summary>
        public virtual void ViewAndEdit()
        {
        }

        public virtual bool IsServiceInitialized
        {
            get { return true; }
        }

        /// <summary>
        /// Follows IsServiceInitialized, which is true here, so both report true unless a copier
        /// overrides them.
        /// </summary>
        public virtual bool IsAtLeastOneServiceInitialized
        {
            get { return IsServiceInitialized; }
        }

        public virtual bool CreateEmptyServiceIfNotExist()
        {
            // Creates nothing and reports false.
            return false;
        }

        public virtual bool isDataChanged { get; set; }

        public virtual bool IsRestartDevice { get; set; }

        public virtual RebootOptionEnum IsRestartNeedForAcceptSettings()
        {
            // Reports no reboot by default, and CopierRebootQuestion stays empty to match.
            return RebootOptionEnum.NO;
        }

        public virtual GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
            // Admin by default, which GuiCheckLogin maps to the device's Level2.
            return GuiCheckLogin.LoginLevel.Admin;
        }

        public virtual string CopierRebootQuestion
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The default checks return true without contacting any device, and they never write
        /// IsSourceExportSupported or IsSourceSystemSupported.
        /// </summary>
        public virtual bool CheckDestinationImportSupport(IEnumerable<string> destinationIDs)
        {
            return true;
        }

        public virtual bool CheckSourceExportSupport(string sourceId)
        {
            return true;
        }

        public virtual bool CheckSourceSystemSupport(string sourceId)
        {
            return true;
        }

        /// <summary>
        /// Plain auto-properties, false until set and not tied to the Check methods.
        /// </summary>
        public bool IsSourceExportSupported { get; set; }

        public bool IsSourceSystemSupported { get; set; }

        public bool ExportDocumentData { get; set; }

        public bool ExportSystemData { get; set; }

        /// <summary>
        /// Null until the caller sets it.
        /// </summary>
        public string DocDataZipPassword { get; set; }
    }
}
