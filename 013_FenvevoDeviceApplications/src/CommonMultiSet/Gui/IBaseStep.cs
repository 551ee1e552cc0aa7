#region Usings

using System;

#endregion

namespace Fenvevo.Device.Applications.CommonMultiSet.Gui
{
    /// <summary>
    /// One wizard page. The host form reads its titles and button states and forwards its button
    /// clicks to it.
    /// </summary>
    public interface IBaseStep
    {
        /// <summary>
        /// Title for Wizard
        /// </summary>
        string Title { get; }

        /// <summary>
        /// SubTitle for Wizard
        /// </summary>
        string SubTitle { get; }

        /// <summary>
        /// CustumButtonTitle
        /// </summary>
        string CustumButtonTitle { get; }

        /// <summary>
        /// CustomButtonVisible
        /// </summary>
        bool CustomButtonVisible { get; }

        /// <summary>
        /// CustumButton1Title
        /// </summary>
        string CustumButton1Title { get; }

        /// <summary>
        /// CustomButton1Visible
        /// </summary>
        bool CustomButton1Visible { get; }

        /// <summary>
        /// NextStep
        /// </summary>
        Type NextStep { get; }

        /// <summary>
        /// PreviousStep
        /// </summary>
        Type PreviousStep { get; }

        /// <summary>
        /// ParentFormNextClick
        /// </summary>
        bool ParentFormNextClick();

        /// <summary>
        /// ParentFormBackClick
        /// </summary>
        void ParentFormBackClick();

        /// <summary>
        /// ParentFormCustomButtonClick
        /// </summary>
        void ParentFormCustomButtonClick();

        /// <summary>
        /// ParentFormCustomButton1Click
        /// </summary>
        void ParentFormCustomButton1Click();
        
        /// <summary>
        /// ParentFormClose
        /// </summary>
        void ParentFormClose();

        /// <summary>
        /// параметры мастера
        /// </summary>
        WizardParams Parameters { set; get; }
    }
}
