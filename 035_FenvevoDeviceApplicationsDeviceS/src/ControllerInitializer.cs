/*
 * Builds a stored-jobs controller for one device, either directly or behind a modal progress
 * window. GetStoredJobsController reads the device's model names and primary connection, and falls
 * back to that connection's login when none is passed. It returns a controller only for
 * New-generation models that the controller type reports as supported, and null otherwise.
 * CreateControllerByDeviceId hands the device id to a LoadingWindow whose worker runs
 * InitController. That routine puts the controller in the progress sender's Result, then either
 * closes the window or reports a failure row, and the caller gets the controller only when the
 * dialog ends with OK.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.DeviceStoredJobs.Resources;
using Fenvevo.Device.Controllers.DeviceStoredJobsController;

namespace Fenvevo.Device.Applications.DeviceStoredJobs
{
    public static class ControllerInitializer
    {
        public static IStoredJobsController GetStoredJobsController(String deviceId, LoginParams lp) {
            String deviceName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME"); 
            String realModelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
            Fenvevo.Device.Services.DeviceConnection.DeviceConnection connectionManager = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance;
            ConnectionInfo connectionInfo = connectionManager.GetPrimaryConnection(deviceId);
            // Without explicit login params, the credentials stored with the device's primary
            // connection are used.
            if (lp == null) {
                lp = connectionInfo.getLoginParams();
            }
            // Only the user name and password go to the controller, in that order.
            string[] loginForController = new string[]
            {
		        lp.UserAccessLogin,
		        lp.UserAccessPassword
            };

            DeviceGeneration gen = PropertyControllerBase.GetDeviceGeneration(realModelName);
            TcpParams tcpParams = connectionInfo.getTcpParams();
            SnmpParams snmpParams = connectionInfo.getSnmpParams();
            if ((gen & DeviceGeneration.New) != 0 && StoredJobsController.CheckSupportedModel(realModelName))
            {
                return StoredJobsController.GetController(snmpParams, tcpParams, deviceName, realModelName, loginForController);
            }
            // Null means the device is not New-generation or its model is not supported; no error
            // is raised.
            return null;
        }
        
        public static IStoredJobsController GetStoredJobsController(String deviceId)
        {
            return GetStoredJobsController(deviceId, null);
        }
        
        public static IStoredJobsController CreateControllerByDeviceId(string deviceId)
        {
			LoadingWindow progressWindow = new LoadingWindow();
			
			progressWindow.IsCloseOnCancel(true);
			progressWindow.SetWindowCaption(LocalizeManager.GetLocalized("loading"));
			progressWindow.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
			// The localized column header string holds the column names separated by ';'.
			progressWindow.SetColumns(LocalizeManager.GetLocalized("MsProgressColumns").Split(';'));
			
			progressWindow.AddParameter(deviceId);
			// The worker receives the parameters added above, so prms[0] is the device id.
			progressWindow.ProcessParamsDelegate = new ProgressRoutineDelegateParams(InitController);
			
			// Any other dialog result, including a cancel, gives null.
			if(progressWindow.ShowDialog() == DialogResult.OK)
				return progressWindow.Result as IStoredJobsController;
			
			return null;
        }
        
        private static void InitController(IProgressSender ps, Object[] prms)
		{
		    try
			{
            	// Makes localized strings looked up on this worker thread use the same culture as
            	// the thread's formatting culture.
            	Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
           
				String deviceId = prms[0] as String;
				// CreateControllerByDeviceId adds only the device id, so here lp is null and the
				// connection's stored login is used.
				LoginParams lp = (prms.Length > 1) ? prms[1] as LoginParams : null;

				String exceptionMessage = null;
				
				// A failure while connecting is kept as its message so it can be reported as a
				// device row rather than a generic error.
				try {
					ps.Result = GetStoredJobsController(deviceId, lp);
				}
				catch (Exception ex) {
					exceptionMessage = ex.Message;
				}
				
				if(exceptionMessage != null) {
					AddExtendedMessage(ps,
					                   deviceId,
					                   LocalizeManager.GetLocalized("connectingToDevice"),
					                   LocalizeManager.GetLocalized("Failed"),
					                   exceptionMessage,
					                   ProgressSenderIconList.error);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					// Passing false ends the worker as unsuccessful, leaving the window open with
					// the error row.
					ps.ThreadFinished(false);
				} else {
					// On success the Result set above is what CreateControllerByDeviceId reads.
					ps.CloseProgress();
				}
			} catch(Exception ex) {
				try {
					ps.SendMessage(String.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message), ProgressSenderIconList.error);
					ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
					ps.Result = ex;
					ps.ThreadFinished();
				} catch {
				}
			}
		}
    
		/// <summary>
		/// Sends one six-field row: display name, IP address and host name of the device, then
		/// action, message and reason.
		/// </summary>
		private static void AddExtendedMessage(IProgressSender progress,
		                                       String device,
		                                       String action,
		                                       String message,
		                                       String reason,
		                                       ProgressSenderIconList icon)
		{
			String displayName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "DISPLAY_NAME");
			String ipAddress = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "IP_ADDRESS");
			String hostName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(device, "HOST_NAME");

			// Each text is passed through the common device-properties localizer before it is
			// shown.
			action = CommonDeviceProperties.LocalizeManager.GetLocalized(action);
			message = CommonDeviceProperties.LocalizeManager.GetLocalized(message);
			reason = CommonDeviceProperties.LocalizeManager.GetLocalized(reason);

			progress.SendMessage(new String[] { displayName, ipAddress, hostName, action, message, reason }, icon);
		}
    }
}
