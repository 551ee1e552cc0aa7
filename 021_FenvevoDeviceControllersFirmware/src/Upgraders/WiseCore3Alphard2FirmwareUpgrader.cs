/*
 * Runs a firmware upgrade on one target device. It logs the firmware parts named in the
 * colon-separated Category and Version strings and checks over SNMP that the device can take an
 * upgrade. It then serves the firmware file from a local HTTP server and asks the device over SOAP
 * to fetch it, polling until preparation completes. Next it waits for a reboot by watching SNMP
 * sysUpTime. If the run was not finished meanwhile, it reconnects and checks each part's version,
 * storing per-part results in firmware.Results and returning a combined result through Finish.
 */
using System;
using System.Linq;
using Fenvevo.Core.Adaptors.Snmp;
using BRAVALIA.PasswordEncrypt;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Device.Controllers.FirmwareController.SoapServices;
using Fenvevo.Device.Controllers.FirmwareController.SoapServices.FirmwareUpdate;
using System.IO;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
	/// <summary>
	/// Firmware Upgrader For WiseCore3(Alphard2)
	/// </summary>
	internal sealed class WiseCore3Alphard2FirmwareUpgrader : WiseCore3FirmwareUpgrader
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="firmware">Firmware</param>
		public WiseCore3Alphard2FirmwareUpgrader(Firmware firmware) : base(firmware,false) { }
		/// <summary>
		/// forceIPv4 reaches the base class and is read below as isForceIPv4 when choosing the HTTP
		/// server binding for an IPv6 target.
		/// </summary>
		public WiseCore3Alphard2FirmwareUpgrader(Firmware firmware,bool forceIPv4) : base(firmware, forceIPv4) { }

		/// <summary>
		/// Upgrade Firmware
		/// </summary>
		public override UpgradeResult Upgrade(UpgradeTarget target)
		{
			/** Write Log **/
			WriteLog(target, StringResources.UpgradeStarted, 0);

			/** Firmware Type **/
			string[] firmwareTypes = firmware.Category.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);   
            
            /** Firmware Version **/
			string[] firmwareVersions = firmware.Version.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            /** Check Number of Firmware **/
			int minFirmwareNumber = Math.Min(firmwareTypes.Length, firmwareVersions.Length);
			// Only as many parts as both lists hold are used. For example, Category "A:B:C" with
			// Version "1:2" gives two parts, and the same count bounds the verification loop
			// later.
			for (int i = 0; i < minFirmwareNumber; i++)
			{
			    WriteLog(target, firmwareTypes[i] + " : " + firmwareVersions[i], false);
			}

            ObtainPreUpgradeVersions(firmwareTypes, target);

            /** HTTP Server Agent **/
		    var httpServerAgent = HttpServer.HttpServerAgentFactory.GetHttpServerAgent();

            /** Failure Reasin **/
		    var failureReason = string.Empty;

            // Used after the upgrade for both the sysUpTime polling and EstablishConnection.
            IDeviceCommunicator deviceCommunicator = DeviceCommunicatorFactory.GetDeviceAccessor();

            // Assigned only on the path that reaches SendUpgradeCommand; every other exit from the
            // try block returns, so the variable is set when it is read below.
            bool upgradeSucceeded;

            // The outer catch stops the HTTP server and turns any exception into a finished
            // result. This includes login failures thrown while SendUpgradeCommand creates its
            // SOAP communicator.
            try
			{
			    WriteLog(target, StringResources.AutorizationOK, 10);
				System.Threading.Thread.Sleep(800);

			    string localizedStatusString;
			    // When the status is not upgradable but no localized text comes back, the upgrade
			    // carries on.
			    if(!IsStatusUpgradable(target.SnmpParams, out localizedStatusString))
			    {
			        if (localizedStatusString != null)
			            return Finish(target, string.Format(StringResources.StatusError, LocalizeManager.GetLocalized(localizedStatusString)), 1);
			    }

			    WriteLog(target, StringResources.StatusOK, 20);
				System.Threading.Thread.Sleep(800);

                /** Upgrade Firmware **/
                SoapFirmwareUpdateParams soapParams; 

				// The inner catch handles only HttpServerException. Parse and URL splitting errors
				// go to the outer catch instead.
				try
				{
                    /** Set File name **/
					string masterFileName = firmware.FirmwareFileInfo.Name;

                    /** Start Serving **/
				    var address = System.Net.IPAddress.Parse(target.Address);

                    // For an IPv6 target with forced IPv4, the server is bound to the address from
                    // GetFirstIPv4 and also given the target address. In all other cases it starts
                    // from the target address alone.
                    if (address != null && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 && isForceIPv4)
                    {
                        var bindingParams = new HttpServer.HttpServerBindingParams();
                        bindingParams.Address = GetFirstIPv4();
                        httpServerAgent.StartServer(bindingParams,address);
                    }
                    else
                    {
                        httpServerAgent.StartServer(address);
                    }
                    
                    /** Get Server Url **/
					string url = httpServerAgent.GetServerUrl();
					// The text after the last ':' in the server URL is read as the port, so the URL
					// is expected as "host:port". An IPv6 host may itself contain colons.
					string path = httpServerAgent.GetServerFilePath(firmware.FirmwareFileInfo.FullName);
					int portSeparator = url.LastIndexOf(':');
					soapParams = SoapFirmwareUpdateParams.Create(url.Substring(0, portSeparator), int.Parse(url.Substring(portSeparator + 1)), path, masterFileName);
				}
				catch (HttpServer.HttpServerException e)
				{
					// The log keeps the server's message, while the returned result only says
					// unknown error.
					WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
					return Finish(target, StringResources.UnknownErr, 1);
				}
                
                /** Start Upgrade **/
				upgradeSucceeded = SendUpgradeCommand(target, soapParams, ref failureReason);
                // This progress line is written before the outcome is checked; a failed send is
                // handled after the try block.
                WriteLog(target, StringResources.SendingCommandOK, 25);
                
                System.Threading.Thread.Sleep(800);
				WriteLog(target, StringResources.Upgrading___, 30);
			}
			catch (Exception e)
			{
				httpServerAgent.StopServer();
				WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
				// "auth_fail" is the message the authentication communicator throws when login
				// fails, so only that case is reported as an authentication error.
				return Finish(target, e.Message.Equals("auth_fail") ? StringResources.AuthenticationError : StringResources.UnknownErr, 1);
			}

            /** Wait until device reboot **/
			if (!upgradeSucceeded)
			{
				// SendUpgradeCommand sets a reason only for a storage write error; any other
				// failure arrives here with an empty reason.
				if (failureReason.Length == 0)
					failureReason = StringResources.UnknownErr;

				httpServerAgent.StopServer();
				return Finish(target, failureReason, 1);
			}


		    // A new SnmpParams built from the target's values, so the 2000 ms timeout and single
		    // retry apply only to this polling loop.
		    var mySNMP = new Core.Adaptors.Snmp.SnmpParams(target.SnmpParams.ToHashtable());
            mySNMP.Timeout = 2000;
            mySNMP.Retry = 1; 
			// Starting at -1 means the first numeric reading is only recorded and can never count
			// as a drop.
			long prevUpTime = -1;
		    for (int i = 0; ; i++)
			{
                WriteLog(target, "Waiting device reboot..." + i + " iteration", false); 

                var sysUpTime = deviceCommunicator.SnmpGetSysUpTime(mySNMP);
				
                if (sysUpTime != null)
				{
					long currentUpTime;
                    if (long.TryParse(sysUpTime, out currentUpTime))
                    {
                        // A falling uptime means the device restarted. For example, a reading of
                        // 500000 followed by 1200 ends the wait.
                        if (currentUpTime < prevUpTime)
                        {
                            WriteLog(target,
                                     string.Format("Waiting device reboot...Device's sysUpTime is {0} < {1}. Device rebooted. Breaking...",
                                                   currentUpTime, prevUpTime), false);
                            break;
                        }
                        prevUpTime = currentUpTime;
					}

                    // The iteration caps pair with the 500 ms sleep: 3600 iterations is about 30
                    // minutes for these model families, and 360 is about 3 minutes for others, not
                    // counting SNMP time.
                    if (isCassiopea(target) || isDolphinNet(target) || is5thPlus(target))
                    {
                        if (i > 3600)
                        {
                            WriteLog(target, "Waiting device reboot...Device did not reboot during 30 minutes. Breaking...", false);
                            break;
                        }
                    }
                    else
                    {
                        if (i > 360)
                        {
                            WriteLog(target, "Waiting device reboot...Device did not reboot during 3 minutes. Breaking...", false);
                            break;
                        }
                    }

                    WriteLog(target, string.Format("Waiting device reboot...Device responded {0}. Waiting...", sysUpTime), false);
					System.Threading.Thread.Sleep(500);
				}
				else
				{
				    // No SNMP reply is taken as the device having gone down to reboot, and the
				    // wait ends. A non-numeric reply instead keeps the loop running without
				    // updating prevUpTime.
				    WriteLog(target, "Waiting device reboot...Device do not respond via SNMP. Proceeding...", false);
                    break;
				}
			}

		    bool isFinishBefore;

            // isFinished is read under a lock on this instance. If it is already set, the code
            // skips reconnecting and verifying and reports NoResponse.
            lock (this)
            {
                isFinishBefore = isFinished;
            }

            if (upgradeSucceeded && !isFinishBefore)
			{
                WriteLog(target,"Establishing connection with " + target.ModelName,false);
                var start = DateTime.Now;
                // The outcome is only logged; version verification runs whether or not the
                // connection was established.
                var isConnectionEstablising = EstablishConnection(target, deviceCommunicator);
                var timeSpan = DateTime.Now - start;
                WriteLog(target,string.Format("Connection with {0} is{1} established. Time span={2}",target.ModelName,isConnectionEstablising ? string.Empty:" NOT",timeSpan),false);

                /** Verify Upgraded Version **/
                WriteLog(target, StringResources.VerifyingResults, 80);
                // Starts as success (0, empty message). Each failing part overwrites it, so the
                // last failure checked is the one returned.
                var compositeUpgradeResult = new UpgradeResult{ Result = 0, Message = string.Empty};
				for (int i = 0; i < minFirmwareNumber; i++)
				{
                    // Optional cassettes are handed to checkOptionalCassettesVersion with the
                    // combined result by ref and the index; no entry is added to firmware.Results
                    // here.
                    if(firmwareTypes[i].Equals("Optional Cassette"))
                    {
                        checkOptionalCassettesVersion(target, firmwareVersions[i],ref compositeUpgradeResult,i);
                    }
                    else
                    {
                        UpgradeResult currentUpgradeResult = checkResult(target.SnmpParams, firmwareTypes[i], firmwareVersions[i], target);

                        //Add to firmware results
                        WriteLog(target, "Adding to results: target.Address = " + target.Address + "; firmwareTypes[i] = " + firmwareTypes[i] + "; upgradeResult.Message = " + currentUpgradeResult.Message, false);
                        
                        // The key includes the index i, so a type listed twice in Category gets
                        // two separate entries.
                        FirmwareResultKey firmwareResultKey = new FirmwareResultKey(target.Address, firmwareTypes[i], i);
                        
                        // An existing entry for the same key is replaced, so a repeated run for
                        // the same target overwrites its earlier result.
                        lock (firmware.Results)
                        {
                            if (firmware.Results.ContainsKey(firmwareResultKey))
                                firmware.Results[firmwareResultKey] = currentUpgradeResult;
                            else
                                firmware.Results.Add(firmwareResultKey, currentUpgradeResult);
                        }

                        if (currentUpgradeResult.Result != 0)
                        {
                            compositeUpgradeResult.Result = currentUpgradeResult.Result;
                            compositeUpgradeResult.Message = currentUpgradeResult.Message;

                            // When the device gives no response, the remaining parts are not
                            // checked, and NoResponse becomes the returned message.
                            if (StringResources.NoResponse.Equals(currentUpgradeResult.Message))
                            {
                                break;
                            }

                            WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + firmwareTypes[i] + StringResources.VersionCheckFailed, false);
                        }
                    }
				}

			    httpServerAgent.StopServer();

			    return Finish(target, compositeUpgradeResult.Message, compositeUpgradeResult.Result);
			}
			else
			{
				/** Stop HTTP Server **/
				httpServerAgent.StopServer();

				/** Write Log **/
				return Finish(target, StringResources.NoResponse, 1);
			}
		}

        /// <summary>
        /// Send upgrade request to device
        /// </summary>
        /// <param name="target">Upgrade target</param>
        private bool SendUpgradeCommand(UpgradeTarget target, SoapFirmwareUpdateParams firmwareUpdateParams,ref string strErrMsg)
		{
            // Creating the communicator logs in to the device at once. A login failure throws out
            // of this method with the message auth_fail or exc_timeout.
            WriteLog(target, "Sending command to device. Command: " + firmwareUpdateParams, false);
            
			SoapFirmwareUpdateCommunicator firmwareUpdateCommunicator = new SoapFirmwareUpdateCommunicator(target.SoapParams);
            
			FirmwareUpdateResult firmwareUpdateResult = firmwareUpdateCommunicator.SendUpdateRequest(firmwareUpdateParams);
            
			// The send counts as accepted only when start_firmware_update reports SUCCESS;
			// otherwise no polling happens.
			bool sendOK = firmwareUpdateResult.Result == RESULT_CODE_TYPE.SUCCESS;

			if (sendOK)
			{
				// Polls up to 60 times at 1-second intervals, about a minute. If preparation never
				// completes and no error is reported, sendOK stays true and Upgrade goes on to
				// wait for a reboot.
				int i = 0;
				while (i < 60)
				{
					System.Threading.Thread.Sleep(1000);
					WriteLog(target, "Waiting device completes preparation..."+i+" iteration", false);

					DownloadStatusResult downloadStatusResult = firmwareUpdateCommunicator.CheckDownloadStatus(firmwareUpdateResult.Id);
					if (downloadStatusResult.Result != RESULT_CODE_TYPE.SUCCESS)
					{
						WriteLog(target, "Skipping to check download status. Download result " + downloadStatusResult.Result, false);
						
                        // Only a storage write error gets its own message; other failing results
                        // leave strErrMsg unchanged, and Upgrade then reports an unknown error.
                        if(downloadStatusResult.Result == RESULT_CODE_TYPE.HDD_WRITE_ERROR)
                        {
                            strErrMsg = StringResources.StoringFirmwareErrorOnDevice;
                        }

                        sendOK = false;
						break;
					}
					else if (downloadStatusResult.Status == STATUS_TYPE.COMPLETE_PREPARATION)
					{
						WriteLog(target, "Preparation is completed successfuly. Download result " + downloadStatusResult.Result, false);
						break;
					}
					++i;
				}
			}

			return sendOK;
		}
	} // End of class
} // End of namespace
