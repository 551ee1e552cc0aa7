/*
 * Contract for wizard pages: titles, next and previous step types, button handlers, and the shared
 * WizardParams the host assigns to each step.
 */
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui
{
    internal interface IWizardStep
    {
        string Title
        {
            get;
        }

        string Subtitle
        {
            get;
        }

        Type NextStep { get; }

        Type PrevStep { get; }

        bool NextButtonClick();

        void PrevButtonClick();

        void CancelButtonClick();

        WizardParams WizardParams { get; set; }
    }
}
