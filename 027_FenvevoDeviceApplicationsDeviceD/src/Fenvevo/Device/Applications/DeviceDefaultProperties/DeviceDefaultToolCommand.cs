/*
 * Opens a property dialog for the item selected first in the active manager view, or brings an
 * already open one to the front. The window manager singleton builds a key from the dialog type
 * and the item ID. That same key is used to find an open dialog, to construct a new one and to
 * register it. Nothing new opens when the manager reports the per-type limit reached or when the
 * new dialog reports failed initialization.
 */
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties
{
    /// <summary>
    /// 設定/管理の「プロパティ」メニューが選択された時の処理
    /// </summary>
    public sealed class DeviceDefaultToolCommand : AbstractKMToolCommand
    {
        #region AbstractKMToolCommand メンバ

        public override void Run()
        {
            // 選択された項目IDを取得する
            List<string> sItemIds = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
            // Only the first selected ID is used, and the list is indexed without a count check,
            // so at least one item must be selected.
            string strSelectedItemId = sItemIds[0];

            // Windowsを管理するクラスを取得する
            IWindowManager windowManager = WindowManager.Instance();

            // このプロパティ画面の状態を保持しておくキーを求める
            string windowStateKey = windowManager.GenerateKey(typeof(Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.DefaultPropDlg), strSelectedItemId);

            // 既にこのウィンドウが開いているか確認
            Form propDlg = windowManager.GetDialogWindow(windowStateKey);

            // Because the key includes the item ID, each item gets at most one open dialog, and a
            // repeat request only activates it.
            if (propDlg != null)
            {
                // すでにプロパティが開いているのでこれを 最前面に表示する
                propDlg.Activate();
                return;
            }

            // 最大許可件数までウィンドウを開いているか
            if (windowManager.IsMaximumWindowsOpened(typeof(Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.DefaultPropDlg)))
            {
                // 開けるウィンドウは最大限許可された数まで開いているので
                // 新規ウィンドウを開かない
                return;
            }

            // プロパティを初期化
            Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.DefaultPropDlg prop
                = new Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.DefaultPropDlg(windowStateKey);

            // Registration happens only after this check, so a dialog that failed to initialize is
            // never stored under the key and never counted as open.
            if (prop.IsOk == false)
            {
                // 初期化に失敗したので表示しない
                return;
            }

            // ウィンドウ情報を登録する
            windowManager.SetDialogWindow(windowStateKey, prop);

            // プロパティを親フォームの中央に設定する
            windowManager.CenterFormTo(prop, WorkbenchForm.Instance);

            // プロパティを表示する
            prop.Show();
        }

        #endregion
    }
}
