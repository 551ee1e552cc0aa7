/*
 * Tracks, per device ID, which polling property flags are running, so a device is notified once
 * all its requested polls finish. IsExecute registers a request and reports whether running flags
 * already cover it. Finishid clears finished flags and raises DeviceHasRefreshed once none remain,
 * and FireProgressEvent raises the same event for interim results. All three lock the shared map.
 */
using System.Collections.Generic;

namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
    /// <summary>
	/// 轮询上下文类.
	/// </summary>
	internal class PollingExecutiveContext
    {
        private static PollingExecutiveContext instance;

        /// <summary>
        /// Maps device ID to the combined flags still running for it, and an entry is removed once
        /// its flags reach zero.
        /// </summary>
        private Dictionary<string, AccountPolling.AccountPollingProperties> currentExecutiveContext;

		#region 注册设备刷新事件
		internal event DeviceHasRefreshedHandler DeviceHasRefreshed;
		#endregion

        public static PollingExecutiveContext Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PollingExecutiveContext();
                }

                return instance;
            }
        }

        private PollingExecutiveContext()
        {
            currentExecutiveContext = new Dictionary<string, AccountPolling.AccountPollingProperties>();
        }

		#region 检查是否属于当前轮询上下文类

		/// <summary>
		/// 检查是否属于当前轮询上下文类
		/// </summary>
		public bool IsExecute(string deviceID, AccountPolling.AccountPollingProperties properties)
		{
			lock (currentExecutiveContext)
			{
				if (!currentExecutiveContext.ContainsKey(deviceID))
				{
					currentExecutiveContext[deviceID] = properties;
					return false;
				}

				var prop = currentExecutiveContext[deviceID];

				// True when the request equals the running flags or is a subset of them, as with
				// running 7 and request 3. Running 3 with request 7 falls through and merges to 7.
				if (((prop & properties) != prop && (prop & properties) == properties) || prop == properties)
				{
					return true;
				}

				currentExecutiveContext[deviceID] = prop | properties;

				return false;
			}
		}
		#endregion

		#region Finished通知
		public void Finishid(AccountPollingResult result, AccountPolling.AccountPollingProperties properties)
		{
			lock (currentExecutiveContext)
			{
				// A device with no running entry is notified at once.
				if (!currentExecutiveContext.ContainsKey(result.DeviceID))
				{
					DeviceHasRefreshed?.Invoke(result);
					return;
				}

				var prop = currentExecutiveContext[result.DeviceID];
				// Clears the finished flags from the running ones. Running 7 with 3 finishing leaves 4
				// still pending, so no notification yet.
				var newer = (int) prop & ~(int) properties;

				if (newer <= 0)
				{
					currentExecutiveContext.Remove(result.DeviceID);
					DeviceHasRefreshed?.Invoke(result);
				}
				else
				{
					currentExecutiveContext[result.DeviceID] = (AccountPolling.AccountPollingProperties)newer;
				}
			}
		}

		#endregion

		#region 发布进度
		public void FireProgressEvent(AccountPollingResult result)
		{
			lock (currentExecutiveContext)
			{
				// The event is raised under the same lock, so progress never interleaves with
				// registration or completion.
				DeviceHasRefreshed?.Invoke(result);
			}

		}
		#endregion
	}
}
