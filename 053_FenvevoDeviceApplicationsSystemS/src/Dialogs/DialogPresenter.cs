/*
 * Declares the abstract base for dialog presenters, which copy data between model and view and may
 * override handler hooks.
 */
namespace Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs
{

    public abstract class DialogPresenter
    {
        public abstract void UpdateModel();
        public abstract void UpdateView();

        /// <summary>
        /// イベントの登録
        /// </summary>
        protected virtual void AttachHandlers() { }

        /// <summary>
        /// イベント登録解除
        /// </summary>
        protected virtual void DetachHandlers() { }
    }
}
