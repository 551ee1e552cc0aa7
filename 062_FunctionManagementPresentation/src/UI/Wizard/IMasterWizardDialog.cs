/*
 * Contract for a wizard host window: the caller sets the title and header texts, configures the
 * exposed Back, Next and Cancel buttons, listens for the shown, closed and help-key events, and
 * passes each page as a UserControl to ShowStep.
 */
using System;
using System.Windows.Forms;

namespace FunctionManagement.Presentation.UI.Wizard
{
    public interface IMasterWizardDialog
    {
        #region Events
        event Action DialogShown;
        event Action DialogClosed;
        event Action HelpKeyEvent;
        #endregion

        #region Public Property
        string WindowTitle { get; set; }
        string HeaderTitle { get; set; }
        string HeaderSubtitle { get; set; }

        Button ButtonBack { get; }
        Button ButtonNext { get; }
        Button ButtonCancel { get; }
        IWin32Window Win32Window { get; }
        Form Current { get; }
        #endregion

        #region Public API
        void ShowStep(UserControl step);
        #endregion

    }
}
