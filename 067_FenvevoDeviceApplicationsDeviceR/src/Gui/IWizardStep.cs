/*
 * Contract for one wizard page: localized headings, the step types before and after it, the shared
 * WizardParams, and handlers for the three navigation buttons.
 */
namespace Fenvevo.Device.Applications.DeviceRestart.Gui
{
    using System;

    interface IWizardStep
    {
        #region Properties
        string Title { get; }
        string Subtitle { get; }
        Type NextStep { get; }
        Type PrevStep { get; }
        WizardParams WizardParams { get; set; }
        #endregion

        #region Methods
        bool NextButtonClick();
        void PrevButtonClick();
        void CancelButtonClick();
        #endregion
    }
}
