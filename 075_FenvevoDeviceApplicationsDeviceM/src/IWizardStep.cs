using System;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog
{
    /// <summary>
    /// Success is 0, so a default ResultType value means Success.
    /// </summary>
    public enum ResultType
    {
        Success = 0,
        Failed
    }

    /// <summary>
    /// FromFile is 0 and therefore the default source.
    /// </summary>
    public enum SpecifyType
    {
        FromFile = 0,
        FromDevice
    }

    /// <summary>
    /// BothProfile covers media and size profiles together; the default value is MediaProfile.
    /// </summary>
    public enum ActionType
    {
        MediaProfile = 0,
        SizeProfile,
        BothProfile
    }

    /// <summary>
    /// Steps point to their neighbours by Type rather than by instance and share one WizardParams
    /// object. NextButtonClick returns a bool, unlike the other button handlers.
    /// </summary>
    interface IWizardStep
    {
        /// <summary>
        /// Return the caption of this step
        /// </summary>
        string Title{
            get;
        }

        /// <summary>
        /// Sub-title of this step
        /// </summary>
        string Subtitle{
            get;}

        /// <summary>
        /// Caption of custom button
        /// </summary>
        string CustomButtonTitle {get;}

        /// <summary>
        /// Reference to next step
        /// </summary>
        Type NextStep { get;}

        /// <summary>
        /// Reference to previous step
        /// </summary>
        Type PrevStep { get;}

        /// <summary>
        /// Show/hide custom button
        /// </summary>
        bool CustomButtonVisible { get;}

        /// <summary>
        /// Will be called when user clicks Next button
        /// </summary>
        bool NextButtonClick();

        /// <summary>
        /// Will be called when user clicks Preview button
        /// </summary>
        void PrevButtonClick();

        /// <summary>
        /// Will be called when user clicks Cancel button
        /// </summary>
        void CancelButtonClick();

        /// <summary>
        /// Will be called when user clicks custom button
        /// </summary>
        void ParentFormCustomButtonClick();

        /// <summary>
        /// Shared parameters
        /// </summary>
        WizardParams WizardParams { get; set;}
    }
}
