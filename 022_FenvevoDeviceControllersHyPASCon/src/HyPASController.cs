/*
 * Installs, activates and uninstalls HyPAS applications on one device, building on
 * CommonHyPasController for the device address, poll settings, status reading and the cancellation
 * flag. Each operation runs the same steps in order. It stops with ABORTED if cancellation is
 * pending. It confirms admin access through IsAuthenticated and requires a status that
 * IsInstallableStatus accepts. It sends a DeviceHelper request to the IPP path and polls
 * applicationOperator until the expected state appears or PollTimeout runs out. Both operators are
 * built once in the constructor and shared by every call, and exceptions become HyPasResult
 * reasons instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.HyPASController.ModelHandling;
using Fenvevo.Device.Controllers.HyPASController.Operators;
using Fenvevo.Device.Controllers.HyPASController.SoapServices;
using Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization;
using Fenvevo.Device.Controllers.HyPASController.Types;
using FenveVo.Schema;
using log4net;
using SYRELIN.Core.KxLib;

namespace Fenvevo.Device.Controllers.HyPASController
{
    public class HyPASController : CommonHyPasController
    {
        /// <summary>
        /// The constructor is protected, so outside callers get instances here, typed as
        /// IHyPasController. nPollInterval and nPollTimeout go to the base class and later drive
        /// the wait loops, where the interval is multiplied by 1000 for Thread.Sleep and so counts
        /// as seconds.
        /// </summary>
        public static IHyPasController GetController(UserValue adminValue, AdaptorParams adaptorParams, int nPollInterval, int nPollTimeout)
        {
            return new HyPASController(adminValue, adaptorParams, nPollInterval, nPollTimeout);
        }

        public static bool IsSupportKmWsdl(string modelName)
        {
            Log.DebugFormat("HyPASController IsSupportKmWsdl {0}", modelName);
            var hyPasModelHandler = new HyPasModelHandler();
            // A new HyPasModelHandler is built on each call and the name is looked up with
            // Contains on its WsdlSupportedModels collection, with no trimming or other
            // normalisation of modelName first.
            bool result = hyPasModelHandler.WsdlSupportedModels.Contains(modelName);
            Log.DebugFormat("HyPASController IsSupportKmWsdl {0} => {1}", modelName, result);
            return result;
        }

        //SecurityOperator
        private UserSecurityOp securityOperator;
        /// <summary>
        /// Both operators read the device through the MibDictionary inherited from the base class.
        /// securityOperator drives the user-table lock used by IsAuthenticated, and
        /// applicationOperator answers every application lookup and every poll check.
        /// </summary>
        private ApplicationOp applicationOperator;

        /// <summary>
        /// The admin credentials reach only the security operator. Both fields are assigned before
        /// InitOperator runs on either, and all public operations depend on them being set.
        /// </summary>
        protected HyPASController(UserValue adminValue, AdaptorParams adaptorParams, int nPollInterval, int nPollTimeout)
            : base(adminValue, adaptorParams, nPollInterval, nPollTimeout)
        {
            Log.Debug("Create security operator.");
            securityOperator = new UserSecurityOp(adminValue, MibDictionary);

            Log.Debug("Create application Operator.");
            applicationOperator = new ApplicationOp(MibDictionary);

            Log.Debug("Initialize security operator.");
            // The security operator is initialised first, then the application operator.
            InitOperator(securityOperator);

            Log.Debug("Initialize application operator.");
            InitOperator(applicationOperator);
        }

        /// <summary>
        /// Installs the package at sPkgFile by sending it to the IPP path sIppPath. The checks run
        /// in this order: cancellation, package validity and authentication, then readable status
        /// and package info, then installable status, then the application-slot rule. The package
        /// is sent only when all of them pass. The device is then polled until
        /// IsApplicationInstalled reports the package's ID and version.
        /// </summary>
        public override HyPasResult Install(string sPkgFile, string sIppPath)
        {
            HyPasResult result = new HyPasResult();
            Log.DebugFormat("SNMP HyPASController start install sPkgFile={0}, sIppPath={1}", sPkgFile, sIppPath);
            if (!IsCancelationPending)
            {
                DebugOut.DbgOut("Processing {0}", AdaptorParams.AdaptorSnmpParams.Address);
                // Result 3 is only a starting value. Every branch below, and the catch block,
                // replaces it with SUCCESS or FAIL.
                result.Result = 3;
                result.Reason = HyPasResult.REASON_NONE;
                try
                {
                    // Verify package
                    bool bIsPkgValid = IsPackageValid(sPkgFile);

                    string ipAddress = AdaptorParams.AdaptorSnmpParams.Address;

                    // The package is validated first, but an authentication failure is reported
                    // ahead of it. When both checks fail, the reason is REASON_AUTH_FAIL, not
                    // REASON_FILE_ERROR.
                    bool bIsAuth = IsAuthenticated();
                    if (!bIsAuth)
                    {
                        result.Result = HyPasResult.FAIL;
                        result.Reason = HyPasResult.REASON_AUTH_FAIL;
                    }
                    else if (!bIsPkgValid)
                    {
                        result.Result = HyPasResult.FAIL;
                        result.Reason = HyPasResult.REASON_FILE_ERROR;
                    }
                    Log.DebugFormat("SNMP HyPASController bIsAuth={0}, bIsPkgValid={1}", bIsAuth, bIsPkgValid);

                    // Neither failure branch above returns, so this guard is what keeps the rest
                    // of the install from running after either failure.
                    if (bIsAuth && bIsPkgValid)
                    {
                        // A null status and null package info both end as REASON_OTHER below, so
                        // the result does not tell the two cases apart.
                        string sStatus = GetDeviceStatus();
                        PkgInfo pkg = GetPackageInfo(sPkgFile);
                        Log.DebugFormat("SNMP HyPASController sStatus={0}, pkg!=null={1}", sStatus, pkg != null);
                        // Check for null before using the value below.      
                        if (sStatus != null && pkg != null)
                        {
                            // Check install availability
                            if (IsInstallableStatus(sStatus))
                            {
                                Log.Debug("SNMP HyPASController IsInstallableStatus=true");
                                // Check if the input install file is installed already, or application is in trial mode so cannot install any other app 
                                ApplicationValue appValue = applicationOperator.VerifyApplication(pkg.ApplicationID);
                                // The install goes ahead when VerifyApplication finds the
                                // package's application already on the device, or when
                                // GetApplication(5) returns null. If the application is unknown
                                // and that lookup returns an entry, the result is
                                // REASON_DEVICE_MAX_APP and nothing is sent.
                                ApplicationValue otherEvalAppValue = applicationOperator.GetApplication(5);
                                if (appValue != null || otherEvalAppValue == null)
                                {
                                    #region Prepare and sent data to device
                                    // Sent data to device
                                    DeviceHelper devHelper = new DeviceHelper();

                                    //Variables to be used:
                                    byte[] pkgBytes;
                                    //Sets the variables
                                    devHelper.PrepareInstallData(sPkgFile, out pkgBytes);

                                    // Send install request
                                    int nRet = devHelper.SentDataToDevice(ipAddress, sIppPath, pkgBytes);
                                    // Any non-zero return from SentDataToDevice is treated as a
                                    // send failure and reported as REASON_DEVICE_CMD_ERROR, with
                                    // no polling.
                                    if (nRet != 0)
                                    {
                                        Log.Debug("SNMP HyPASController nRet!=0");
                                        result.Result = HyPasResult.FAIL;
                                        result.Reason = HyPasResult.REASON_DEVICE_CMD_ERROR;
                                    }
                                    else
                                    {
                                        Log.Debug("SNMP HyPASController nRet==0");
                                        ApplicationValue curAppValue = new ApplicationValue();
                                        curAppValue.ApplicationID = pkg.ApplicationID;
                                        curAppValue.ApplicationVersion = pkg.ApplicationVersion;
                                        curAppValue.ApplicationName = pkg.ApplicationName;

                                        bool bIsInstalled = false;
                                        // The loop checks once per PollInterval seconds until the
                                        // count reaches PollTimeout. With PollTimeout 60 and
                                        // PollInterval 5, nIdx runs 0, 5, ..., 55, giving at most
                                        // 12 checks. Each failed check, including the last, is
                                        // followed by a 5-second sleep. With PollTimeout of 0 or
                                        // less no check runs and the install ends as REASON_OTHER.
                                        for (int nIdx = 0; nIdx < PollTimeout; nIdx += PollInterval)
                                        {
                                            bIsInstalled = applicationOperator.IsApplicationInstalled(curAppValue.ApplicationID,
                                                curAppValue.ApplicationVersion);
                                            if (bIsInstalled)
                                            {
                                                break;
                                            }
                                            //Need to poll
                                            DebugOut.DbgOut("Not installed yet, keep checking...");
                                            System.Threading.Thread.Sleep(PollInterval * 1000);
                                        }

                                        // Running out of polls is reported as REASON_OTHER, not as
                                        // a timeout. REASON_DEVICE_TIMEOUT comes only from an
                                        // exception whose message is exc_timeout.
                                        if (bIsInstalled)
                                        {
                                            Log.Debug("SNMP HyPASController bIsInstalled==true");
                                            result.Result = HyPasResult.SUCCESS;
                                            result.Reason = HyPasResult.REASON_NONE;
                                        }
                                        else
                                        {
                                            Log.Debug("SNMP HyPASController bIsInstalled==false");
                                            result.Result = HyPasResult.FAIL;
                                            result.Reason = HyPasResult.REASON_OTHER;
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    DebugOut.DbgOut("MAX APP reached, cannot install anymore...");
                                    result.Result = HyPasResult.FAIL;
                                    result.Reason = HyPasResult.REASON_DEVICE_MAX_APP;
                                }
                            }
                            else
                            {
                                Log.Debug("SNMP HyPASController non installable status");
                                result.Result = HyPasResult.FAIL;
                                result.Reason = HyPasResult.REASON_DEVICE_STATUS_ERROR;
                            }
                        }
                        else
                        {
                            Log.Debug("SNMP HyPASController cannot get status or package info");
                            result.Result = HyPasResult.FAIL;
                            result.Reason = HyPasResult.REASON_OTHER;
                        }
                    }
                }
                catch (Exception ex)
                {
                    DebugOut.DbgOut("Installer: " + ex.ToString());
                    // A timeout is recognised only when the message text equals exc_timeout
                    // exactly. Any other exception becomes REASON_OTHER.
                    if (ex.Message == "exc_timeout")
                    {
                        result.Result = HyPasResult.FAIL;
                        result.Reason = HyPasResult.REASON_DEVICE_TIMEOUT;
                    }
                    else
                    {
                        result.Result = HyPasResult.FAIL;
                        result.Reason = HyPasResult.REASON_OTHER;
                    }
                }
            }
            else
            {
                // A cancellation requested before the call returns ABORTED with REASON_FILE_ERROR
                // and touches neither the device nor the security lock.
                Log.Debug("SNMP HyPASController operation canceled");
                result.Result = HyPasResult.ABORTED;
                result.Reason = HyPasResult.REASON_FILE_ERROR;
            }
            return result;
        }

        /// <summary>
        /// Activates an installed application with the given serial number and activation code. It
        /// runs the same cancellation, authentication and status checks as Install, then looks up
        /// the application. A missing application fails. An already activated one succeeds at once
        /// without contacting the device. A trial-mode application right after an install fails. In
        /// every other case the activation request is sent and IsApplicationActivated is polled.
        /// </summary>
        public override HyPasResult Activate(string sSerialNumber, string sApplicationId, string sActivationCode, string sIppPath, bool isAfterInstall)
        {
            HyPasResult result = new HyPasResult();
            // The activation code is logged as *** so its value does not reach the debug log.
            Log.DebugFormat("SNMP HyPASController start activation sSerialNumber={0}, sApplicationId={1}, sActivationCode={2}, sIppPath={3}, isAfterInstall={4}", sSerialNumber, sApplicationId, "***", sIppPath, isAfterInstall);
            if (!IsCancelationPending)
            {
                // As in Install, 3 is a placeholder that every path, including the early returns,
                // overwrites.
                result.Result = 3;
                result.Reason = HyPasResult.REASON_NONE;
                try
                {
                    string ipAddress = AdaptorParams.AdaptorSnmpParams.Address;
                    // Check if device is authenticated 
                    bool bIsAuth = IsAuthenticated();
                    Log.DebugFormat("SNMP HyPASController sIpAddress={0}, bIsAuth={1}", ipAddress, bIsAuth); 
                    if (bIsAuth)
                    {
                        string sStatus = GetDeviceStatus();
                        Log.DebugFormat("SNMP HyPASController sStatus={0}", sStatus);
                        if (sStatus != null)
                        {
                            if (IsInstallableStatus(sStatus))
                            {
                                Log.Debug("SNMP HyPASController IsInstallableStatus = true"); 
                                //Step 1 Check if the file is installed
                                ApplicationValue appValue = applicationOperator.VerifyApplication(sApplicationId);
                                if (appValue == null)
                                {
                                    Log.Debug("SNMP HyPASController applicationValue == null");
                                    result.Result = HyPasResult.FAIL;
                                    result.Reason = HyPasResult.REASON_NOT_INSTALLED;
                                    return result;
                                }
                                else if (appValue.ApplicationState == ApplicationValue.EState.eActivated)
                                {
                                    // An already activated application counts as success, so a
                                    // repeated call returns SUCCESS without sending anything.
                                    Log.Debug("SNMP HyPASController applicationValue.ApplicationState == ApplicationValue.EState.eActivated");
                                    result.Result = HyPasResult.SUCCESS;
                                    result.Reason = HyPasResult.REASON_NONE;
                                    return result;
                                }
                                else if (isAfterInstall && (appValue.ApplicationState == ApplicationValue.EState.eTrialMode))
                                {
                                    // Trial mode fails only when isAfterInstall is true. When it
                                    // is false, a trial-mode application falls through and an
                                    // activation request is sent.
                                    Log.Debug("SNMP HyPASController isAfterInstall && applicationValue.ApplicationState == ApplicationValue.EState.eTrialMode");
                                    result.Result = HyPasResult.FAIL;
                                    result.Reason = HyPasResult.REASON_OTHER;
                                    return result;
                                }

                                DeviceHelper devHelper = new DeviceHelper();

                                byte[] activateData = null;
                                // PrepareActivateData fills activateData through the out
                                // parameter, and that array is what SentDataToDevice sends.
                                devHelper.PrepareActivateData(sSerialNumber, sApplicationId, sActivationCode, out activateData);
                                string sActivateData = System.Text.Encoding.UTF8.GetString(activateData);

                                //Sent data to device
                                int nRet = devHelper.SentDataToDevice(ipAddress, sIppPath, activateData);
                                if (nRet != 0)
                                {
                                    Log.Debug("SNMP HyPASController nRet != 0");
                                    result.Result = HyPasResult.FAIL;
                                    result.Reason = HyPasResult.REASON_DEVICE_CMD_ERROR;
                                }
                                else
                                {
                                    Log.Debug("SNMP HyPASController nRet == 0");
                                    bool bActivated = false, bInstalled = false;
                                    // The poll schedule is the same as in Install. Each
                                    // IsApplicationActivated call also sets bInstalled through
                                    // ref, and a false value ends the loop at once.
                                    for (int nIdx = 0; nIdx < PollTimeout; nIdx += PollInterval)
                                    {
                                        bActivated = applicationOperator.IsApplicationActivated(sApplicationId, ref bInstalled);
                                        if (bActivated)
                                        {
                                            break;
                                        }
                                        if (!bInstalled) //Install failed... no need to go on having any hope...
                                            break;

                                        //Need to poll
                                        DebugOut.DbgOut("Not bActivated yet, keep checking...");
                                        System.Threading.Thread.Sleep(PollInterval * 1000);
                                    }
                                    if (bActivated)
                                    {
                                        Log.Debug("SNMP HyPASController bActivated == true");
                                        result.Result = HyPasResult.SUCCESS;
                                        result.Reason = HyPasResult.REASON_NONE;
                                    }
                                    else
                                    {
                                        // bInstalled holds the value from the last check. If the
                                        // application disappeared, the result is
                                        // REASON_NOT_INSTALLED. If it stayed installed but never
                                        // showed as activated, the result is REASON_OTHER. With
                                        // PollTimeout of 0 or less no check runs, bInstalled keeps
                                        // its starting false and the result is
                                        // REASON_NOT_INSTALLED.
                                        if (!bInstalled)
                                        {
                                            DebugOut.DbgOut("App not installed, so cannot activate...");
                                            Log.Debug("SNMP HyPASController bInstalled == false");
                                            result.Result = HyPasResult.FAIL;
                                            result.Reason = HyPasResult.REASON_NOT_INSTALLED;
                                        }
                                        else
                                        {
                                            Log.Debug("SNMP HyPASController bInstalled == true");
                                            result.Result = HyPasResult.FAIL;
                                            result.Reason = HyPasResult.REASON_OTHER;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                Log.Debug("SNMP HyPASController REASON_DEVICE_STATUS_ERROR");
                                result.Result = HyPasResult.FAIL;
                                result.Reason = HyPasResult.REASON_DEVICE_STATUS_ERROR;
                            }
                        }
                        else
                        {
                            // A status that cannot be read ends as REASON_OTHER, while a status
                            // that is read but not installable ends as REASON_DEVICE_STATUS_ERROR.
                            Log.Debug("SNMP HyPASController cannot obtaine status");
                            result.Result = HyPasResult.FAIL;
                            result.Reason = HyPasResult.REASON_OTHER;
                        }
                    }
                    else
                    {
                        Log.Debug("SNMP HyPASController not authenticated");
                        result.Result = HyPasResult.FAIL;
                        result.Reason = HyPasResult.REASON_AUTH_FAIL;
                    }
                }
                catch (Exception ex)
                {
                    DebugOut.DbgOut("Installer: " + ex.ToString());
                    // The exception mapping is the same as in Install: only a message of exactly
                    // exc_timeout yields REASON_DEVICE_TIMEOUT.
                    if (ex.Message == "exc_timeout")
                    {
                        Log.Debug("SNMP HyPASController timeout");
                        result.Result = HyPasResult.FAIL;
                        result.Reason = HyPasResult.REASON_DEVICE_TIMEOUT;
                    }
                    else
                    {
                        result.Result = HyPasResult.FAIL;
                        result.Reason = HyPasResult.REASON_OTHER;
                    }
                }
            }
            else
            {
                Log.Debug("SNMP HyPASController operation canceled");
                result.Result = HyPasResult.ABORTED;
                result.Reason = HyPasResult.REASON_FILE_ERROR;
            }
            return result;
        }

        /// <summary>
        /// Removes an installed application. After the common cancellation, authentication and
        /// status checks, an application that IsApplicationInstalled does not find fails at once
        /// with REASON_NOT_INSTALLED. Otherwise the uninstall request is sent and the device is
        /// polled until the application no longer shows as installed.
        /// </summary>
        public override HyPasResult Uninstall(string sApplicationId, string sIppPath)
        {
            Log.ErrorFormat("HyPASController: Uninstall application started appId={0}; ippPath: {1}", sApplicationId, sIppPath);
            HyPasResult result = new HyPasResult();
            if (!IsCancelationPending)
            {
                result.Result = 3;
                result.Reason = HyPasResult.REASON_NONE;
                try
                {
                    string ipAddress = AdaptorParams.AdaptorSnmpParams.Address;
                    DeviceHelper devHelper = new DeviceHelper();
                    // Check if device is authenticated 
                    bool bIsAuth = IsAuthenticated();

                    if (bIsAuth)
                    {
                        Log.Error("HyPASController: Uninstall application, athentification passed");
                        string sStatus = base.GetDeviceStatus();
                        
                        if (sStatus != null)
                        {
                            Log.ErrorFormat("HyPASController: Uninstall application, deviceStatus: {0}", sStatus);
                            if (IsInstallableStatus(sStatus))
                            {
                                Log.Error("HyPASController: Uninstall application, status isInstallable");
                                // This check runs before any request is built, so an absent
                                // application is reported as REASON_NOT_INSTALLED instead of
                                // reaching the device.
                                bool isInstalled = applicationOperator.IsApplicationInstalled(sApplicationId);
                                if (!isInstalled)
                                {
                                    Log.Error("HyPASController: Uninstall application, application is not installed.");
                                    result.Reason = HyPasResult.REASON_NOT_INSTALLED;
                                    result.Result = HyPasResult.FAIL;
                                    return result;
                                }

                                #region Prepare and sent data to device

                                byte[] uninstallData = null;
                                // The request is built from the application ID alone and returned
                                // through the out parameter.
                                devHelper.PrepareUninstallData(sApplicationId, out uninstallData);
                                string sPkgBytes = System.Text.Encoding.UTF8.GetString(uninstallData);

                                //Sent data to device
                                int nRet = devHelper.SentDataToDevice(ipAddress, sIppPath, uninstallData);
                                #endregion

                                // A non-zero send result skips polling and is reported as
                                // REASON_DEVICE_CMD_ERROR, as in Install.
                                if (nRet != 0)
                                {   
                                    Log.Error("HyPASController: Uninstall application, failed to send data to device.");
                                    result.Result = HyPasResult.FAIL;
                                    result.Reason = HyPasResult.REASON_DEVICE_CMD_ERROR;
                                }
                                else
                                {
                                    bool bIsInstalled = false;
                                    // The schedule matches Install, but the loop waits for the
                                    // opposite state and breaks as soon as IsApplicationInstalled
                                    // returns false.
                                    for (int nIdx = 0; nIdx < PollTimeout; nIdx += PollInterval)
                                    {
                                        bIsInstalled = applicationOperator.IsApplicationInstalled(sApplicationId);
                                        if (!bIsInstalled)
                                        {
                                            break;
                                        }
                                        //Need to poll
                                        DebugOut.DbgOut("still bInstalled yet, keep checking...");
                                        System.Threading.Thread.Sleep(PollInterval * 1000);
                                    }
                                    // bIsInstalled starts false, so with PollTimeout of 0 or less
                                    // the loop never runs and the uninstall is reported as SUCCESS
                                    // with no check after sending.
                                    if (!bIsInstalled)
                                    {
                                        Log.Error("HyPASController: Uninstall application, SUCCESS.");
                                        result.Result = HyPasResult.SUCCESS;
                                        result.Reason = HyPasResult.REASON_NONE;
                                    }
                                    else
                                    {
                                        // If the application still shows as installed after the
                                        // last check within PollTimeout, the result is
                                        // REASON_OTHER.
                                        result.Result = HyPasResult.FAIL;
                                        result.Reason = HyPasResult.REASON_OTHER;
                                    }
                                }

                            }
                            else
                            {
                                result.Result = HyPasResult.FAIL;
                                result.Reason = HyPasResult.REASON_DEVICE_STATUS_ERROR;
                            }
                        }
                        else
                        {
                            result.Result = HyPasResult.FAIL;
                            result.Reason = HyPasResult.REASON_OTHER;
                        }
                    }
                    else
                    {
                        result.Result = HyPasResult.FAIL;
                        result.Reason = HyPasResult.REASON_AUTH_FAIL;
                    }
                }
                catch (Exception ex)
                {
                    DebugOut.DbgOut("Installer: " + ex.ToString());
                    if (ex.Message == "exc_timeout")
                    {
                        result.Result = HyPasResult.FAIL;
                        result.Reason = HyPasResult.REASON_DEVICE_TIMEOUT;
                    }
                    else
                    {
                        result.Result = HyPasResult.FAIL;
                        result.Reason = HyPasResult.REASON_OTHER;
                    }
                }
            }
            else
            {
                // Cancellation gives ABORTED with REASON_FILE_ERROR, the same as in Install and
                // Activate.
                result.Result = HyPasResult.ABORTED;
                result.Reason = HyPasResult.REASON_FILE_ERROR;
            }
            return result;
        }

        /// <summary>
        /// Returns the device's application list, or an empty list when IsAuthenticated fails, so a
        /// failed login looks the same as a device with no applications. This method has no
        /// cancellation check and no exception handling.
        /// </summary>
        public override List<ApplicationValue> GetInstalledApplications()
        {
            bool bIsAuth = IsAuthenticated();
            List<ApplicationValue> appList = new List<ApplicationValue>();
            if (bIsAuth)
            {
                appList = applicationOperator.GetApplicationList();
            }
            return appList;
        }
        #region Abortable
        /// <summary>
        /// Cancel any operation currently being performed.
        /// </summary>
        /// <param name="sPkgFile">package file being installed / uninstalled.</param>
        public void Cancel(string sPkgFile)
        {
            // This only sets the shared flag. Install, Activate and Uninstall read it once on
            // entry, so an operation already past that check, including one inside a poll loop,
            // runs to completion.
            IsCancelationPending = true;
        }
        #endregion

        #region Private method

        private void LockSecurity()
        {
            Log.Debug("Lock user's table.");
            securityOperator.LockSecurity();
        }

        private void UnlockSecurity()
        {
            Log.Debug("Unlock user's table.");
            securityOperator.UnLockSecurity();
        }

        /// <summary>
        /// IsAuthenticated calls this before and after unlocking to compare the lock state.
        /// </summary>
        private bool IsSecurityUnlocked()
        {
            Log.Debug("Check is security unlocked...");
            bool result = securityOperator.IsSecurityUnlocked();
            Log.DebugFormat("Is security unlocked? {0}", result);
            return result;
        }

        /// <summary>
        /// Special locking: Apparently HyPAS apps fail if users are added/deleted.
        /// We always check if anyone is logged in (so we don't log anyone out), then we unlock.
        /// We also know that if someone is logged in: we fail or if an error occurs.
        /// In such case, we need to make sure to leave the security system as it was before we locked.
        /// </summary>
        private bool IsAuthenticated()
        {
            //Check is security unlocked?
            bool bIsOtherUserLoggedIn = IsSecurityUnlocked(); //We don't want to log other users out
            Log.Debug(string.Format("CheckLogin: CheckWC: isOtherUserLoggedIn is '{0}'.", bIsOtherUserLoggedIn));
            //Unlock will log us in if no one else is logged in
            UnlockSecurity();
            // Success is judged by reading the lock state after UnlockSecurity, not by any value
            // UnlockSecurity returns.
            bool bIsSuccess = IsSecurityUnlocked(); //Login as admin succeed?
            Log.Debug("CheckLogin: CheckWC: isSuccess is " + bIsSuccess);
            // There are three cases. Locked on entry and unlocked afterwards means the lock is set
            // again and the method returns true. Unlocked on entry means it returns true with no
            // relock, so the existing session stays open. Still locked after the unlock means it
            // returns false and nothing is relocked.
            if (!bIsOtherUserLoggedIn && bIsSuccess) //Only lock if no one else is logged in and the login sequence successful.
            {
                Log.Debug("CheckLogin: CheckWC: Locking security...");
                LockSecurity(); //Don't leave login open
            }
            Log.Debug("CheckLogin: CheckWC: Returning " + bIsSuccess);
            // Callers act only on this flag. Whenever the unlock succeeded, the lock is left in
            // the state it had on entry.
            return bIsSuccess;
        }
        #endregion
    }
}
