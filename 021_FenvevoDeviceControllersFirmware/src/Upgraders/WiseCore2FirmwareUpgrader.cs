/*
 * Upgrades the firmware of one device in stages. It checks over SNMP that the device status allows
 * an upgrade, then starts the HTTP server agent that serves the firmware file. It sends an update
 * command over TCP and scans the reply for error codes. Next it reconnects to the device's TCP
 * port and polls for an XML status until code 2000, a mapped error, an SNMP answer or a round
 * limit. Finally checkResult compares each firmware type's device version against the expected one
 * and stores every outcome in firmware.Results. Return paths after the command is sent call
 * StopServer on the HTTP agent before Finish.
 */
using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.IO;

using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Logging;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
  /// <summary>
  /// Subclass of FirmwareUpgrader that relies on its firmware, isForceIPv4, isFinished and
  /// preUpgradeVersions state and on its WriteLog, Finish, Receive and version helpers.
  /// </summary>
  internal class WiseCore2FirmwareUpgrader : FirmwareUpgrader
  {
    #region Constructors and destructor

    public WiseCore2FirmwareUpgrader(Firmware firmware, bool forceIPv4) : base(firmware, forceIPv4) { }

    public WiseCore2FirmwareUpgrader(Firmware firmware) : base(firmware, false) { }
    #endregion

    #region Public methods

    /// <summary>
    /// Runs the whole upgrade synchronously and returns the result built by Finish; failures return
    /// result code 1 or the code of the first failing version check.
    /// </summary>
    public override UpgradeResult Upgrade(UpgradeTarget target)
    {
      WriteLog(target, StringResources.UpgradeStarted);

			// Category and Version carry parallel colon-separated lists, so "Firmware:Engine" with
			// "1.0:2.0" gives two type/version pairs, one per index.
			string[] firmwareTypes = firmware.Category.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
			string[] versions = firmware.Version.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
      
			// Only pairs present in both lists are used; with three types and two versions only
			// the first two types are logged and verified later.
			int length = Math.Min(firmwareTypes.Length, versions.Length);
      for (int i = 0; i < length; i++)
          WriteLog(target, firmwareTypes[i] + " : " + versions[i], false);



      // Must run before the upgrade starts, because checkResult later compares device versions
      // with these stored pre-upgrade values.
      ObtainPreUpgradeVersions(firmwareTypes, target);

      IHttpServerAgent httpAgent = HttpServerAgentFactory.GetHttpServerAgent();
      bool result;
      string errorDescription = "";            

      IDeviceCommunicator deviceAccessor = DeviceCommunicatorFactory.GetDeviceAccessor();

      try
      {                
        // The numeric WriteLog arguments rise along the way through the method: 10, 20, 25, 30 and
        // then 80 before verification.
        WriteLog(target, StringResources.AutorizationOK, 10);
        System.Threading.Thread.Sleep(800);

        string status;
        // The upgrade is refused only when the status check fails and a status text was obtained;
        // a failed check with a null status continues.
        if (!FirmwareUpgrader.IsStatusUpgradable(target.SnmpParams, out status) && status!=null)
          return Finish(target, string.Format(StringResources.StatusError, Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized(status)), 1);

        WriteLog(target, StringResources.StatusOK, 20);
        System.Threading.Thread.Sleep(800);

        string request;

        try
        {
          string fileName = this.firmware.FirmwareFileInfo.Name;
          // A malformed address throws a FormatException here; the outer catch handles it, stops
          // the HTTP agent and finishes with UnknownErr.
          IPAddress address = System.Net.IPAddress.Parse(target.Address);
          if (address.AddressFamily == AddressFamily.InterNetworkV6 && isForceIPv4)
          {
            // With IPv4 forced for an IPv6 device, the HTTP server binds to the first local IPv4
            // address instead of the default binding.
            HttpServerBindingParams parameters = new HttpServerBindingParams();
            parameters.Address = GetFirstIPv4();
            httpAgent.StartServer(parameters, address);
          }
          else httpAgent.StartServer(address);



          // The device is told to download the file named fileName from the server URL and the
          // file's repository-relative directory, then to exit the command session.
          request = string.Concat(new string[] { "!R! UPDT \"network\",\"mix\",\"",
                                                   httpAgent.GetServerUrl(),
                                                   "\",\"",
                                                   httpAgent.GetServerFilePath(this.firmware.FirmwareFileInfo.FullName),
                                                   "\",\"",
                                                   fileName,
                                                   "\";EXIT;"
                                                 });


        }
        catch (HttpServerException e)
        {
          // A server start failure ends the upgrade before any command is sent to the device.
          WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
          return Finish(target, StringResources.UnknownErr, 1);
        }

        TcpParams tcpParams = target.TcpParams;
        // 720000 ms is twelve minutes, which leaves time for the device to answer the update
        // command.
        tcpParams.Timeout = 720000;

        WriteLog(target, "Sending command to device. Command: " + request, false);
        TcpData tcpData = deviceAccessor.TcpWriteData(tcpParams, request);
        // Only a write with no error status lets the method go on to read the device's reply.
        result = (tcpData.ErrorStatus == TcpData.NO_ERROR);

				if (result) {
					WriteLog(target, StringResources.SendingCommandOK, 25);
					
				}
        
        if (result)
        {


					WriteLog(target, "Waiting for TCP response from device...", false);
					TcpData response = deviceAccessor.TcpReadData(target.TcpParams);
          string answer = response.Data;

          // Error status 2 is logged as a timeout; any other non-zero status is logged as an
          // unknown error.
          if (response.ErrorStatus == TcpData.NO_ERROR)
            WriteLog(target, "Response recieved: " + answer, false);
          else if (response.ErrorStatus == 2)
            WriteLog(target, "No response: Timeout" + answer, false);
          else
            WriteLog(target, "No response: Unknown error" + answer, false);

          if (response.ErrorStatus == TcpData.NO_ERROR && !String.IsNullOrEmpty(answer))
					{
            WriteLog(target, answer, false);
            // Scans every <CODE>…</CODE> pair in order and stops at the first code that
            // GetErrorMessage maps to a message; codes mapping to an empty string count as no
            // error.
            int begin = 0;
            int end = answer.Length;
            while (begin < end && begin != -1)
            {
              int k = answer.IndexOf("<CODE>");
              begin = answer.IndexOf("</CODE>");
              if (k >= 0 && begin >= 0)
              {
                // The code is the text between the tags; 6 is the length of "<CODE>". Any
                // exception thrown while parsing lands in the outer catch.
                string errCode = answer.Substring(k + 6, begin - (k + 6));
                errorDescription = GetErrorMessage(errCode);
                if (errorDescription.Length > 0)
                {
                  break;
                }
              }
              // Cuts the text just after the '<' of the found "</CODE>", so the next search finds
              // the following pair. For "<CODE>0</CODE><CODE>1102</CODE>", code "0" maps to
              // nothing, and the next pass extracts "1102", which maps to FormatError. When no
              // closing tag is left, begin is -1 and the loop ends.
              answer = answer.Substring(begin + 1, end - (begin + 1));
              end = answer.Length;
            }
            // result is already true here; an error found in the reply sets it to false and is
            // handled after the try block, where its description is passed to Finish.
            result = (errorDescription.Length == 0);
						Thread.Sleep(800);
        
						WriteLog(target, StringResources.Upgrading___, 30);

					}
					else result = false;
				}
      }
      catch (Exception e)
      {
			  // Any exception between the status check and the reply parsing stops the HTTP agent
			  // and ends the upgrade with UnknownErr.
			  httpAgent.StopServer();
				WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
        
				return Finish(target, StringResources.UnknownErr, 1);
      }

      if (!result)
      {
        // A rejected command or missing reply has no mapped description, so it falls back to
        // UnknownErr. A parsed device error keeps its own text.
        if(errorDescription.Length == 0) errorDescription = StringResources.UnknownErr;
        httpAgent.StopServer();
        
        return Finish(target, errorDescription, 1);
      }

      try
      {
				Thread.Sleep(2000);//Здесь небольшая пауза для того, чтобы устройство успело подумать (сетевой адаптер ведь может и во includ'е тормознуть)
      }
      catch (ThreadInterruptedException e)
      {
        httpAgent.StopServer();

        return Finish(target, e.Message, 1);
      }

      int counter = 0;
      bool xmlResultRecivied = false;
      errorDescription = "";
      
      // The reconnect phase uses a 30 second timeout for the socket send, receive and wait steps
      // below.
      TcpParams tcpOnlineParams = target.TcpParams;
      tcpOnlineParams.Timeout = 30000;
      IPAddress ipAddress;
      if (!IPAddress.TryParse(tcpOnlineParams.Address, out ipAddress)) result = false;
      Socket socket = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
      socket.SendTimeout = tcpOnlineParams.Timeout;
      socket.ReceiveTimeout = tcpOnlineParams.Timeout;

      // Connection loop: each attempt first sleeps 10 s, then connects. The loop ends after the
      // first successful connect or when the failure limit is reached.
      int socketConnectAttempts = 0;

      while (result)
      {
        //Сервер не останавливаем!!!
        try
        {
          WriteLog(target, "Establishing connection [Sleeping](" + (socketConnectAttempts + 1) + ")...", false);
          Thread.Sleep(10000);
          WriteLog(target, "Establishing connection [Connecting](" + (socketConnectAttempts + 1) + ")...", false);
          socket.Connect(ipAddress, tcpOnlineParams.Port);
          WriteLog(target, "Connected...", false);
          
        }
        catch (Exception)
        {
          WriteLog(target, "Establishing connection [Exception](" + (socketConnectAttempts + 1) + ")...", false);

          // The seventh failed attempt clears result, so at most seven connects are tried over
          // about 70 s of sleeping.
          if (++socketConnectAttempts > 6)
            result = false;

          continue;
        }

        break;
      }

      // Reused on every poll round; each round reads into it from offset 0 and decodes only the
      // bytes received in that round.
      byte[] resultBytes = new Byte[65535];

        while (result)
        {
          try
          {

            DateTime start = System.DateTime.Now;

            int received = 0;

            WriteLog(target, "XML Check Result (Attempt No " + (counter + 1) + "): Waiting for TCP response from device...", false);

            try 
            { 
              WriteLog(target, "Waiting for data (" + (counter + 1) + ")...", false);
              // A receive timeout is not a failure: the exception carries the byte count read so
              // far, and that partial data is still parsed.
              FirmwareUpgrader.Receive(socket, resultBytes, 0, resultBytes.Length, tcpOnlineParams.Timeout, out received);
              WriteLog(target, "Buffer filled (" + (counter + 1) + ")...", false);
            }
            catch (FirmwareUpgrader.ReceiveTimeoutException rte)
            {
              received = rte.Received;
              WriteLog(target, "Waiting for data [timeout](" + (counter + 1) + ")... received = " + received, false);

            }
            


            string answer = System.Text.Encoding.ASCII.GetString(resultBytes, 0, received);

            WriteLog(target, "Response recieved: " + answer, false);

            if (!String.IsNullOrEmpty(answer))
            { 
              WriteLog(target, answer, false);
              int begin = 0;
              int end = answer.Length;
              while (begin < end && begin != -1)
              {
                int k = answer.IndexOf("<CODE>");
                begin = answer.IndexOf("</CODE>");
                if (k >= 0 && begin >= 0)
                {
                  string errCode = answer.Substring(k + 6, begin - (k + 6));
                  // Code 2000 means the device reported success, and the poll loop stops waiting.
                  if (errCode.Equals("2000"))
                  {
                    xmlResultRecivied = true;
                    break;
                  }
                  // Any other code with a mapped message clears result and is reported after the
                  // inner try.
                  errorDescription = GetErrorMessage(errCode);
                  if (errorDescription.Length > 0)
                  {
                    result = false;
                    break;
                  }
                }
                answer = answer.Substring(begin + 1, end - (begin + 1));
                end = answer.Length;
              }
            }
            else
            {
              DateTime end = System.DateTime.Now;

              // An empty read that returns before the timeout is padded with a sleep. Each empty
              // round then lasts at least 30 s; a return after 5000 ms sleeps another 25000 ms.
              if ((end - start).TotalMilliseconds < tcpOnlineParams.Timeout) //В этом случае, надо убедиться на сколько-то миллисекунд, что это не постоянные возвраты пустоты. И если это так - завершиться
              {
                try
                {
                  int today = Convert.ToInt32(tcpOnlineParams.Timeout - (end - start).TotalMilliseconds);
                  Thread.Sleep(today);
                }
                catch (ThreadInterruptedException e)
                {
									httpAgent.StopServer();

                  return Finish(target, e.Message, 1);
                }
              }
            }
          }
          catch (Exception e)
          {
            // Errors inside a round are only logged, and polling goes on with the next round.
            WriteLog(target, "WiseCore2FirmwareUpgrader caught exception." + StringResources.Reason + e.Message, false);
          }

          if (xmlResultRecivied)
            break;

          if (errorDescription.Length > 0)
          {
            httpAgent.StopServer();
            WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + errorDescription);
            // The device's error text goes only to the log; the returned message is UnknownErr.
            return Finish(target, StringResources.UnknownErr, 1);
          }

          // isFinished is read under a lock on this instance; if it is already set, polling stops
          // and verification is skipped below.
          Monitor.Enter(this);
          bool isAlreadyFinished = isFinished;
          Monitor.Exit(this);

          if (isAlreadyFinished)
            break;

          // An SNMP sysLocation answer is taken to mean the device is reachable again, so the
          // method stops waiting for the XML status and moves to version checks.
          SnmpParams snmpParams = new SnmpParams(target.SnmpParams.ToHashtable());
          if (deviceAccessor.SnmpGetSysLocation(snmpParams) != null)
          {
            WriteLog(target, "Checking device reboot...Device responded. Stop waiting XML status", false);
            break;
          }
					else WriteLog(target, "Checking device reboot...Device did not respond. Continuing waiting XML status...", false);

          counter++;

          if (isColorTableFirmware(firmware))
          {
            // Color table firmware gives up after 21 unanswered rounds and ends as NoResponse.
            if (counter > 20)
            {
              WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Color Table Upgrade: No response from device", false);
              result = false;
              break;
            }
          }

          // After 101 rounds the loop ends with result still true, so version verification runs
          // even without an XML status.
          if (counter > 100)
            break;
        }

        Monitor.Enter(this);
        bool isAlreadyFinished2 = isFinished;
        Monitor.Exit(this);

        if (result && !isAlreadyFinished2)
        {
          WriteLog(target, StringResources.VerifyingResults, 80);
          Thread.Sleep(800);

          UpgradeResult localResult = new UpgradeResult();
          localResult.Result = UpgradeResult.SUCCEEDED;
          localResult.Message = "";
          
          // Every type is checked, but localResult keeps the last failure seen; a NoResponse
          // failure stops the checks of the remaining types.
          for (int i = 0; i < length; i++)
          {
            UpgradeResult upgradeResult = checkResult(target.SnmpParams, firmwareTypes[i], versions[i], target);
            WriteLog(target, "Adding to results: target.Address = " + target.Address + "; firmwareTypes[i] = " + firmwareTypes[i] + "; upgradeResult.Message = " + upgradeResult.Message, false);

            // Results are keyed by device address, firmware type and position, and the dictionary
            // is locked because other upgraders may write to the shared firmware object. A
            // repeated upgrade replaces the stored entry.
            FirmwareResultKey key = new FirmwareResultKey(target.Address, firmwareTypes[i], i);

            Monitor.Enter(firmware.Results);
            if (firmware.Results.ContainsKey(key)) firmware.Results[key] = upgradeResult;
            else firmware.Results.Add(key, upgradeResult);
            Monitor.Exit(firmware.Results);

            if (upgradeResult.Result != UpgradeResult.SUCCEEDED)
            {
              localResult.Result = upgradeResult.Result;              
              localResult.Message = upgradeResult.Message;

              if(StringResources.NoResponse.Equals(upgradeResult.Message)) 
                break;

              WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + firmwareTypes[i]  + StringResources.VersionCheckFailed, false);
							
            }
          }
          
          httpAgent.StopServer();
					return Finish(target, localResult.Message, localResult.Result);
        }
        else
        {
          httpAgent.StopServer();

					// Reached when the connect or poll phase cleared result or the upgrader was
					// already finished.
					return Finish(target, StringResources.NoResponse, 1);
        }
    }

    #endregion

    #region Static private methods
    /// <summary>
    /// Looks at the whole, unsplit Category string, so any listed type containing "Color Table"
    /// makes the check true.
    /// </summary>
    private static bool isColorTableFirmware(Firmware fw)
    {
      return fw.Category.Contains("Color Table");
    }
    /// <summary>
    /// Maps a device error code to a localized message, or returns an empty string when the code is
    /// not listed, which callers treat as "not an error".
    /// </summary>
    private static string GetErrorMessage(string errCode)
    {
      System.Collections.Generic.Dictionary<string, string> dict = new System.Collections.Generic.Dictionary<string, string>();

      // Code families collapse to one entry: 1211–1291 in steps of 10 plus 1521 map to 1211,
      // 301–391 to 301 and 501–591 to 501. For example, 1241 becomes 1211 and returns WriteError.
      if (errCode.Equals("1211") || errCode.Equals("1221") || errCode.Equals("1231") || errCode.Equals("1241") ||
              errCode.Equals("1251") || errCode.Equals("1261") || errCode.Equals("1271") || errCode.Equals("1281") ||
              errCode.Equals("1291") || errCode.Equals("1521"))
        errCode = "1211";
      else if (errCode.Equals("301") || errCode.Equals("311") || errCode.Equals("321") || errCode.Equals("331") ||
              errCode.Equals("341") || errCode.Equals("351") || errCode.Equals("361") || errCode.Equals("371") ||
              errCode.Equals("381") || errCode.Equals("391"))
        errCode = "301";
      else if (errCode.Equals("501") || errCode.Equals("511") || errCode.Equals("521") || errCode.Equals("531") ||
              errCode.Equals("541") || errCode.Equals("551") || errCode.Equals("561") || errCode.Equals("571") ||
              errCode.Equals("581") || errCode.Equals("591"))
        errCode = "501";

      dict["111"] = StringResources.AccessError;
      dict["112"] = StringResources.FormatError;
      dict["113"] = StringResources.VersionError;
      dict["1101"] = StringResources.AccessError;
      dict["1102"] = StringResources.FormatError;
      dict["1103"] = StringResources.VersionError;
      dict["1201"] = StringResources.FileError;
      dict["1301"] = StringResources.FileError;
      dict["1211"] = StringResources.WriteError;
      dict["301"] = StringResources.WriteError;
      dict["501"] = StringResources.UnknownError;

      if (dict.ContainsKey(errCode))
        return dict[errCode];
      else
        return String.Empty;

    }
    #endregion

    #region Private methods
    /// <summary>
    /// Main-thread form of the check, which keeps retrying while the device gives no version.
    /// </summary>
    private UpgradeResult checkResult(SnmpParams snmpParams, string firmwareType, string firmwareVersion, UpgradeTarget target)
    {
      return checkResult(snmpParams, firmwareType, firmwareVersion, target, true);
    }

    /// <summary>
    /// Polls the device version once per second and returns SUCCEEDED, or GENERAL_ERROR with either
    /// UnknownErr for a wrong version or NoResponse when no version arrives.
    /// </summary>
    private UpgradeResult checkResult(SnmpParams snmpParams, string firmwareType, string firmwareVersion, UpgradeTarget target, bool isMainThread)
    {
      if (firmwareType == null) throw new ArgumentNullException("firmwareType");

      int counter = 0;
      UpgradeResult upgradeResult = new UpgradeResult();
      string errorMessage = StringResources.UnknownErr;

      while (true)
      {
        try
        {
          // An interrupted sleep ends the check at once with GENERAL_ERROR and the exception's
          // message.
          Thread.Sleep(1000);
        }
        catch (ThreadInterruptedException e)
        {
          upgradeResult.Result = UpgradeResult.GENERAL_ERROR;
          upgradeResult.Message = e.Message;
          return upgradeResult;
        }

        WriteLog(target, String.Format((isMainThread ? "" : "SnmpThread")+"checkResult: Attempt N{0}", counter + 1), false);

        string deviceVer = GetFirmwareVersion(firmwareType, firmwareVersion, snmpParams, target);

        if (firmwareType.Equals("Optional Language"))
        {
          // Reset case: the target version ends with firmware.ResetVersion, and success is a
          // device reporting an empty (not null) version. Any other answer falls through to the
          // normal comparison.
          if (firmware != null && !string.IsNullOrEmpty(firmware.ResetVersion) && (firmwareVersion != null && firmwareVersion.EndsWith(firmware.ResetVersion)))
          {
            WriteLog(target, (isMainThread ? "" : "SnmpThread") + "checkResult: This is Reset case!", false);

            if (deviceVer != null && deviceVer.Length == 0)
            {
              upgradeResult.Result = UpgradeResult.SUCCEEDED;
              upgradeResult.Message = " ";
              return upgradeResult;
            }
          }
          else
          { WriteLog(target, "checkResult: This is NOT Reset case!", false); }
        }
        else if (firmwareType.Contains("Color Table"))
        {
            if (firmware != null && !string.IsNullOrEmpty(firmware.ResetVersion) && 
                (firmwareVersion != null && firmwareVersion.EndsWith(firmware.ResetVersion)))
            {
                WriteLog(target, "checkResult: This is Reset case!", false);

                if (deviceVer != null && deviceVer.Length == 0)
                {
                    upgradeResult.Result = UpgradeResult.SUCCEEDED;
                    upgradeResult.Message = " ";
                    return upgradeResult;
                }
            }
            else
            {
                WriteLog(target, "checkResult: This is NOT Reset case!", false);
            }
        }
        else if (Firmware.OTHER_FIRMWARES.Contains(firmwareType))
        {
          // Types listed in OTHER_FIRMWARES count as succeeded without looking at the device
          // version.
          upgradeResult.Result = UpgradeResult.SUCCEEDED;
          upgradeResult.Message = " ";
          return upgradeResult;
        }
        
        if (deviceVer != null)
        {
          WriteLog(target, String.Format((isMainThread?"":"SnmpThread")+"checkResult: Comparing versions for {0} firmware: Firmware version is [{1}], device version is [{2}], preUpgrade version is [{3}]", firmwareType, firmwareVersion, deviceVer, preUpgradeVersions[firmwareType]), false);

          // Success needs either a change from the stored pre-upgrade version or an exact match
          // with the expected version string.
          if (VersionChanged(firmwareType, deviceVer) || (firmwareVersion != null && firmwareVersion.Equals(deviceVer)))
          {
            upgradeResult.Result = UpgradeResult.SUCCEEDED;
            upgradeResult.Message = " ";
            return upgradeResult;
          }
          // A version that was read but neither changed nor matched fails at once with UnknownErr,
          // without retrying.
          break;
          
        }
        // With no version read, the main thread retries up to 121 attempts; any other caller gives
        // up after the first and reports NoResponse.
        if (++counter > 120 || !isMainThread)
        {
          errorMessage = StringResources.NoResponse;
          break;
        }
      }

      WriteLog(target, (isMainThread ? "" : "SnmpThread")+"checkResult failed." + StringResources.Reason + errorMessage, false);

      upgradeResult.Result = UpgradeResult.GENERAL_ERROR;
      upgradeResult.Message = errorMessage;

      return upgradeResult;
    } 
    #endregion 

    #region Some extra methods
    /// <summary>
    /// Compares a file version with a device version case-insensitively, treating each 'X' in the
    /// file version as a wildcard. For example, "V1.X0" matches "v1.30".
    /// </summary>
    private static bool versionsEquals(string fileVersion, string deviceVersion)
    {
      try
      {
        if (fileVersion == null || deviceVersion == null)
          return false;
        // Lengths must match because each position is compared one-to-one; null inputs and
        // different lengths return false.
        if (fileVersion.Length != deviceVersion.Length)
          return false; 
        fileVersion = fileVersion.ToUpper();
        deviceVersion = deviceVersion.ToUpper();

        for (int i = 0; i < fileVersion.Length; i++)
          if (fileVersion[i].Equals('X'))
          { }
          else if (!fileVersion[i].Equals(deviceVersion[i])) return false;

        return true;
      }
      catch (Exception) { return false; }
    }
    #endregion 
  }
}
