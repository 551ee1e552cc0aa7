using System;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    /// <summary>
    /// A page of the add-device wizard as the wizard's dialog (BaseDiscoverDlg) drives it: it is
    /// shown with the parameters so far, names the pages before and after it, and asks for its
    /// buttons.
    /// </summary>
    internal interface IDiscoveryStepDlg
    {
        /// <summary>The page asks to go on at once (the welcome page's buttons).</summary>
        event EventHandler<EventArgs> NextQuery;
        event EventHandler<BoolEventArgs> EnableNext;
        event EventHandler<BoolEventArgs> EnableBack;

        DiscoveryParameters ShowStep(DiscoveryParameters discoveryParameters);
        DiscoveryParameters Parameters { get; set; }
        Type NextStepType { get; }
        Type PreviousStepType { get; }
        bool IsFinishDialog { get; }
        bool CustomButtonVisible { get; }
        string CustomButtonText { get; }
        bool NavigationButtonsVisible { get; }

        void buttonNext_Click(object sender, EventArgs e);
        void buttonBack_Click(object sender, EventArgs e);
        void buttonCustom_Click(object sender, EventArgs e);
    }
}
