/*
 * Records the outcome of one operation as a Result paired with a Reason; each Set method
 * overwrites both at once, so the pair always comes from the last setter called, and IsSuccess and
 * IsFailed look only at Result.
 */
namespace FunctionManagement.Controller.Data
{
    public sealed class ResultObject
    {
        public Result Result { get; private set; }

        public Reason Reason { get; private set; }

		// for Reason.DeviceStatusError
		public string DeviceStatus { get; private set; }

        /// <summary>
        /// シューティング操作が成功したか否か
        /// </summary>
        public bool IsSuccess
        {
            get { return Result == Result.Success; }
        }

        /// <summary>
        /// シューティング操作が失敗したか否か
        /// </summary>
        public bool IsFailed
        {
            get { return Result == Result.Failed; }
        }

        /// <summary>
        /// A new object starts as NoResult with Reason None, so IsSuccess and IsFailed are both
        /// false until a setter runs.
        /// </summary>
        public ResultObject()
        {
            SetNone();
        }

        /// <summary>
        /// キャンセル状態を設定する
        /// </summary>
        public void SetCancelState()
        {
            // Cancelled is its own Result value, so IsFailed stays false for a cancelled
            // operation.
            Result = Result.Cancelled;
            Reason = Reason.Cancel;
        }

        /// <summary>
        /// DeviceStatus is not cleared by any other setter, so it keeps the last status text; read
        /// it only while Reason is DeviceStatusError.
        /// </summary>
        public void SetDeviceStatusError(string deviceStatus)
        {
            Result = Result.Failed;
            Reason = Reason.DeviceStatusError;
            DeviceStatus = deviceStatus;
        }
        
        /// <summary>
        /// 成功状態を設定する
        /// </summary>
        public void SetSuccess()
        {
            Result = Result.Success;
            Reason = Reason.None;
        }

        /// <summary>
        /// 処理結果が「未知のエラー」になった場合はこれをセットする
        /// </summary>
        public void SetUnknown()
        {
            // The fallback failure when no specific Reason applies; every error setter here sets
            // Result to Failed.
            Result = Result.Failed;
            Reason = Reason.Unknown;
        }

        /// <summary>
        /// 何も状態パラメータを設定しない状態にする
        /// </summary>
        public void SetNone()
        {
            Result = Result.NoResult;
            Reason = Reason.None;
        }

        /// <summary>
        /// 認証エラーを設定する
        /// </summary>
        public void SetAuthenticationError()
        {
            Result = Result.Failed;
            Reason = Reason.AuthenticationError;
        }

		public void SetTrialModeNotSupportedError()
		{
			Result = Result.Failed;
			Reason = Reason.TrialModeNotSupportedError;
		}

        public void SetTimeoutError()
        {
            Result = Result.Failed;
            Reason = Reason.Timeout;
        }

        public void SetFailEnhancedWSDoverSSL()
        {
            Result = Result.Failed;
            Reason = Reason.FailedToSendDataWithEnhancedWSDoverSSL;
        }
        
        /// <summary>
        /// 無効なライセンスキー状態を設定する
        /// </summary>
        public void SetInvalidLicenseKeyError()
        {
            Result = Result.Failed;
            Reason = Reason.InvalidLicenseKey;
        }

		public void SetNotSupportedError()
		{
			Result = Result.Failed;
			Reason = Reason.NotSupportedError;
		}

		public void SetAlreadyActivated()
		{
			Result = Result.Failed;
			Reason = Reason.AlreadyActivated;
		}

		public void SetNoMoreTrialIsRemained()
        {
            Result = Result.Failed;
            Reason = Reason.NoMoreTrialIsRemained;
        }

        /// <summary>
        /// Formats only Result and Reason, for example "Failed; Timeout", without DeviceStatus.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}; {1}", Result, Reason);
        }

        /// <summary>
        /// Like the other error setters, this leaves DeviceStatus unchanged.
        /// </summary>
        public void SetSsdHddNotInstalledError()
        {
            Result = Result.Failed;
            Reason = Reason.SsdHddNotInstalledError;
        }
    }
}
