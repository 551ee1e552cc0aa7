using System;

namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
	/// <summary>
	/// Kết quả trả về của refresh account
	/// </summary>
	public class AccountPollingResult : ICloneable
	{
		/// <summary>
		/// These keys identify result and cancellation messages; senders and receivers must use the
		/// same text, including its spelling.
		/// </summary>
		public const string ACCOUNT_POLLING_RESULT = "ACCOUNT_POLLING_RESULT";
		public const string REFRESH_ACCOUNT_RESULT = "REFRESH_ACCOUNT_RESULT";
		public const string ACCOUNT_POLLING_CANCLE_EVENT = "ACCOUNT_POLLING_CANCLE_EVENT";

		private string deviceID;
		private bool result;
		private string reason;
		private int progress;
		private int totalProgress;
		/// <summary>
		/// Defaults to false, so a result counts as not timed out unless the poller sets it
		/// explicitly.
		/// </summary>
		private bool isTimeout = false;
		private string accountID;

		/// <summary>
		/// Định danh của deivce nếu là đang Refresh info device
		/// </summary>
		public string DeviceID
		{
			get { return deviceID; }
			set { deviceID = value; }
		}

		/// <summary>
		/// True nếu quá trình polling diễn ra hoàn hảo, False nếu có vấn đề xảy ra
		/// </summary>
		public bool Result
		{
			get { return result; }
			set { result = value; }
		}

		/// <summary>
		/// Lý do nếu cuối cùng kết quả trả về là vấn đề gì đó
		/// </summary>
		public string Reason
		{
			get { return reason; }
			set { reason = value; }
		}

		/// <summary>
		/// True nếu việc polling mất nhiều thời gian hơn giới hạn
		/// </summary>
		public bool IsTimeout
		{
			get { return isTimeout; }
			set { isTimeout = value; }
		}

		/// <summary>
		/// Tiến trình hiện tại
		/// </summary>
		public int Progress
		{
			get { return progress; }
			set { progress = value; }
		}

		/// <summary>
		/// Tổng số lượng mục tiêu progress
		/// </summary>
		public int TotalProgress
		{
			get { return totalProgress; }
			set { totalProgress = value; }
		}

		/// <summary>
		/// Định danh của account
		/// </summary>
		public string AccountID
		{
			get { return accountID; }
			set { accountID = value; }
		}

		/// <summary>
		/// Copies every field into a new instance, so changes to the copy never reach the original.
		/// The strings are shared rather than duplicated, which is harmless because strings are
		/// immutable. A field added later must be added here too, or clones will silently carry its
		/// default.
		/// </summary>
		public object Clone()
		{
			return new AccountPollingResult
			{
				DeviceID = DeviceID,
				AccountID = AccountID,
				IsTimeout = IsTimeout,
				Progress = Progress,
				TotalProgress = TotalProgress,
				Reason = Reason,
				Result = Result
			};
		}

	}
}
