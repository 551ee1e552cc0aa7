/*
 * Provides one shared IPropertyLoadingListener whose callbacks do nothing. The instance is created
 * on the first GetNullListener call.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Listener that ignores all property loading notifications.
    /// </summary>
    public class NullPropertyLoadingListener : IPropertyLoadingListener
    {
        private static NullPropertyLoadingListener one = null;

        private NullPropertyLoadingListener()
        {
        }

        /// <summary>
        /// Every call after the first returns the stored instance. The private constructor stops
        /// other code from creating more.
        /// </summary>
        public static NullPropertyLoadingListener GetNullListener()
        {
            if (one == null)
            {
                one = new NullPropertyLoadingListener();
            }
            return one;
        }

        /// <summary>
        /// All four start and finish callbacks have empty bodies.
        /// </summary>
        public void StartLoading(PropertyEntity thePropertyEntity)
        {
        }

        public void StartLoading()
        {
        }

        public void FinishLoading()
        {
        }

        public void FinishLoading(PropertyEntity thePropertyEntity)
        {
        }
    }
}
