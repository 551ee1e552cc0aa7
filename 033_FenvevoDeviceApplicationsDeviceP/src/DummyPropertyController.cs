/*
 * A do-nothing IPropertyController shared through one static instance. Loads, cache clearing and
 * wake-up have no effect, CheckSection returns its argument unchanged, SaveSection reports success
 * with true, and the single and batch saves return null. GetDeviceGeneration always reports
 * DeviceGeneration.Open.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DevicePAC
{
	public class DummyPropertyController: IPropertyController
	{
		#region instance of all class
		private static readonly DummyPropertyController instance = new DummyPropertyController();
        public static DummyPropertyController Instance
		{
			get
			{
				return instance;
			}
		}
		#endregion
		#region Implement IPropertyController
		public SectionEntity CheckSection(SectionEntity section)
		{
            return section;
		}

        public DeviceGeneration GetDeviceGeneration()
        {
            return DeviceGeneration.Open;
        }

        public void ClearCache()
        {
            // nothing
        }

        /// <summary>
        /// Exposed through OperationLocker so callers can serialize work on this controller; no
        /// member here locks on it.
        /// </summary>
        private readonly object operationLocker = new object();
        public object OperationLocker
        {
            get { return operationLocker; }
        }

        public void LoadDeviceData(SectionEntity section, IPropertyLoadingListener theLoadingListener)
        {
            //do nothing
        }

        public void LoadSingleProperty(PropertyEntity property)
        {
            // do nothing
        }

        public void LoadSinglePropertyBaseOnly(PropertyEntity property)
        {
            // do nothing
        }

        public bool SaveSection(SectionEntity section)
        {
            return true;
        }

        public object SaveSingleProperty(PropertyEntity property)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty list, so a caller that iterates the result must test
        /// for null first.
        /// </summary>
        public List<object> SaveProperties(List<PropertyEntity> properties)
        {
            return null;
        }

        /// <summary>
        /// Stored only; nothing in this class sets or reads it.
        /// </summary>
        public bool isDataChanged { get; set; }

        public void WakeUp()
        {
            // nothing
        }

		#endregion
	}
}
