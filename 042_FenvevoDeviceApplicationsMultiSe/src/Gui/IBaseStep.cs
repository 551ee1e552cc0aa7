/*
 * Declares one step of a wizard: its titles, two optional custom buttons, the types of the next
 * and previous steps, the handlers the parent form calls for its buttons and closing, and the
 * shared WizardParams.
 */
using System;

namespace Fenvevo.Device.Applications.MultiSet.Gui
{
    public interface IBaseStep
    {
        string Title { get; }
        string SubTitle { get; }

        string CustumButtonTitle { get; }
        bool CustomButtonVisible { get; }

		string CustumButton1Title { get; }
		bool CustomButton1Visible { get; }

        Type NextStep { get; }
        Type PreviousStep { get; }

        bool ParentFormNextClick();
        void ParentFormBackClick();
        void ParentFormCustomButtonClick();
		void ParentFormCustomButton1Click();
		
        void ParentFormClose();

        WizardParams Parameters { get; set; }
    }
}
