/*
 * Declares the controls a message board dialog exposes to its presenter: the form, the title,
 * priority and body boxes, the device, place and type combos, the priority show radio pair, and
 * OK/Cancel.
 */
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs
{

    /// <summary>
    /// メッセージボードダイアログのためのインターフェイス
    /// </summary>
    public interface IMessageBoardDialogView
    {
        Form CurrentView { get; }

        TextBox TextBoxTitle { get; }
        TextBox TextBoxPriority { get; }
        ComboBox ComboBoxDeviceToShow { get; }
        ComboBox ComboBoxPlaceToShow { get; }
        ComboBox ComboBoxType { get; }
        TextBox TextBoxBody { get; }
        RadioButton RadioButtonPriorityShowOn { get; }
        RadioButton RadioButtonPriorityShowOff { get; }
        Button ButtonOk { get; }
        Button ButtonCancel { get; }
    }
}
