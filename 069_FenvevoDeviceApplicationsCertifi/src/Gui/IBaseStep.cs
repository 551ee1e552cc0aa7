/*
 * Contract for a wizard page hosted by a parent form. The page supplies header texts, captions and
 * visibility for two custom buttons, and the step types to move to. The form forwards Next, Back,
 * both custom button clicks and closing to the page, and Next returns a bool.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps;
using Fenvevo.Device.Applications.DeviceInfo;
using System;
using System.Drawing.Text;
using System.Resources;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CertificateSetup.Gui
{
    public interface IBaseStep
    {
        string Title
        {
            get;
        }

        string SubTitle
        {
            get;
        }

        string CustumButtonTitle
        {
            get;
        }

        bool CustomButtonVisible
        {
            get;
        }

        string CustumButton1Title
        {
            get;
        }

        bool CustomButton1Visible
        {
            get;
        }

        Type NextStep
        {
            get;
        }

        Type PreviousStep
        {
            get;
        }

        bool ParentFormNextClick();

        void ParentFormBackClick();

        void ParentFormCustomButtonClick();

        void ParentFormCustomButton1Click();

        void ParentFormClose();
    }
}
