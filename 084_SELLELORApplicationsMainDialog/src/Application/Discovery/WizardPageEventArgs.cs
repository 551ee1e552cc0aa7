using System;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    /// <summary>
    /// Passed with each wizard page event (SetActive, WizardNext, WizardBack, QueryCancel): the
    /// wizard raising it and the page it concerns.
    /// </summary>
    public class WizardPageEventArgs : EventArgs
    {
        public WizardPageEventArgs(WizardDialog wizard, WizardPage page)
        {
            Wizard = wizard;
            Page = page;
        }

        public WizardDialog Wizard { get; private set; }

        public WizardPage Page { get; private set; }
    }
}
