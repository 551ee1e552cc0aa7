using System;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    /// <summary>A click on Next; a step sets AllowProceed to false to stay on its page.</summary>
    public class NextClickEventArgs : EventArgs
    {
        public NextClickEventArgs()
        {
            AllowProceed = true;
        }

        public bool AllowProceed { get; set; }
    }
}
