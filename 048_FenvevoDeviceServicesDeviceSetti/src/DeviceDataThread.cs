using System;
using System.Threading;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Loads every property of one section on a background thread and reports progress to the
	/// listener.
	/// </summary>
	internal class DeviceDataThread {
		static private readonly log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log." + typeof(DeviceDataThread));
		private readonly SectionEntity section;
		private readonly IPropertyController controller;

		private readonly IPropertyLoadingListener loadingListener;

		public DeviceDataThread (SectionEntity section, IPropertyLoadingListener thePropertyLoadingListener, IPropertyController controller)
		{
			this.loadingListener = thePropertyLoadingListener;
			this.section = section;
			this.controller = controller;
		}

		public void LoadData ()
		{
			logger.Info("Load data thread started. Ready to go.");
			try {
				// delegate is used to indicate whenever to show some
				// sign of progress. UI might assign this to some progress bar
				// or progress dialog.

				// this Thread won't have any stop().
				// data loading is triggred to be ended by performing all UI-population.

				if (!(this.loadingListener is NullPropertyLoadingListener)) {
					// we want really load the data

					// "non-user-driven processes have to be run in the background."

					loadingListener.StartLoading();
					logger.Info("Load data thread waiting for flowController");
					// Holding OperationLocker serialises this load with other operations that use
					// the same controller's lock.
					lock (controller.OperationLocker) {
						try {
							logger.Debug("Load data thread: Waking up the device...");
							// A failed wake-up is only logged. Loading continues and the
							// individual reads may fail instead.
							this.controller.WakeUp();
							logger.Debug("Load data thread: Waking up the device ended.");
						}
						catch (Exception stimerr) {
							logger.Debug("Load data thread: Waking up the device ended with exception.", stimerr);
						}
						logger.Info("Load data thread: Ready to go.");
						foreach (PropertyEntity property in this.section.Properties) {
							logger.Debug("Load data thread: Start to load property in DeviceDataThread.LoadData with PropertyID == " + property.PropertyID);
							// The rendered and changed flags are reset before each load, so stale
							// edits are dropped.
							property.IsPropertyRendered = false;
							property.IsChanged = false;
								
							// inform delegate that new property is starting to be loaded.	
							loadingListener.StartLoading(property);
								
							try {
								logger.Debug("Load data thread: Try to call controller.LoadSingleProperty(property) method");
								// Properties that cannot be obtained get no read, but still
								// receive the Start/Finish callbacks. A failed read sets Value to
								// null instead of aborting the section.
								if(property.CanBeObtained) this.controller.LoadSingleProperty(property);
							} catch (Exception e) {
								property.Value = null;
								logger.Debug("DeviceDataThread: LoadData: PropertyID: " + property.PropertyID);
								logger.Debug("DeviceDataThread: LoadData: Exeption: " + e.Message);
								logger.Debug("DeviceDataThread: LoadData: Exeption: " + e.StackTrace);
							}
							// inform delegate that property loading has finished
							logger.Debug("Load data thread: Call loadingListener.FinishLoading(property) method for PropertyID == " + property.PropertyID);
							this.loadingListener.FinishLoading(property);
						}
						// inform delegate that all property loading has finished
						logger.Debug("Load data thread: Call loadingListener.FinishLoading() method");
						this.loadingListener.FinishLoading();
					}
				} else {
					logger.Warn("UI Delegate is null. Cannot populate UI.");
				}
			} catch (Exception e) {
				logger.Debug("Load data thread: Exception occurred in DeviceDataThread.LoadData(): ", e);
			}
			logger.Info("Load data thread finished.");
		}
	}
}
