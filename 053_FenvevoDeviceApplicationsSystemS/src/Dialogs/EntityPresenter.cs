/*
 * Defines a second presenter base and a presenter for a dialog that edits one function button
 * name. The constructor stores the starting name, registers the view's text box with an
 * empty-string checker and hooks the OK button. It does not call UpdateView, so the caller must do
 * that to fill the box. On OK the checker must pass before the text is copied into Model and the
 * form's DialogResult is set. Otherwise an error box titled with the form's caption is shown and
 * the dialog stays open, with Model still holding the old name.
 */
using System;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;


namespace Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs
{
    public abstract class EntityPresenter
    {
        public abstract void UpdateModel();
        public abstract void UpdateView();

        protected virtual void AttachEventHandlers() { }
        protected virtual void DettachEventHandlers() { }
    }

    public sealed class FunctionButtonNameDialogPresenter : EntityPresenter
    {
        string _model;
        public string Model
        {
            get { return _model; }
        }
        readonly IFunctionButtonNameDialog _view;

        readonly EmptyStringEditBoxChecker _emptyChecker = new EmptyStringEditBoxChecker(true);

        public FunctionButtonNameDialogPresenter(string functionName, IFunctionButtonNameDialog view)
        {
            _model = functionName;
            _view = view;

            _emptyChecker.RegisterTextBox(_view.TextBoxFunctionButtonName);

            AttachEventHandlers();
        }


        public override void UpdateModel()
        {
            _model = _view.TextBoxFunctionButtonName.Text;
        }

        public override void UpdateView()
        {
            _view.TextBoxFunctionButtonName.Text = _model;
        }

        //------------------------------------
        // event Handlers

        protected override void AttachEventHandlers()
        {
            base.AttachEventHandlers();

            _view.ButtonOk.Click += ButtonOkClick;
        }

        protected override void DettachEventHandlers()
        {
            base.DettachEventHandlers();

            _view.ButtonOk.Click -= ButtonOkClick;
        }

        void ButtonOkClick(object sender, EventArgs e)
        {
            if (! _emptyChecker.CheckAllAndAlarm(false))
            {
                TextBoxValueChecker.ShowErrorMessageBox(_view.Current.Text);
                return;
            }

            UpdateModel();
            // Setting a non-None DialogResult on a form shown with ShowDialog closes it, so this
            // runs only after the model has been updated.
            _view.Current.DialogResult = DialogResult.OK;
        }
    }
}
