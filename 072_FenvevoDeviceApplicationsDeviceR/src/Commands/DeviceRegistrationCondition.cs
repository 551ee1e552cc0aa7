/*
 * Decides whether a registration command is removed, disabled or enabled for the single device
 * selected in the workbench's active manager view. It returns true only when the device status is
 * known and is not NOT CONNECTED, UPGRADING or CONFIGURING, and the device's controller reports
 * property 60032 as UNREGISTERED. Property 60183 must also either read ON or throw when queried.
 * Every false result sets condition.Action: Exclude when there is no workbench or view, and
 * Disable in all other cases. Any exception from the device lookups is logged and falls through to
 * the final Disable.
 */
#region
using System;

using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;

using log4net;
#endregion

namespace Fenvevo.Device.Applications.DeviceRemoteSettings.Commands
{
    public sealed class DeviceRegistrationCondition : IConditionEvaluator
    {
        /// <summary>
        /// Static logger shared by all instances; this class writes only Info and Debug messages to
        /// it.
        /// </summary>
        static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        ///     IsValid()
        /// </summary>
        /// <param name="caller">caller parameter</param>
        /// <param name="condition">Condition parameter</param>
        /// <returns>returns true if condition is valid or false</returns>
        public bool IsValid(object caller, Condition condition)
        {
            // With no workbench or active view, Exclude removes the command entirely instead of
            // only greying it out.
            if (((WorkbenchForm.Instance == null) || (WorkbenchForm.Instance.ActiveManagerView == null)))
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // We support single selection only
            if ((WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1))
            {
                // Zero selected items or two or more both disable the command.
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // A null or empty id skips the checks and reaches the Disable at the end of the
            // method.
            string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
            if (((deviceId != null) && !(string.Empty.Equals(deviceId))))
            {
                // Check Device Status. If it is NOT CONNECTED, CONFIGURING OR UPGRADING we do not allow registration
                try
                {
                    // The model name chooses the controller created below; if either lookup
                    // throws, the outer catch logs it and the method ends in Disable.
                    string deviceModel = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
                    string deviceStatus = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "DEVICE_STATUS");

                    if (string.IsNullOrEmpty(deviceStatus))
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }

                    // The comparison uses the upper-cased status, so "Upgrading" or "not
                    // connected" also disables.
                    if (deviceStatus.ToUpperInvariant() == "NOT CONNECTED" ||
                        deviceStatus.ToUpperInvariant() == "UPGRADING" ||
                        deviceStatus.ToUpperInvariant() == "CONFIGURING")
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }


                    string registrationStatus = "";

                    bool remoteServicesON = false;
                    bool isRemoteServicesEnabledOption = false;

                    // If connectionInfo is null, the next statement throws, and the outer catch
                    // turns that into Disable.
                    ConnectionInfo connectionInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
                    IMultiSetStatefulDeviceController deviceController =

                        DeviceController.GetController(deviceModel, connectionInfo.GetAdaptorParams());


                    try
                    {
                        // A failed query leaves registrationStatus empty, which later disables the
                        // command instead of letting the exception leave the method.
                        registrationStatus =
                            ((RequestResult)deviceController.GetProperty(60032)).StringValue.ToUpper();
                    }
                    catch (Exception)
                    {
                        logger.Info("DeviceRegisterCondition: No device response for Registration Status...");
                        registrationStatus = "";
                    }

                    try
                    {
                        // A null result or any value other than ON (compared in uppercase) leaves
                        // remoteServicesON false.
                        RequestResult rs = (RequestResult)deviceController.GetProperty(60183);

                        if (rs != null && rs.StringValue.ToUpper() == "ON")
                        {
                            remoteServicesON = true;
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception here, including one from a null StringValue, sets
                        // isRemoteServicesEnabledOption, which lets an UNREGISTERED device pass
                        // even though remoteServicesON stays false.
                        logger.Info("DeviceRegisterCondition: Remote services for device registration not supported... ");

                        remoteServicesON = false;
                        isRemoteServicesEnabledOption = true;
                    }
                  
                    logger.Debug("Registration status: " + registrationStatus);
                    logger.Debug("Remote Services status: " + remoteServicesON);

                    // The match is exact after ToUpper, so "Unregistered" passes while
                    // "REGISTERED" or an empty status disables.
                    if (!string.IsNullOrEmpty(registrationStatus) && registrationStatus.Equals("UNREGISTERED"))
                    {
                        if (remoteServicesON)
                        {
                            condition.Action = ConditionFailedAction.Nothing;
                            return true;
                        }
                        else if (isRemoteServicesEnabledOption)
                        {
                            condition.Action = ConditionFailedAction.Nothing;
                            return true;
                        }
                        else
                        {
                            // Remote services reported as off, with a successful query, keep an
                            // unregistered device disabled.
                            condition.Action = ConditionFailedAction.Disable;
                            return false;
                        }
                    }
                    else
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    logger.Debug("DeviceRegisterCondition IsValid()" + ex.Message);
                }
            }
            // Reached for a null or empty id, or after the outer catch has logged an exception.
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
}
