/*
 * Queries a device's status over mailslots: it sends a PJL command through a client mailslot and
 * reads the reply from a local server mailslot. InitRemoteFaxMailslotServer must run first,
 * because it creates the client and starts a background thread that stores each incoming message
 * in clientToolMailSlotResponseStr. GetDeviceStatus clears the shared state, sends "@PJL INFO
 * STATUS", and starts a polling thread. That thread waits for that shared string to contain
 * "DISPLAY", then parses the CODE value into DeviceResponseValue. The code is then mapped to one
 * of four status strings; no usable reply maps to "Not connected".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security;
using Fenvevo.Core.Common;
using Fenvevo.Core.Services.MailSlot;
using System.Threading;
using log4net;

namespace Fenvevo.Device.Controllers.RemoteFAXController
{
    public class MailSlotController
    {
        /// <summary>
        /// These four strings are the only values GetStatusString returns, and so the only values
        /// GetDeviceStatus returns.
        /// </summary>
        private const string STATUS_OFFLINE = "Not connected";
        private const string STATUS_READY = "Ready";
        private const string STATUS_PROCESSING = "Busy";
        private const string STATUS_DEVICE_ERROR = "Device error";
        private MailSlotClient client = null;
        /// <summary>
        /// Written by the server thread and read by the polling thread, with no lock between them.
        /// Each new message replaces the previous one.
        /// </summary>
        public string clientToolMailSlotResponseStr = string.Empty;
        /// <summary>
        /// Ends the polling loop in PopulateClientToolMailSlotResponse once a reply has been parsed
        /// or the strike limit has been passed.
        /// </summary>
        private bool isExtractionDone = false;
        private bool isAGetterProcess = false;
        private bool clientMailSlotIsAvailable = false;
        private string CT_MAILSLOT;
        private string RF_MAILSLOT;
        /// <summary>
        /// Counts polls in which no reply containing "DISPLAY" was seen. It is reset only by
        /// ClearDeviceResponse.
        /// </summary>
        private int deviceResponseStrikes = 0;
        public static MailSlotController Self;
        internal static ILog logger = LogManager.GetLogger("remotefax.log");
        public bool isRFMailSlotRunning = true;
        /// <summary>
        /// Set to true just before a send and back to false if the send throws. The polling loop
        /// runs only while it is true.
        /// </summary>
        public bool ClientMailSlotIsAvailable { get { return clientMailSlotIsAvailable; } set { clientMailSlotIsAvailable = value; } }
        public List<String> deviceResponseStatus = new List<string>();
        public List<String> deviceResponseValue = new List<string>();
        public List<String> clientToolMailSlotResponse = new List<string>();
        public List<string> DeviceResponseStatus { get { return deviceResponseStatus; } set { deviceResponseStatus = value; } }
        public List<string> DeviceResponseValue { get { return deviceResponseValue; } set { deviceResponseValue = value; } }
        public List<string> ClientToolMailSlotResponse { get { return clientToolMailSlotResponse; } set { clientToolMailSlotResponse = value; } }
        /// <summary>
        /// Chooses both mailslot names from the group that ModelHandler matches against the driver
        /// name. Each name ends with the device name. For a group matching neither condition, both
        /// names stay null.
        /// </summary>
        public MailSlotController()
        {
            string groupName = ModelHandler.Instance.GetGroupNameFromDeviceName(ApplicationData.DriverName);
            if (groupName.Equals(ModelGroupName.Sirius_Printer_1_5) || groupName.Equals(ModelGroupName.Sirius_MFP_1_5))
            {
                CT_MAILSLOT = @"jalrovik\rwa\server\" + ApplicationData.DeviceName;
                RF_MAILSLOT = @"jalrovik\rwa\remotefax\" + ApplicationData.DeviceName;
            }
            
            if (groupName.Equals("Pictor_Printer") || groupName.Equals("Pictor_MFP"))
            {
                CT_MAILSLOT = @"jalrovikmita\kmstmvm300\send\" + ApplicationData.DeviceName;
                RF_MAILSLOT = @"jalrovik\utility\remotefax\" + ApplicationData.DeviceName;
            }
            Self = this;
            logger.Debug("CT_MAILSLOT: " + CT_MAILSLOT);
            logger.Debug("RF_MAILSLOT: " + RF_MAILSLOT);
        }
        /// <summary>
        /// The client must exist before RunMailslotClientGetter is called. The server thread runs
        /// until isRFMailSlotRunning becomes false.
        /// </summary>
        public void InitRemoteFaxMailslotServer()
        {
            client = new MailSlotClient(CT_MAILSLOT);
            Thread serverThread = new Thread(RunMailslotServer);
            serverThread.Start();
            serverThread.Priority = ThreadPriority.Highest;
        }

        [HandleProcessCorruptedStateExceptions, SecurityCritical]
        private void RunMailslotServer()
        {

            logger.Info("Running Remote FAX mailslot server");

            // The server mailslot is opened on the listening thread and disposed when the loop
            // ends.
            using (MailSlotServer server = new MailSlotServer(RF_MAILSLOT))
            {
                // Loops constantly on our behalf, Get's the message, returns it, and waits for more.
                while (isRFMailSlotRunning)
                {
                    // Any exception from reading is swallowed, so one failed read does not stop
                    // the listener.
                    try
                    {
                        string currentMessage = server.GetNextMessage();
                        if (currentMessage != null)
                        {
                            logger.Info("MAILSLOT SERVER MESSAGE: " + currentMessage);
                            clientToolMailSlotResponseStr = currentMessage;
                            Console.WriteLine("[Message] {0}", currentMessage);
                        }
                        // The 10 ms pause keeps the loop from spinning when no message is waiting.
                        Thread.Sleep(10);
                    }
                    catch (Exception)
                    {
                    }

                }
            }

            Console.WriteLine("[Info] Stopping server...");
            logger.Info("Stopping Remote FAX mailslot server");
        }

        /// <summary>
        /// Marks the client as available before sending, so the caller can test
        /// ClientMailSlotIsAvailable right afterwards to learn whether the send threw.
        /// </summary>
        public void RunMailslotClientGetter(string command)
        {
            logger.Info("RunMailslotClientGetter() Method Called");
            isAGetterProcess = true;
            ClientMailSlotIsAvailable = true;
            logger.Info(">>>>>>> CT MAILSLOT NAME: " + client.GetClientMailSlotName() + " <<<<<<<");
            try
            {
                client.SendMessage(command);
            }
            catch (Exception e)
            {
                logger.Error("MAILSLOT CONNECTION ERROR: " + e.Message);
                ClientMailSlotIsAvailable = false;
            }
        }

        /// <summary>
        /// Polls the shared reply every 10 ms. A reply containing "DISPLAY" is parsed and ends the
        /// loop. Each miss adds a strike, and the 1501st miss ends the loop after about 15 seconds
        /// with nothing parsed.
        /// </summary>
        public void PopulateClientToolMailSlotResponse()
        {
            logger.Info("MailSlotController.PopulateClientToolMailSlotResponse() method called");
            isExtractionDone = false;
            string[] patternKeywordCheck = new string[] { "DISPLAY" };
            while (!isExtractionDone && ClientMailSlotIsAvailable)
            {
                // The "DISPLAY" check comes first because GetValueFromPJLResponse finds the end of
                // the code by looking for "\r\nDISPLAY".
                if (patternKeywordCheck.Any(clientToolMailSlotResponseStr.Contains))
                {
                    if (!string.IsNullOrEmpty(clientToolMailSlotResponseStr))
                    {
                        ParseDeviceResponse();
                    }
                }
                else
                {
                    deviceResponseStrikes++;
                    if (deviceResponseStrikes > 1500)
                    {
                        isExtractionDone = true;
                        logger.Error("MAILSLOT CONNECTION ERROR: Required values are not yet retrievable.");
                    }
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Adds one entry to DeviceResponseValue per parsed reply. It adds a STATUS entry too when
        /// the call came through the getter path.
        /// </summary>
        private void ParseDeviceResponse()
        {
            logger.Info("MailSlotController.ParseDeviceResponse() method called");
            if (!string.IsNullOrEmpty(clientToolMailSlotResponseStr))
            {
                if (isAGetterProcess)
                    DeviceResponseStatus.Add(RetrieveValue(clientToolMailSlotResponseStr, "STATUS=", "TYPE"));
                DeviceResponseValue.Add(GetValueFromPJLResponse(clientToolMailSlotResponseStr));
                isExtractionDone = true;
            }
        }

        /// <summary>
        /// Returns the text between the first strStart and the next strEnd after it, or "none". For
        /// example, "STATUS=10001 TYPE=1" with "STATUS=" and "TYPE" gives "10001 ", trailing space
        /// included.
        /// </summary>
        private string RetrieveValue(string strSource, string strStart, string strEnd)
        {
            strSource.ToString().TrimEnd('\r', '\n');
            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int Start, End;
                Start = strSource.IndexOf(strStart, 0) + strStart.Length;
                // The end marker is searched only after the start, so an earlier TYPE alone is
                // treated as missing.
                End = strSource.IndexOf(strEnd, Start);
                if (End < 0)
                    return "none";
                return strSource.Substring(Start, End - Start);
            }
            return "none";
        }

        /// <summary>
        /// For "CODE=10001\r\nDISPLAY=..." this returns "10001". If "\r\nDISPLAY" is missing, End
        /// is -1, Substring throws, and the exception is logged and "" is returned.
        /// </summary>
        private string GetValueFromPJLResponse(string response)
        {
            try
            {
                if (!string.IsNullOrEmpty(response))
                {
                    int Start = response.IndexOf("CODE=") + "CODE=".Length;
                    int End = response.IndexOf("\r\nDISPLAY");
                    return response.Substring(Start, End - Start);
                }
            }
            catch (Exception e)
            {
                logger.Error("MailSlotController.GetValueFromPJLResponse() Error: " + e.Message);
            }
            return "";
        }
        /// <summary>
        /// Resets the reply, the strike counter and all three lists. It is called before each query
        /// and after its result is read, so the strike limit applies to each query separately.
        /// </summary>
        public void ClearDeviceResponse()
        {
            isExtractionDone = false;
            deviceResponseStrikes = 0;
            clientToolMailSlotResponseStr = "";
            if (ClientToolMailSlotResponse != null)
                ClientToolMailSlotResponse.Clear();
            if (DeviceResponseStatus != null)
                DeviceResponseStatus.Clear();
            if (DeviceResponseValue != null)
                DeviceResponseValue.Clear();
            logger.Info("MailSlotController.ClearDeviceResponse() Method Called >> End");
        }

        /// <summary>
        /// Blocks until the polling thread finishes. It returns "Not connected" straight away if
        /// the send fails.
        /// </summary>
        public string GetDeviceStatus()
        {
            logger.Info("MailSlotController.GetDeviceStatus() Method Called");

            string deviceStatusCode = string.Empty;
            ClearDeviceResponse();
            RunMailslotClientGetter("@PJL INFO STATUS");
            if (!ClientMailSlotIsAvailable)
            {
                logger.Info("GetDeviceStatus() Method >> Cannot proceed - MailSlot Error");
                return STATUS_OFFLINE;
            }

            logger.Info("GetDeviceStatus() Method >> Start Thread");
            Thread taskThread = new Thread(new ThreadStart(PopulateClientToolMailSlotResponse));
            taskThread.Start();
            // Busy-waits until the polling thread has left the Unstarted state, then joins it.
            do
            {
            } while (taskThread.ThreadState == ThreadState.Unstarted);
            Thread.Sleep(1);
            taskThread.Join();
            logger.Info("GetDeviceStatus() Method >> End Thread");

            // Both a parsed value and "INFO" somewhere in the raw reply are required. Otherwise
            // the code stays null and the result is "Not connected".
            if (DeviceResponseValue.Count > 0 && clientToolMailSlotResponseStr.Contains("INFO"))
            {
                logger.Info("GetDeviceStatus() Method >> Get Response");
                // A blank parsed value leaves the code as an empty string, which GetStatusString
                // maps to "Device error" rather than "Not connected".
                if (!DeviceResponseValue[0].Trim().Equals(""))
                {
                    deviceStatusCode = DeviceResponseValue[0].Trim();
                    logger.Info("Device Status Code value extracted: " + deviceStatusCode);
                }
                ClearDeviceResponse();
            }
            else
            {
                logger.Info("GetDeviceStatus() Method >> No Response");
                deviceStatusCode = null;
                ClearDeviceResponse();
            }

            string status = GetStatusString(deviceStatusCode);

            logger.Info("DeviceController.GetDeviceStatus() Method END");
            return status;
        }
        /// <summary>
        /// Only null means offline. For example, "10006" gives "Ready" and "10013" gives "Busy",
        /// while any code not listed, including "", gives "Device error".
        /// </summary>
        private static string GetStatusString(string deviceStatusCode)
        {
            string status = STATUS_OFFLINE;
            if (deviceStatusCode == null)
            {
                status = STATUS_OFFLINE;
            }
            else
            {
                switch (deviceStatusCode)
                {
                    case "10003":
                    case "10013":
                    case "10023":
                        status = STATUS_PROCESSING;
                        break;
                    case "10001":
                    case "10006":
                    case "35078":
                        status = STATUS_READY;
                        break;
                    default:
                        status = STATUS_DEVICE_ERROR;
                        break;
                }
            }

            logger.Info("Device Status value extracted: " + status);
            return status;
        }
    }
}
