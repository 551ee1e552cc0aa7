using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.DeviceRemoteShutdown.Gui
{
    /// <summary>
    /// State shared by RemoteShutdownWizardDlg and its steps (the pattern of 067's restart wizard).
    /// </summary>
    public class WizardParams
    {
        private List<InnerDevice> _destDevices = new List<InnerDevice>();

        /// <summary>RemoteShutdownWizardDlg sets this to itself in its constructor.</summary>
        public IWizard Wizard { get; set; }

        /// <summary>Created first by the dialog: a UserControl implementing IWizardStep.</summary>
        public Type FirstWizardStepType { get; set; }

        public bool IsConfirmed { get; set; }

        public List<InnerDevice> DestDevices
        {
            get { return _destDevices; }
            set { _destDevices = value; }
        }
    }

    /// <summary>One device to shut down; DeviceID selects its connection.</summary>
    public class InnerDevice
    {
        public string DeviceID { get; set; }
        public string DisplayName { get; set; }
        public string IpAddress { get; set; }
        public string HostName { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
    }

    public interface IWizard
    {
        /// <summary>Lets a step turn the wizard's Next button on or off.</summary>
        bool NextButtonEnable { set; }
    }

    /// <summary>One wizard page; a null NextStep makes it the last.</summary>
    interface IWizardStep
    {
        string Title { get; }
        string Subtitle { get; }
        Type NextStep { get; }
        WizardParams WizardParams { get; set; }
        bool NextButtonClick();
    }
}
