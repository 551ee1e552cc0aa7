/*
 * Binds a MessageBoard model to the message board dialog view. The constructor only stores
 * references and registers the title with an empty-string checker and the body with a
 * character-set checker. Init must run next to fill the three combo boxes from the supplied lists,
 * or disable them, then hook the device combo and OK button and push the model into the view. On
 * OK both checks must pass before UpdateModel writes the controls back into the caller's
 * MessageBoard object and the dialog result is set. Release unhooks the handlers.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Applications.CommonDeviceProperties;


namespace Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs
{
    public sealed class MessageBoardDialogPresenter : DialogPresenter
    {
        //Model, View
        readonly IMessageBoardDialogView _view;
        public IMessageBoardDialogView View
        {
            get { return _view; }
        }

        readonly MessageBoard _model;
        public MessageBoard Model
        {
            get { return _model; }
        }

        /// <summary>
        /// These empty lists are replaced in the constructor by the caller's lists, which may be
        /// null. Init reads null as a request to disable the matching combo.
        /// </summary>
        readonly List<string> _displaySettings = new List<string>();
        readonly List<string> _targetScreens = new List<string>();
        readonly List<string> _types = new List<string>();

        /// <summary>
        /// Checks the body text box on OK, before the empty-title check runs.
        /// </summary>
        readonly TextBoxValueCharSetChecker _u8Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.Utf8AndSpace);
        readonly EmptyStringEditBoxChecker _emptyChecker = new EmptyStringEditBoxChecker(true);



        /// <summary>
        /// A null list disables its combo box in Init, and UpdateModel then keeps the model value
        /// of any combo that has no selection.
        /// </summary>
        public MessageBoardDialogPresenter(IMessageBoardDialogView view, MessageBoard model, List<string> displaySetting, List<string> targetScreen, List<string> type)
        {
            _view = view;
            _model = model;
            _displaySettings = displaySetting;
            _targetScreens = targetScreen;
            _types = type;

            _emptyChecker.RegisterTextBox(View.TextBoxTitle);
            _u8Checker.RegisterTextBox(View.TextBoxBody);
        }


        public void Init()
        {

            if (_displaySettings != null)
            {
                LocalizeManager.Instance.setComboBoxValues(View.ComboBoxDeviceToShow, _displaySettings, Model.DeviceToShow);
            }
            else
            {
                View.ComboBoxDeviceToShow.Enabled = false;
            }

            if (_targetScreens != null)
            {
                LocalizeManager.Instance.setComboBoxValues(View.ComboBoxPlaceToShow, _targetScreens, Model.PlaceToShow);
                // Runs only when a place list exists. Otherwise control enabling first happens
                // when the device selection changes after the handler below is attached.
                EnableControls();
            }
            else
            {
                View.ComboBoxPlaceToShow.Enabled = false;
            }

            if (_types != null)
            {
                LocalizeManager.Instance.setComboBoxValues(View.ComboBoxType, _types, Model.Type);
            }
            else
            {
                View.ComboBoxType.Enabled = false;
            }

            AttachHandlers();
            UpdateView();
        }

        public void Release()
        {
            DetachHandlers();
        }

        //------------------------------------
        // event Handlers

        /// <summary>
        /// イベントの登録
        /// </summary>
        protected override void AttachHandlers()
        {
            base.AttachHandlers();
            View.ComboBoxDeviceToShow.SelectedIndexChanged += ComboBoxDeviceToShowSelectedIndexChanged;
            View.ButtonOk.Click += ButtonOkClick;
        }

        /// <summary>
        /// イベントの登録解除
        /// </summary>
        protected override void DetachHandlers()
        {
            base.DetachHandlers();

            // Guards against a null view passed to the constructor.
            if (View != null)
            {
                View.ComboBoxDeviceToShow.SelectedIndexChanged -= ComboBoxDeviceToShowSelectedIndexChanged;
                View.ButtonOk.Click -= ButtonOkClick;
            }
        }

        void ComboBoxDeviceToShowSelectedIndexChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        void EnableControls()
        {
            // Only "Operation panel" and "Panel + Web Server" enable the place combo and both
            // priority radio buttons. Any other device disables all three. A null or
            // non-LocalizedString selection leaves them as they were.
            var item = View.ComboBoxDeviceToShow.SelectedItem as LocalizedString;
            if (item != null)
            {
                var isItemsEnabled = item.Original.Equals("Operation panel")
                                        || item.Original.Equals("Panel + Web Server");
                View.ComboBoxPlaceToShow.Enabled = isItemsEnabled;
                View.RadioButtonPriorityShowOn.Enabled = isItemsEnabled;
                View.RadioButtonPriorityShowOff.Enabled = isItemsEnabled;
            }
        }

        void ButtonOkClick(object sender, EventArgs e)
        {
            // The body check runs first, so a bad body returns here before the title is checked.
            // Either failure leaves the model unchanged and the dialog open.
            if (!_u8Checker.CheckAllAndAlarm(false))
            {
                TextBoxValueChecker.ShowErrorMessageBox(View.CurrentView.Text);
                return;
            }

            if (!_emptyChecker.CheckAllAndAlarm(false))
            {
                TextBoxValueChecker.ShowErrorMessageBox(View.CurrentView.Text);
                return;
            }

            UpdateModel();
            // Model is the same object the caller passed in, so the caller sees the edited values
            // once the dialog closes.
            View.CurrentView.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        public override void UpdateModel()
        {
            Model.Title = View.TextBoxTitle.Text;
            // Stores the untranslated value, so the model never holds localized text. With no
            // selection, the model value is kept.
            var device = View.ComboBoxDeviceToShow.SelectedItem as LocalizedString;
            if (device != null)
                Model.DeviceToShow = device.Original;
            var place = View.ComboBoxPlaceToShow.SelectedItem as LocalizedString;
            if (place != null)
                Model.PlaceToShow = place.Original;
            var type = View.ComboBoxType.SelectedItem as LocalizedString;
            if (type != null)
                Model.Type = type.Original;
            Model.Body = View.TextBoxBody.Text;
            // Only the On button is read; the Off button's state follows from it.
            Model.PriorityShow = View.RadioButtonPriorityShowOn.Checked;
        }

        public override void UpdateView()
        {
            View.TextBoxTitle.Text = Model.Title;
            // Priority is shown but UpdateModel never reads it back, so edits in this box do not
            // reach the model.
            View.TextBoxPriority.Text = Model.Priority.ToString();
            // SelectedText replaces the selected text in the combo's edit portion rather than
            // choosing an item. Item selection comes from Init's setComboBoxValues calls, which
            // receive the same model values.
            View.ComboBoxDeviceToShow.SelectedText = Model.DeviceToShow;
            View.ComboBoxPlaceToShow.SelectedText = Model.PlaceToShow;
            View.ComboBoxType.SelectedText = Model.Type;
            View.TextBoxBody.Text = Model.Body;
            View.RadioButtonPriorityShowOn.Checked = Model.PriorityShow;
            View.RadioButtonPriorityShowOff.Checked = !Model.PriorityShow;
        }

    }
}
