using System;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.HyPASController;
using Fenvevo.Device.Controllers.HyPASController.Types;

namespace Fenvevo.Device.Applications.HyPAS.Gui
{
    /// <summary>What the HyPAS wizard's steps choose and the progress dialogs run: the action, the
    /// application (a package file, or one read from a device), the devices and their keys.</summary>
    public class WizardParams
    {
        private List<InnerDevice> destDevices = new List<InnerDevice>();

        public IWizard Wizard { get; set; }

        public Type FirstWizardStepType { get; set; }

        public bool IsConfirmed { get; set; }

        public ActionType Action { get; set; }

        /// <summary>Where the application to activate, deactivate or uninstall is named.</summary>
        public SpecifyType Specify { get; set; }

        public string PackageFileName { get; set; }

        public PkgInfo PackageInfo { get; set; }

        public bool ActivateAfterInstallation { get; set; }

        /// <summary>The applications read from ApplicationListDeviceId, and the one chosen.</summary>
        public List<InnerApplication> ApplicationList { get; set; }

        public string ApplicationListDeviceId { get; set; }

        public InnerApplication SelectedApplication { get; set; }

        /// <summary>A bundle of packages (FWP): its file, the folder it is unpacked to, and each
        /// package's path, id and description.</summary>
        public List<string> PackageFWPList { get; set; }

        public string FwpPackageFilePath { get; set; }

        public List<string> PackagePathFWP { get; set; }

        public List<string> PackageIDFWP { get; set; }

        public List<PkgInfo> PackageInfoFWP { get; set; }

        public List<InnerDevice> DestDevices
        {
            get { return destDevices; }
            set { destDevices = value; }
        }

        public bool IsFromDeviceList()
        {
            return Action != ActionType.Install && Specify == SpecifyType.FromDevice;
        }

        public string GetApplicationID()
        {
            return IsFromDeviceList() ? SelectedApplication.ID : PackageInfo.ApplicationID;
        }

        public string GetActionLocalized()
        {
            return LocalizeManager.GetLocalized("hypas_process_type_" + Action.ToString().ToLowerInvariant());
        }
    }

    public enum ActionType
    {
        Install,
        Activate,
        Deactivate,
        Uninstall
    }

    public enum SpecifyType
    {
        FromDevice,
        FromPackage
    }

    /// <summary>A device's state in the progress dialog.</summary>
    public enum ResultType
    {
        Waiting,
        Processing,
        Secceeded,
        Failed,
        Cancelled,
        Finished
    }

    /// <summary>A target device of the wizard.</summary>
    public class InnerDevice
    {
        public string DeviceID { get; set; }
        public string DisplayName { get; set; }
        public string IpAddress { get; set; }
        public string HostName { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }

        /// <summary>The key typed for the device, null for none.</summary>
        public string ActivationKey { get; set; }

        public ActionType Action { get; set; }

        public ResultType Result { get; set; }

        public string Reason { get; set; }

        /// <summary>The action's text, the progress dialog's column.</summary>
        public string ProcessType
        {
            get { return LocalizeManager.GetLocalized("hypas_process_type_" + Action.ToString().ToLowerInvariant()); }
        }

        /// <summary>The result's text, the progress dialog's column.</summary>
        public string ResultStr
        {
            get
            {
                switch (Result)
                {
                    case ResultType.Processing: return LocalizeManager.GetLocalized("hypas_please_wait");
                    case ResultType.Secceeded: return LocalizeManager.GetLocalized("hypas_result_success");
                    case ResultType.Failed: return LocalizeManager.GetLocalized("hypas_result_failed");
                    case ResultType.Cancelled: return LocalizeManager.GetLocalized("hypas_result_cancelled");
                    default: return string.Empty;
                }
            }
        }

        public void SetResultNonSafe(ResultType result, string reason)
        {
            Result = result;
            Reason = reason;
        }

        /// <summary>The key as the device takes it: without its hyphens; empty for none.</summary>
        public string GetNormalizedActivationKey()
        {
            return ActivationKey == null ? string.Empty : ActivationKey.Replace("-", string.Empty);
        }
    }

    /// <summary>An application read from a device.</summary>
    public class InnerApplication
    {
        public InnerApplication(ApplicationValue application)
        {
            ID = application.ApplicationID;
            Name = application.ApplicationName;
            Version = application.ApplicationVersion;
            State = application.ApplicationState;
        }

        public string ID { get; private set; }
        public string Name { get; private set; }
        public string Version { get; private set; }
        public ApplicationValue.EState State { get; private set; }

        public override string ToString()
        {
            return Name + " " + Version;
        }
    }

    public interface IWizard
    {
        bool NextButtonEnable { set; }
    }

    public interface IWizardStep
    {
        string Title { get; }
        string Subtitle { get; }
        Type NextStep { get; }
        Type PrevStep { get; }
        WizardParams WizardParams { get; set; }
        bool NextButtonClick();
        void PrevButtonClick();
        void CancelButtonClick();
    }
}
