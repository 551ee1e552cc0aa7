/*
 * Declares the view contract for a function buttons dialog. It gives a presenter the form, the OK
 * and Cancel buttons, one check box per built-in function, checked lists of applications and
 * programs with their add and delete buttons, and labels for the selected and maximum counts.
 */
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs
{
    public interface IFunctionButtonsDialogView
    {
        Form Current { get; }

        Button ButtonCancel { get; }
        Button ButtonOk { get; }

        CheckBox CheckBoxCopy { get; }
        CheckBox CheckBoxSend { get; }
        CheckBox CheckBoxFax { get; }
        CheckBox CheckBoxCustomBox { get; }
        CheckBox CheckBoxJobBox { get; }
        CheckBox CheckBoxRemovableMemory { get; }
        CheckBox CheckBoxFaxBox { get; }
        CheckBox CheckBoxInternetBrowser { get; }
        CheckBox CheckBoxPrintingSystem { get; }
        CheckBox CheckBoxPullPrint { get; }
        CheckBox CheckBoxScanToMeEmail { get; }
        CheckBox CheckBoxScanToMeSmb { get; }
        CheckBox CheckBoxBoxToMeEmail { get; }
        CheckBox CheckBoxBoxToMeSmb { get; }

        CheckedListBox CheckedListBoxApplications { get; }
        CheckedListBox CheckedListBoxPrograms { get; }

        Button ButtonDeleteProgram { get; }
        Button ButtonAddProgram { get; }
        Button ButtonDeleteApplication { get; }
        Button ButtonAddApplication { get; }

        Label LabelSelectedCountDetails { get; }
        Label LabelMaximumCount { get; }

        /// <summary>
        /// Lets the presenter show or hide the view's multi-set controls with a single call.
        /// </summary>
        void SetMultiSetControlVisible(bool visible);
    }
}
