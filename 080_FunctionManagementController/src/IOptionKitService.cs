using System.Collections.Generic;

namespace FunctionManagement.Controller
{
    /// <summary>
    /// Kit and device operations report their outcome through a ResultObject. Login, Logout and
    /// CancelOperation return void and give no such result.
    /// </summary>
    public interface IOptionKitService
    {
		string GetDeviceStatus();

		/// <summary>
		/// オプションキットに関する動作の前提条件を満たしているかチェックする。
		/// </summary>
		FunctionManagement.Controller.Data.ResultObject CheckPreconditions();

		/// <summary>
		/// 基板の情報から判定されたサポートしているオプションキットの種別一覧を取得する。
		/// </summary>
		/// <returns>オプションキットの種別一覧</returns>
		IEnumerable<FunctionManagement.Controller.Data.OptionKitType> GetSupportedOptionKitTypes();

		/// <summary>
		/// オプションキットの一覧を取得する。
		/// </summary>
		/// <returns>オプションキットの一覧</returns>
		IEnumerable<FunctionManagement.Controller.Data.IOptionalKit> GetOptionKits();

		/// <summary>
		/// 指定した種別のオプションキットを取得する。
		/// </summary>
		/// <returns>種別が見つからない場合は、null を返す。</returns>
		FunctionManagement.Controller.Data.IOptionalKit GetOptionKit(FunctionManagement.Controller.Data.OptionKitType type);

		/// <summary>
		///  open トライアルを立ち上げる。
		/// </summary>
		FunctionManagement.Controller.Data.ResultObject ActivateOptionKit(FunctionManagement.Controller.Data.IOptionalKit optionKit);

		/// <summary>
		/// 有効化コードを指定して、 ライセンスを有効化する。
		/// </summary>
		FunctionManagement.Controller.Data.ResultObject ActivateOptionKit(FunctionManagement.Controller.Data.IOptionalKit optionKit, string code);

		/// <summary>
		/// 本体を再起動する
		/// </summary>
		FunctionManagement.Controller.Data.ResultObject RestartDevice();

		/// <summary>
		/// Like RestartDevice, this returns a ResultObject that can be Cancelled, with both
		/// IsSuccess and IsFailed false.
		/// </summary>
		FunctionManagement.Controller.Data.ResultObject RestartNetwork();
		
		/// <summary>
		/// 工場出荷設定値にリセットする
		/// </summary>
		FunctionManagement.Controller.Data.ResultObject ResetFactoryDefault();

        /// <summary>
        /// セキュアプロトコルが有効になっているかどうか
        /// </summary>
        bool IsSecuredProtocolEnabled();

        /// <summary>
        /// 前回該当サービスインスタンスで処理した結果が標準オプションキットだったか否かの True or False で返す。
        /// 処理してない場合は、false が返る。
        /// </summary>
        bool IsStandardOptionalKit(bool result);

		/// <summary>
		/// WSデバイスへのログインを行う。
		/// </summary>
		void Login();

		/// <summary>
		/// WSデバイスからのログアウトを行う。
		/// </summary>
		void Logout();

        /// <summary>
        /// 現在動作中の WS の処理のキャンセルを行う。
        /// </summary>
        void CancelOperation();
    }
}
