/*
 * Reads a firmware upgrade file on a background worker, checks it against each device selected in
 * the workbench's active manager view, and lays out the result on a wizard page. There are two
 * parallel paths built the same way: a general firmware path (ReadInformation, its DoWork handler,
 * its completion handler and DisplayFirmwareUpgradeInformation) and a card-reader firmware path
 * with its own read method, worker handlers and display method. Each DoWork handler fills shared
 * state on the worker thread: the parsed Firmware, the FirmwareInformation holder, the supported
 * access handles, the not-connected and failed device lists, and the warning flags. It returns the
 * per-device status text as its result. The matching completion handler then builds labels from
 * that state, picks a message box from the flags and lists, and raises ReadingCompleted, passing
 * EventArgs on success and null arguments when the file could not be read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using log4net;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.FirmwareUpgrade.Resources;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.FirmwareController;
using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;
using Fenvevo.Device.Controllers.FirmwareController.Upgraders;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.FirmwareUpgradeService;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Controllers.FirmwareController.SoapServices;
using Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions;
using ModelHandler = Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler;

namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
    /// <summary>
    /// This class shows firmware version and list of device on wizard window.
    /// </summary>
    internal partial class InformationStepControl : BaseFirmwareUpgradeWizardControl
    {
        /// <summary>
        /// Raised only by the two completion handlers. It gets a new EventArgs when at least one
        /// device is supported: always in the general path, and in the card-reader path only when
        /// no warning box was needed. It gets null arguments when the worker produced no result
        /// string, so subscribers can recognise the invalid-file case by the null argument. It is
        /// not raised when a file was read but no device was supported.
        /// </summary>
        public event EventHandler<System.EventArgs> ReadingCompleted;
        /// <summary>
        /// Uses to know which devices are supported and can be upgraded with the firmware file.
        /// </summary>
        private readonly System.Collections.Generic.List<AccessHandle> supportedDevices = new System.Collections.Generic.List<AccessHandle>();
        /// <summary>
        /// Shows which devices are supported by the firmware files and selected.
        /// </summary>
        public System.Collections.Generic.List<AccessHandle> SupportedDevices
        {
            // Returns the live list itself, not a copy, so callers see every handle the worker
            // added and any change they make affects this control's list.
            get { return supportedDevices; }
        }
        /// <summary>
        /// Shows that the same firmware is installed on a device.
        /// </summary>
        private bool haveSameVersion = false;
        /// <summary>
        /// Shows that a newer firmware is installed on a device.
        /// </summary>
        private bool haveDowngrade = false;
        /// <summary>
        /// Shows Devices that cannot be connected
        /// </summary>
        private readonly System.Collections.Generic.List<string> notConnectedDevices = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Shows devices that not supported firmware files or unknown status.
        /// </summary>
        private readonly System.Collections.Generic.List<string> failedDevices = new System.Collections.Generic.List<string>();


        /// <summary>
        /// Contains firmware information for output.
        /// </summary>
        private class FirmwareInformation
        {
            /// <summary>
            /// Uses for key of status information.
            /// </summary>
            private System.Collections.Generic.List<string> firmwareTypes;
            /// <summary>
            /// Uses for value of status information.
            /// </summary>
            private System.Collections.Generic.List<string> firmwareVersions;
            /// <summary>
            /// Uses for retriving Network Interface information.
            /// </summary>
            private string networkInterfaceInfo;
            /// <summary>
            /// Shows devices that we can upgrade on.
            /// </summary>
            private string devicesInfo;
            /// <summary>
            /// FirmwareInformation class's constructor.
            /// </summary>
            public FirmwareInformation()
            {
                // Every member starts empty rather than null, so the display methods' Count and
                // IsNullOrEmpty checks simply skip any section that FirmwareToString or a worker
                // never filled.
                this.firmwareTypes = new System.Collections.Generic.List<string>();
                this.firmwareVersions = new System.Collections.Generic.List<string>();
                this.networkInterfaceInfo = string.Empty;
                this.devicesInfo = string.Empty;
            }

            /// <summary>
            /// Getter and Setter of firmwareTypes.
            /// </summary>
            public System.Collections.Generic.List<string> FirmwareTypes
            {
                // FirmwareTypes and FirmwareVersions are parallel lists split from the firmware's
                // colon-separated category and version strings; index i of one describes index i
                // of the other, and the display lines them up by that index.
                get
                {
                    return this.firmwareTypes;
                }
                set
                {
                    this.firmwareTypes = value;
                }
            }

            /// <summary>
            /// Getter and Setter of firmwareVersions.
            /// </summary>
            public System.Collections.Generic.List<string> FirmwareVersions
            {
                get
                {
                    return this.firmwareVersions;
                }
                set
                {
                    this.firmwareVersions = value;
                }
            }

            /// <summary>
            /// Getter and Setter of networkInterfaceInfo.
            /// </summary>
            public string NetworkInterfaceInfo
            {
                // Filled only for IB2X-type firmware by FirmwareToString, as two indented lines,
                // and shown in row 1 of the table by the general display method.
                get
                {
                    return this.networkInterfaceInfo;
                }
                set
                {
                    this.networkInterfaceInfo = value;
                }
            }

            /// <summary>
            /// Getter and Setter of devicesInfo.
            /// </summary>
            public string DevicesInfo
            {
                // Holds the newline-separated per-device status text built by whichever worker
                // ran; both display methods skip the devices section when it is empty.
                get
                {
                    return this.devicesInfo;
                }
                set
                {
                    this.devicesInfo = value;
                }
            }
        }

        /// <summary>
        /// Set by the card-reader worker when a supported device reports no usable reader or an IC
        /// card status other than INSTALLED; the card-reader completion handler then shows the
        /// reader failure message instead of raising ReadingCompleted.
        /// </summary>
        private bool NoElatecCardReader = false;
        /// <summary>
        /// Set when login throws an exception whose message is exactly "auth_fail". While it is
        /// true the card-reader worker skips the reader check and the status line, and the
        /// completion handler shows the authentication failure message, which overrides every other
        /// message.
        /// </summary>
        private bool auth_fail = false;
        /// <summary>
        /// Device controller created on demand from the base model name and the primary
        /// connection's adaptor parameters, by either worker; only the most recently created one is
        /// kept.
        /// </summary>
        private IDeviceController _deviceController;
        /// <summary>
        /// Holds two version strings that the card-reader worker passes to GetFirmware together
        /// with the file name; both start as empty strings.
        /// </summary>
        private class ElatecCardReaderFirmwareInformation
        {
            private string applicationVersion = string.Empty;

            /// <summary>
            /// Uses for retriving ElatecBix Firmware Version.
            /// </summary>
            public string ElatecBixFirmwareVersion
            {
                get
                {
                    return firmwareVersion;
                }
                set
                {
                    firmwareVersion = value;
                }
            }
            private string firmwareVersion = string.Empty;
            /// <summary>
            /// Uses for retriving ElatecBix Application Version.
            /// </summary>
            public string ElatecBixApplicationVersion
            {
                get
                {
                    return applicationVersion;
                }
                set
                {
                    applicationVersion = value;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the InformationStepControl class.
        /// </summary>
        public InformationStepControl()
        {
            // InitializeComponent must run first because it creates tablePanel and the other
            // controls that the next lines and the workers use.
            this.InitializeComponent();

            // Set the preferred row padding width by increasing the target row padding.
            int vertical = SystemInformation.VerticalScrollBarWidth;
            // Right padding equal to the system's vertical scroll bar width keeps the table's
            // content from lying underneath a scroll bar when one appears.
            tablePanel.Padding = new Padding(0, 0, vertical, 0);
        }

        /// <summary>
        /// Shared between a worker, which fills it on the worker thread, and the display methods,
        /// which turn it into labels on the UI thread after the worker completes.
        /// </summary>
        private FirmwareInformation firmwareInfo = new FirmwareInformation();
        /// <summary>
        /// Its two empty strings are the version arguments for the card-reader GetFirmware call.
        /// </summary>
        private ElatecCardReaderFirmwareInformation ElatecCardReaderInfo = new ElatecCardReaderFirmwareInformation();

        /// <summary>
        /// Set by ReadInformation before the general worker starts, so the worker reads the value
        /// for this read and copies it onto the parsed Firmware.
        /// </summary>
        private bool isEncryptedFile;
        /// <summary>
        /// Assigned on the worker thread by whichever DoWork handler ran and exposed through
        /// Firmware afterwards; it stays null until a worker assigns it.
        /// </summary>
        private Firmware firmware;
        public Firmware Firmware { get { return firmware; } }



        /// <summary>
        /// Shows the wait text and hands the file name to the card-reader worker. Unlike
        /// ReadInformation, a null name is not rejected here: it makes the worker return a null
        /// result, which the completion handler reports as an invalid firmware file.
        /// BackgroundWorker.RunWorkerAsync throws InvalidOperationException while the worker is
        /// still busy, so a second read must wait for completion.
        /// </summary>
        public void ReadInformationForElatec(string fileName)
        {
            this.lblStatus.Text = FirmwareUpgrade.Resources.StringResource.PLEASE_WAIT;
            this.backgroundWorkerRetrieveElatec.RunWorkerAsync(fileName);
        }

        /// <summary>
        /// This is a awsync event handler. call backgound worker to obtain firmware information
        /// </summary>
        /// <param name="sender"> sender</param>
        /// <param name="e">the event parameter</param>
        private void BackgroundWorkerRetrieveDoWorkElatec(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Any exception that escapes the per-device handling lands in the outer catch, which
            // logs it and sets a null result so the completion handler reports an invalid firmware
            // file.
            try
            {
                // Async event, sets UI culture to system default culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // The argument is the value given to RunWorkerAsync; anything that is not a string
                // becomes null and leads to a null result.
                var fileName = e.Argument as string;
                string output = string.Empty;
                if (fileName != null)
                {
                    // Device ids selected in the workbench's active manager view; each one gets a
                    // status line, is recorded as not connected or failed, or is skipped by the
                    // generation check.
                    var childItems = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
                    var controller = FirmwareController.GetController();
                    // The card-reader overload takes the two version strings from the holder as
                    // well as the file name; the result is stored in the shared field and exposed
                    // through Firmware.
                    firmware = controller.GetFirmware(new UpgradeSource(fileName), ElatecCardReaderInfo.ElatecBixFirmwareVersion, ElatecCardReaderInfo.ElatecBixApplicationVersion);
                    foreach (string deviceId in childItems)
                    {
                        try
                        {
                            // The generation comes from the model name and is replaced by the base
                            // model's generation whenever that one is known; devices of
                            // TWAIN_ONLY_SERIES are skipped entirely, and any lookup error is
                            // swallowed so the device is still processed.
                            DeviceGeneration devicegen = PropertyControllerBase.GetDeviceGeneration(
                            DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME"));
                            DeviceGeneration basemodelgen = PropertyControllerBase.GetDeviceGeneration(
                                DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME"));
                            if (basemodelgen != DeviceGeneration.UNKNOWN) devicegen = basemodelgen;
                            if (devicegen == DeviceGeneration.TWAIN_ONLY_SERIES) continue; // Ignore the solution!!
                        }
                        catch (Exception) { }
                        // Model name and address are read only to build the status lines below.
                        string deviceModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME");
                        string deviceIpAddress = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "IP_ADDRESS");
                        string NoConnectString = string.Empty;
                        string cardReaderType = "";
                        try
                        {
                             string brand = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BRAND_NAME");
                            string baseModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME");
                           
                            // Support for the reader firmware is decided from the base model name
                            // alone, before any connection is made.
                            bool deviceSupportsElatec = ModelHandler.Instance.isDeviceSupportsElatec(baseModelName);

                            // Fetched up front because the reader check later needs its adaptor
                            // parameters; a ConnectException raised here is handled by the catch
                            // below, which lists the device as not connected.
                            ConnectionInfo connectionInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);

                            // Only devices with this exact brand value are queried; any other
                            // device gets the non-brand status line and no access handle.
                            if (brand == "Jalrovik")
                            {
                                // A read-only access handle is requested for every device of that
                                // brand, but it is only stored in SupportedDevices when the model
                                // supports the reader firmware.
                                AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.READ_ONLY);
                                if (deviceSupportsElatec == true)
                                {
                                    // Added before login, so a device whose login later fails
                                    // still counts as supported for the completion handler.
                                    SupportedDevices.Add(accessHandle);

                                    // Declared outside the try so the token from a successful
                                    // login can be read after it.
                                    SoapAuthenticationAuthorizationCommunicator communicator = null;
                                    SoapParams soapParams = accessHandle.Params.AdaptorSoapParams;

                                    try
                                    {
                                        communicator = new SoapAuthenticationAuthorizationCommunicator(soapParams);
                                        communicator.LoginSystem();
                                    }
                                    catch (Exception ex)
                                    {
                                        logger.Debug("InformationStepControl.LoginSystem:" + ex.Message);
                                        // An exception message of exactly "auth_fail" marks an
                                        // authentication failure and sets the flag; any other
                                        // login error writes a no-connection line and lists the
                                        // device as not connected.
                                        if (ex.Message == "auth_fail")
                                        {
                                            // Right-to-left cultures put the address first, as
                                            // "(I) M:" followed by the status, while other
                                            // cultures use "M (I): " for model M and address I;
                                            // the same two layouts recur for every status line in
                                            // both workers.
                                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                            {
                                                output = output + " " + "(" + deviceIpAddress + ")" + " " + deviceModelName + ":" + FirmwareUpgrade.Resources.StringResource.AUTHENTICATION_FAILED + System.Environment.NewLine;
                                            }
                                            else
                                            {
                                                output = output + deviceModelName + " (" + deviceIpAddress + "): " + FirmwareUpgrade.Resources.StringResource.AUTHENTICATION_FAILED + System.Environment.NewLine;
                                            }
                                            auth_fail = true;
                                        }
                                        else
                                        {
                                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                            {
                                                output = output + " " + "(" + deviceIpAddress + ")" + " " + deviceModelName + ":" + FirmwareUpgrade.Resources.StringResource.NO_CONNECTION + System.Environment.NewLine;
                                            }
                                            else
                                            {
                                                output = output + deviceModelName + " (" + deviceIpAddress + "): " + FirmwareUpgrade.Resources.StringResource.NO_CONNECTION + System.Environment.NewLine;
                                            }
                                            notConnectedDevices.Add(deviceId);
                                        }
                                    }

                                    if (!auth_fail)
                                    {
                                        string IC_status;
                                        // The reader controller authenticates with a new token
                                        // entry that carries the token from the login just made.
                                        IElatecFirmwareController elatecController = new ElatecFirmwareController(soapParams, new Fenvevo.Core.Services.Soap.AuthenticationAuthorization.USERTOKEN_ENTRY { token = communicator.UserToken.token });
                                        // The IC card status is turned into text so it can be
                                        // logged and compared with "INSTALLED" below.
                                        IC_status = elatecController.GetICcardStatus().ToString();

                                        logger.Debug("InformationStepControl.IC Card status:" + IC_status);
                                        // The device controller is built for the base model from
                                        // the primary connection's adaptor parameters.
                                        AdaptorParams adaptorParams = connectionInfo.GetAdaptorParams();
                                        _deviceController = DeviceController.GetController(baseModelName, adaptorParams);
                                        try
                                        {
                                            // The string value of property 60199 becomes the
                                            // reader type only when the request reports no error;
                                            // an exception sets the type to null and is only
                                            // logged.
                                            RequestResult result = (RequestResult)_deviceController.GetProperty(60199);
                                            if (!result.isError())
                                            {
                                                cardReaderType = result.StringValue;
                                            }
                                        }
                                        catch (Exception exe)
                                        {
                                            logger.Debug("Card reader retrieve exception: " + exe.Message);
                                            cardReaderType = null;
                                        }
                                        logger.Debug("InformationStepControl.CardReaderType: " + cardReaderType);
                                        // Any of three conditions marks the reader as unusable: no
                                        // type string, the type "None", or an IC card status other
                                        // than "INSTALLED". The failure message then replaces the
                                        // normal status text and the flag is set for the
                                        // completion handler.
                                        if (string.IsNullOrEmpty(cardReaderType) ||  cardReaderType.Equals("None") || !IC_status.Equals("INSTALLED")) {
                                            NoConnectString = FirmwareUpgrade.Resources.StringResource.ELATEC_CARD_READER_FAILED_MESSAGE;
                                            NoElatecCardReader = true;
                                        }
                                    }

                                }


                                // The status line is written only while no authentication failure
                                // has been recorded.
                                if (!auth_fail)
                                {
                                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                    {
                                        output = output + " " + "(" + deviceIpAddress + ")" + " " + deviceModelName + ":";
                                    }
                                    else
                                    {
                                        output = output + deviceModelName + " (" + deviceIpAddress + "): ";
                                    }
                                    // Status priority: the reader failure text first, then
                                    // supported, then not supported for a model without reader
                                    // support.
                                    if (NoConnectString.Length > 0)
                                    {
                                        output += NoConnectString + System.Environment.NewLine;
                                    }
                                    else if (deviceSupportsElatec == true)
                                    {
                                        output += FirmwareUpgrade.Resources.StringResource.FIRMWARE_IS_SUPPORTED + System.Environment.NewLine;
                                    }
                                    else
                                    {
                                        output += FirmwareUpgrade.Resources.StringResource.FIRMWARE_NOT_SUPPORTED + System.Environment.NewLine;
                                    }
                                }
                            }
                            else
                            {
                                
                                // Devices of any other brand get a fixed status line and are not
                                // added to any list.
                                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                {
                                    output = output + " " + "(" + deviceIpAddress + ")" + " " + deviceModelName + ":" + FirmwareUpgrade.Resources.StringResource.NON_JALROVIK_DEVICE + System.Environment.NewLine;
                                }
                                else
                                {
                                    output = output + deviceModelName + " (" + deviceIpAddress + "): " + FirmwareUpgrade.Resources.StringResource.NON_JALROVIK_DEVICE + System.Environment.NewLine;
                                }
                            }
                        }
                        catch (ConnectException)
                        {
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                output = output + " " + "(" + deviceIpAddress + ")" + " " + deviceModelName + ":" + FirmwareUpgrade.Resources.StringResource.NO_CONNECTION + System.Environment.NewLine;
                            }
                            else
                            {
                                output = output + deviceModelName + " (" + deviceIpAddress + "): " + FirmwareUpgrade.Resources.StringResource.NO_CONNECTION + System.Environment.NewLine;
                            }
                            notConnectedDevices.Add(deviceId);
                        }
                        catch (Exception) // Failure in getting information from device
                        {
                            failedDevices.Add(deviceId);
                        }
                    }
                    // The text is stored for the display method and also returned, and a string
                    // result tells the completion handler that the read reached the end.
                    firmwareInfo.DevicesInfo = output;
                    e.Result = output;
                }
                else
                {
                    // No file name means no result, which the completion handler shows as an
                    // invalid firmware file.
                    e.Result = null;
                }
                logger.Debug("InformationStepControl.backgroundWorkerRetrieve_DoWorkElatec finished. Result is " + e.Result?.ToString());
            }
            catch (Exception ex)
            {
                logger.Debug("InformationStepControl.backgroundWorkerRetrieve_DoWorkElatec caught exception: ", ex);
                e.Result = null;
            }
        }


        /// <summary>
        /// This is a aync event hanlder triggered after the background worker finished job.
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event parameter </param>
        private void backgroundWorkerRetrieve_RunWorkerCompletedElatec(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the card-reader worker; any exception here is swallowed,
            // so a failure leaves the page as it is and ReadingCompleted unraised.
            try
            {
                // A string result, even an empty one, means the worker ran to the end with a file
                // name.
                if (e.Result is string)
                {
                    // The status label moves to the top-left corner and switches from the wait
                    // text to the information heading before the rows are added.
                    this.lblStatus.Location = new Point(0, 0);
                    this.lblStatus.Text = FirmwareUpgrade.Resources.StringResource.FIRMWARE_INFORMATION;
                    DisplayElatecFirmwareUpgradeInformation();
                    // Count of selected items, used to choose between singular and plural
                    // messages.
                    int nChildItems = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count;
                    string MessageText = string.Empty;
                    if (SupportedDevices.Count > 0)
                    {
                        // Both branches pick the same reader failure message, whatever the
                        // selection count.
                        if (NoElatecCardReader)
                        {
                            if (nChildItems > 1)
                            {
                                MessageText = FirmwareUpgrade.Resources.StringResource.ELATEC_CARD_READER_FAILED_MESSAGE;
                            }
                            else
                            {
                                MessageText = FirmwareUpgrade.Resources.StringResource.ELATEC_CARD_READER_FAILED_MESSAGE;
                            }
                        }
                        // Later checks overwrite earlier ones, so authentication failure wins over
                        // no connection, which wins over the reader failure.
                        if (notConnectedDevices.Count > 0)
                        {
                            MessageText = FirmwareUpgrade.Resources.StringResource.NO_CONNECTION;
                        }
                        if (auth_fail)
                        {
                            MessageText = FirmwareUpgrade.Resources.StringResource.AUTHENTICATION_FAILED;
                        }
                        // When any message is shown ReadingCompleted is not raised, so subscribers
                        // are notified only when no warning applied.
                        if (MessageText.Length > 0)
                        {
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                // Right-to-left cultures also get the RtlReading and RightAlign
                                // options so the box text reads in the right direction.
                                MessageBox.Show(this.Parent, MessageText, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                            }
                            else
                            {
                                MessageBox.Show(this.Parent, MessageText, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            ReadingCompleted(this, new System.EventArgs());
                        }
                    }
                    else
                    {
                        // With no supported device: if no device failed or was unreachable, the
                        // firmware simply matched none of them, worded singular or plural by the
                        // selection count; otherwise the supported devices are reported as not
                        // available.
                        if (this.notConnectedDevices.Count == 0 && this.failedDevices.Count == 0)
                        {
                            if (nChildItems > 1)
                            {
                                MessageText = FirmwareUpgrade.Resources.StringResource.FIRMWARE_DOES_NOT_MATCH_DEVICES;
                            }
                            else
                            {
                                MessageText = FirmwareUpgrade.Resources.StringResource.FIRMWARE_DOES_NOT_MATCH_DEVICE;
                            }
                        }
                        else // We found some devices, but none of them are supported or don't respond
                        {
                            MessageText = FirmwareUpgrade.Resources.StringResource.SUPPORTED_DEVICES_NOT_AVAILABLE;
                        }
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            MessageBox.Show(this.Parent, MessageText, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                        }
                        else
                        {
                            MessageBox.Show(this.Parent, MessageText, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else
                {
                    // A null result means no file name or an exception in the worker; the label
                    // shows the invalid-file text and ReadingCompleted fires with null arguments.
                    this.lblStatus.Text = FirmwareUpgrade.Resources.StringResource.INVALID_FIRMWARE_FILE;
                    ReadingCompleted(this, null);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses for initializing panel
        /// </summary>
        /// <param name="fileName"> Firmware update file path </param>
        /// <param name="isEncryptedFile"> If it is encrypted file </param>
        public void ReadInformation(string fileName, bool isEncryptedFile)
        {
            // The general path rejects a null name up front instead of passing it to the worker.
            if (fileName == null)
            {
                throw new System.ArgumentNullException("fileName");
            }

            // Stored before starting the worker because the worker reads this field when it marks
            // the parsed firmware.
            this.isEncryptedFile = isEncryptedFile;
            this.lblStatus.Text = FirmwareUpgrade.Resources.StringResource.PLEASE_WAIT;
            // As with the card-reader read, the worker must not already be running when this is
            // called.
            this.backgroundWorkerRetrieve.RunWorkerAsync(fileName);
        }

        /// <summary>
        /// This is a awsync event handler. call backgound worker to obtain firmware information
        /// </summary>
        /// <param name="sender"> sender</param>
        /// <param name="e">the event parameter</param>
        private void BackgroundWorkerRetrieveDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Async event, sets UI culture to system default culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // The argument is the file name given to RunWorkerAsync; a non-string argument
                // gives a null result.
                var fileName = e.Argument as string;

                if (fileName != null)
                {
                    var controller = FirmwareController.GetController();
                    // Parses the file with the single-argument overload and keeps the result in
                    // the shared field.
                    firmware = controller.GetFirmware(new UpgradeSource(fileName));
                    firmware.IsEncryptedFile = this.isEncryptedFile;

                    // Note: Creating graphics for measurestring.
                    Graphics graphics = tablePanel.CreateGraphics();
                    // The per-device loop runs only for a parsed firmware whose status is
                    // VALID_FIRMWARE. FirmwareToString fills firmwareInfo and returns an empty
                    // string, so a valid file gives non-null output and any other file gives a
                    // null result and the invalid-file message.
                    var output = (this.firmware != null && this.firmware.Status == FirmwareStatus.VALID_FIRMWARE)
                               ? FirmwareToString(this.Firmware, graphics, this.tablePanel.Font)
                               : null;
                    // The graphics object is released as soon as FirmwareToString has returned.
                    graphics.Dispose();
                    if (output != null)
                    {
                        // Each selected device id is checked against the firmware in turn,
                        // appending one status line per device to the output.
                        var childItems = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
                        foreach (string deviceId in childItems)
                        {
                            try
                            {
                                // Same generation check as in the card-reader worker: base model
                                // generation wins when known, TWAIN_ONLY_SERIES devices are
                                // skipped, and lookup errors are ignored.
                                DeviceGeneration devicegen = PropertyControllerBase.GetDeviceGeneration(
                                    DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME"));
                                DeviceGeneration basemodelgen = PropertyControllerBase.GetDeviceGeneration(
                                    DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME"));
                                if (basemodelgen != DeviceGeneration.UNKNOWN) devicegen = basemodelgen;
                                if (devicegen == DeviceGeneration.TWAIN_ONLY_SERIES) continue; // Ignore the solution!!
                            }
                            catch (Exception) { }
                            string deviceModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME");
                            string baseModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME");
                            logger.Debug("InformationStepControl: DEV_MODELNAME = " + deviceModelName);
                            logger.Debug("InformationStepControl: DEV_BASEDMODELNAME = " + baseModelName);
                            // An empty base model name is replaced by the model name, so the
                            // multi-engine check and the device controller still receive a name.
                            if ( String.IsNullOrEmpty( baseModelName ) ) {
                                baseModelName = deviceModelName;
                            }
                            string deviceIpAddress = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "IP_ADDRESS");
                            ConnectionInfo connectionInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);

                            try
                            {
                                string brand = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BRAND_NAME");
                                // Only devices with this exact brand value are matched against the
                                // firmware; others get the non-brand status line.
                                if (brand == "Jalrovik")
                                {
                                    AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.READ_ONLY);

                                    // Decides whether the device matches the firmware and returns
                                    // the device's current version string through deviceVersion,
                                    // which the version comparison uses further down.
                                    bool isValid = FirmwareUpgradeService.Instance.IsDeviceMatchesWithFirmware(accessHandle, this.Firmware, out string deviceVersion); 
                                    if (isValid)
                                    {
                                        // Becomes true only when the firmware contains at least
                                        // one Engine part; it also decides whether an exception in
                                        // the engine check rejects the device.
                                        bool toCompareEngineVersion = false;
                                        try
                                        {
                                            if (ModelHandler.Instance.IsDeviceMultiEngine(baseModelName))
                                            {
                                                // multi-engines
                                                int engineNums = 0;
                                                int elementPosition = 0;
                                                int positionCount = 0;
                                                // Category and version are parallel colon-separated
                                                // lists; the loop counts Engine entries and
                                                // remembers the index of the last one. For category
                                                // "System:Engine" and version "S1:E2.10", engineNums
                                                // is 1 and elementPosition is 1.
                                                string[] catlist = firmware.Category.Split(':');
                                                string[] verlist = firmware.Version.Split(':');
                                                foreach (string catstr in catlist)
                                                {
                                                    if (catstr.Equals("Engine"))
                                                    {
                                                        toCompareEngineVersion = true;
                                                        elementPosition = positionCount;
                                                        engineNums++;
                                                        logger.Debug("BackgroundWorkerRetrieveDoWork() NWDL contains engine firmware.");
                                                    }
                                                    positionCount++;
                                                }
                                               
                                                if (toCompareEngineVersion)
                                                {
                                                    logger.Debug("BackgroundWorkerRetrieveDoWork() needs engine version checking.");
                                                    // Firmware with exactly two Engine parts is rejected
                                                    // for a multi-engine device, though the engine
                                                    // version lookup below still runs and the result is
                                                    // logged.
                                                    if (engineNums==2)
                                                    {
                                                        isValid = false;

                                                    }
                                                    // The stored device property is tried first; only
                                                    // when it is empty is the device asked directly
                                                    // through a new controller for property 5015.
                                                    string devEngineVersion = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "FIRMWARE_ENGINE");
                                                    if (string.IsNullOrEmpty(devEngineVersion))
                                                    {
                                                        AdaptorParams adaptorParams = connectionInfo.GetAdaptorParams();
                                                        _deviceController = DeviceController.GetController(baseModelName, adaptorParams);
                                                        devEngineVersion = ((RequestResult)_deviceController.GetProperty(5015)).StringValue;
                                                    }

                                                    // The firmware engine version is cut at its first
                                                    // dot and the device version must contain that
                                                    // prefix: firmware "E2.10" gives "E2", so a device
                                                    // version "E2.05" keeps the device valid while
                                                    // "E3.00" rejects it. A device with no engine
                                                    // version at all is rejected.
                                                    if (!string.IsNullOrEmpty(devEngineVersion))
                                                    {
                                                        string[] tempEngVersion = verlist[elementPosition].Split('.');
                                                        if (!devEngineVersion.Contains(tempEngVersion[0]))
                                                        {
                                                            isValid = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        isValid = false;
                                                    }

                                                }
                                                logger.Debug("BackgroundWorkerRetrieveDoWork() firmware engine code matches with the device engine version: " + isValid.ToString());
                                            }

                                        }

                                        catch (Exception)
                                        {
                                            if (toCompareEngineVersion)
                                            {
                                                isValid = false;

                                            }
                                        }
                                    }

                                    // Stays empty unless the version comparison finds the same or
                                    // a newer version on the device.
                                    string versionWarning = string.Empty;
                                    if (isValid)
                                    {
                                        // Every valid device's handle is kept for the upgrade,
                                        // whatever the version comparison below decides.
                                        SupportedDevices.Add(accessHandle);
                                        // Optional language versions are folded into a single
                                        // entry before comparing, as mergeOptionalLanguages
                                        // describes.
                                        string tempReVersion = mergeOptionalLanguages(Firmware);

                                        // In RMRBB case, Fax Version is "Z2K:Z2K" (Use the same Firmware on both side)
                                        if (Firmware.Category.Equals("Fax:Fax"))
                                        {
                                            GenerateDeviceVersionForDualFax(ref deviceVersion, ref tempReVersion);
                                        }
                                        // Comparison is skipped when the firmware version ends
                                        // with a non-empty reset version; an empty reset version
                                        // always lets it run.
                                        if ((string.IsNullOrEmpty(Firmware.ResetVersion) || !Firmware.Version.EndsWith(Firmware.ResetVersion)))
                                        {
                                            // A forced comparison is requested only when the
                                            // firmware has a non-empty Optional value.
                                            bool compareForce = true;
                                            if (string.IsNullOrEmpty(Firmware.Optional))
                                            {
                                                compareForce = false;
                                            }
                                            // A null device version is compared as an empty
                                            // string. A result of 0 sets the same-version warning
                                            // and flag; a positive result is treated as the device
                                            // holding a newer version and sets the downgrade
                                            // warning and flag; a negative result leaves no
                                            // warning.
                                            int compresult = FirmwareUpgradeService.Instance.CompareFirmwareVersion(Firmware.CompLogic, deviceVersion ?? "", tempReVersion, compareForce);
                                            if (compresult == 0)
                                            {
                                                versionWarning = FirmwareUpgrade.Resources.StringResource.SAME_VERSION_WARNING;
                                                haveSameVersion = true;
                                            }
                                            else if (compresult > 0)
                                            {
                                                versionWarning = FirmwareUpgrade.Resources.StringResource.NEWER_VERSION_WARNING;
                                                haveDowngrade = true;
                                            }
                                        }
                                    }
                                    // Prepare output string
                                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                    {
                                        output = output + " " + "(" + deviceIpAddress + ")" + " " + deviceModelName + ":";
                                    }
                                    else
                                    {
                                        output = output + deviceModelName + " (" + deviceIpAddress + "): ";
                                    }
                                    // Status priority: a version warning first, then supported,
                                    // then not supported.
                                    if (versionWarning.Length > 0)
                                    {
                                        output += versionWarning + System.Environment.NewLine;
                                    }
                                    else if (isValid)
                                    {
                                        output += FirmwareUpgrade.Resources.StringResource.FIRMWARE_IS_SUPPORTED + System.Environment.NewLine;
                                    }
                                    else
                                    {
                                        output += FirmwareUpgrade.Resources.StringResource.FIRMWARE_NOT_SUPPORTED + System.Environment.NewLine;
                                    }
                                }
                                else
                                {
                                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                    {
                                        output = output + " " + "(" + deviceIpAddress + ")" + " " + deviceModelName + ":" + FirmwareUpgrade.Resources.StringResource.NON_JALROVIK_DEVICE + System.Environment.NewLine;
                                    }
                                    else
                                    {
                                        output = output + deviceModelName + " (" + deviceIpAddress + "): " + FirmwareUpgrade.Resources.StringResource.NON_JALROVIK_DEVICE + System.Environment.NewLine;
                                    }
                                }
                            }
                            catch (ConnectException)
                            {
                                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                {
                                    output = output + " " + "(" + deviceIpAddress + ")" + " " + deviceModelName + ":" + FirmwareUpgrade.Resources.StringResource.NO_CONNECTION + System.Environment.NewLine;
                                }
                                else
                                {
                                    output = output + deviceModelName + " (" + deviceIpAddress + "): " + FirmwareUpgrade.Resources.StringResource.NO_CONNECTION + System.Environment.NewLine;
                                }
                                this.notConnectedDevices.Add(deviceId);
                            }
                            catch (Exception ex) // Failure in getting information from device
                            {
                                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                {
                                    output = output + " " + "(" + deviceIpAddress + ")" + " " + deviceModelName + ":" + ex.Message;
                                }
                                else
                                {
                                    output = output + deviceModelName + " (" + deviceIpAddress + "): " + ex.Message;
                                }
                                this.failedDevices.Add(deviceId);
                            }
                        }
                    }
                    // Stored for the display method and returned; a null output here gives a null
                    // result and the invalid-file message.
                    this.firmwareInfo.DevicesInfo = output;
                    e.Result = output;
                }
                else
                {
                    e.Result = null;
                }
                logger.Debug("InformationStepControl.backgroundWorkerRetrieve_DoWork finished. Result is " + e.Result?.ToString());
            }
            catch (Exception ex)
            {
                logger.Debug("InformationStepControl.backgroundWorkerRetrieve_DoWork caught exception: ", ex);
                e.Result = null;
            }
        }

        /// <summary>
        ///  Merge version string with optional languages' firmware versions if exist.
        /// </summary>
        /// <param name="firm"></param>
        /// <returns></returns>
        private string mergeOptionalLanguages(Firmware firm)
        {
            // Without any "Optional Language" part the version is returned unchanged.
            if (!firm.Category.Contains("Optional Language"))
                return firm.Version;
            string[] cat = firm.Category.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            string[] ver = firm.Version.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            string newVersion = "";
            string optLangVersions = "";
            int startIndex = -1;
            List<string> othersVers = new List<string>();
            // Optional language versions are joined with semicolons into one entry placed at the
            // index of the first such part, while all other versions keep their order. For
            // category "System:Optional Language:Optional Language:Engine" and version "A:B:C:D"
            // the result is "A:B;C:D".
            for (int i = 0; i < cat.Length; i++)
            {
                if (cat[i].Equals("Optional Language", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (startIndex == -1) startIndex = i;
                    optLangVersions += ver[i] + ";";
                }
                else
                    othersVers.Add(ver[i]);
            }
            // If every part is an optional language only the joined list is returned, for example
            // "B;C".
            if (othersVers.Count == 0) // all are optional languages
                return optLangVersions.Substring(0, optLangVersions.Length - 1);
            int j = 0;
            // The joined entry is inserted just before the other version at position startIndex,
            // and every version is followed by a colon.
            foreach (string str in othersVers)
            {
                if (startIndex == j)
                {
                    newVersion += optLangVersions.Substring(0, optLangVersions.Length - 1) + ":";
                }

                newVersion += str + ":";

                j++;
            }
            // Covers optional languages that come after all other parts: "System:Optional
            // Language" with "A:B" ends the loop with j equal to startIndex 1, giving "A:B".
            if (j == startIndex)
            {
                newVersion += optLangVersions.Substring(0, optLangVersions.Length - 1) + ":";
            }
            // Drops the trailing colon left by the loop.
            newVersion = newVersion.Substring(0, newVersion.Length - 1);
            return newVersion;
        }

        /// <summary>
        /// Generag version for comparing with device fax version because the firmware is not resolved yet.
        /// </summary>
        /// <param name="deviceVersion">Device's fax version</param>
        /// <param name="firmwareVersion">Firmware's fax version</param>
        private static void GenerateDeviceVersionForDualFax(ref string deviceVersion, ref string firmwareVersion)
        {
            // Only firmwareVersion is rewritten; deviceVersion is passed by reference but left as
            // it is.
            string[] arrDevVersion = deviceVersion.Split(':');
            string[] arrFirmVersion = firmwareVersion.Split(':');

            // Anything other than exactly two halves on both sides leaves the versions untouched.
            if (arrDevVersion.Length != 2 || arrFirmVersion.Length != 2) return;

            // ROM 000 Presence
            if (arrDevVersion[0].Substring(0, 5).Equals(arrFirmVersion[0].Substring(0, 5)))
            {
                // When the first halves agree on their first five characters the firmware version
                // becomes its first half twice; device "ABCDE1:XXXXX1" and firmware
                // "ABCDE2:YYYYY2" give "ABCDE2:ABCDE2".
                firmwareVersion = arrFirmVersion[0] + ":" + arrFirmVersion[0];
            }
            // ROM 001 Presence
            if (arrDevVersion[1].Substring(0, 5).Equals(arrFirmVersion[1].Substring(0, 5)))
            {
                // A match on the second halves is checked afterwards and overrides the first,
                // giving the second firmware half twice.
                firmwareVersion = arrFirmVersion[1] + ":" + arrFirmVersion[1];
            }
        }

        /// <summary>
        /// This is a aync event hanlder triggered after the background worker finished job.
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event parameter </param>
        private void backgroundWorkerRetrieve_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the general worker; any exception here is swallowed.
            try
            {
                if (e.Result is string)
                {
                    this.lblStatus.Location = new Point(0, 0);
                    this.lblStatus.Text = FirmwareUpgrade.Resources.StringResource.FIRMWARE_INFORMATION;
                    // The rows are built from firmwareInfo before any message box appears, so the
                    // user sees the details behind the box.
                    DisplayFirmwareUpgradeInformation();
                    int nChildItems = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count;
                    string MessageText = string.Empty;
                    if (SupportedDevices.Count > 0)
                    {
                        // Downgrade is checked first and same version second, so when both apply
                        // the same-version message is the one shown; singular or plural wording
                        // follows the selection count.
                        if (haveDowngrade)
                        {
                            if (nChildItems > 1)
                            {
                                MessageText = FirmwareUpgrade.Resources.StringResource.NEWER_VERSIONS_MESSAGE;
                            }
                            else
                            {
                                MessageText = FirmwareUpgrade.Resources.StringResource.NEWER_VERSION_MESSAGE;
                            }
                        }
                        if (haveSameVersion)
                        {
                            if (nChildItems > 1)
                            {
                                MessageText = FirmwareUpgrade.Resources.StringResource.SAME_VERSIONS_MESSAGE;
                            }
                            else
                            {
                                MessageText = FirmwareUpgrade.Resources.StringResource.SAME_VERSION_MESSAGE;
                            }
                        }

                        // Right-to-left cultures get reading-order options on the box, as in the
                        // card-reader handler.
                        if (MessageText.Length > 0)
                        {
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            {
                                MessageBox.Show(this.Parent, MessageText, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                            }
                            else
                            {
                                MessageBox.Show(this.Parent, MessageText, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        // Unlike the card-reader path, ReadingCompleted is raised even after a
                        // warning box, once the user has closed that modal box.
                        ReadingCompleted(this, new System.EventArgs());
                    }
                    else
                    {
                        // With no supported device, the message depends on whether every device
                        // answered: no failures means the firmware matched none of them, otherwise
                        // supported devices are reported as not available.
                        if (this.notConnectedDevices.Count == 0 && this.failedDevices.Count == 0)
                        {
                            if (nChildItems > 1)
                            {
                                MessageText = FirmwareUpgrade.Resources.StringResource.FIRMWARE_DOES_NOT_MATCH_DEVICES;
                            }
                            else
                            {
                                MessageText = FirmwareUpgrade.Resources.StringResource.FIRMWARE_DOES_NOT_MATCH_DEVICE;
                            }
                        }
                        else // We found some devices, but none of them are supported or don't respond
                        {
                            MessageText = FirmwareUpgrade.Resources.StringResource.SUPPORTED_DEVICES_NOT_AVAILABLE;
                        }
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        {
                            MessageBox.Show(this.Parent, MessageText, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                        }
                        else
                        {
                            MessageBox.Show(this.Parent, MessageText, this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else
                {
                    // A null result shows the invalid-file text and raises ReadingCompleted with
                    // null arguments.
                    this.lblStatus.Text = FirmwareUpgrade.Resources.StringResource.INVALID_FIRMWARE_FILE;
                    ReadingCompleted(this, null);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Displays firmware upgrade information on wizard panel.
        /// </summary>
        private void DisplayElatecFirmwareUpgradeInformation()
        {
            // Layout is suspended while rows are added and resumed at the end so the table lays
            // out once.
            this.tablePanel.SuspendLayout();

            // Row 1 shows the firmware type as the card reader, in a label indented by 50 pixels.
            Panel pnlCRTypeInfo = new Panel();
            pnlCRTypeInfo.AutoSize = true;
            pnlCRTypeInfo.Dock = DockStyle.Fill;
            this.tablePanel.Controls.Add(pnlCRTypeInfo, 0, 1);
            this.tablePanel.SetColumnSpan(pnlCRTypeInfo, 1);

            Label lclCRTypeInfoLabel = new Label();
            lclCRTypeInfoLabel.AutoSize = true;
            lclCRTypeInfoLabel.Location = new Point(50, 0);

            lclCRTypeInfoLabel.Text = FirmwareUpgrade.Resources.StringResource.FIRMWARE_TYPE + " " + FirmwareUpgrade.Resources.StringResource.CARD_READER;
            pnlCRTypeInfo.Controls.Add(lclCRTypeInfoLabel);
            pnlCRTypeInfo.Refresh();
            // The devices section appears only when the worker wrote at least one status line.
            if (!string.IsNullOrEmpty(this.firmwareInfo.DevicesInfo))
            {
                // Devices List
                Panel devicesInfoPanel = new Panel();
                devicesInfoPanel.AutoSize = true;
                devicesInfoPanel.Dock = DockStyle.Fill;
                Panel devicesInfoHeadPanel = new Panel();
                devicesInfoHeadPanel.AutoSize = true;
                devicesInfoHeadPanel.Dock = DockStyle.Fill;

                var devicesInfoHeading = new Label();
                devicesInfoHeading.AutoSize = true;
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    devicesInfoHeading.Location = new Point(100, 0);
                }
                else
                {
                    devicesInfoHeading.Location = new Point(0, 0);
                }
                devicesInfoHeading.Text = FirmwareUpgrade.Resources.StringResource.DEVICES_TO_UPGRADE;
                var devicesInfo = new Label();
                devicesInfo.AutoSize = true;
                devicesInfo.Text = this.firmwareInfo.DevicesInfo;
                devicesInfo.Location = new Point(50, 0);

                devicesInfoHeadPanel.Controls.Add(devicesInfoHeading);
                devicesInfoPanel.Controls.Add(devicesInfo);
                // The heading goes in row FirmwareTypes.Count + 4 and the list in the next row;
                // with an empty type list these are rows 4 and 5. The list spans four columns, the
                // heading one.
                this.tablePanel.Controls.Add(devicesInfoHeadPanel, 0, this.firmwareInfo.FirmwareTypes.Count + 4);
                this.tablePanel.Controls.Add(devicesInfoPanel, 0, this.firmwareInfo.FirmwareTypes.Count + 5);
                this.tablePanel.SetColumnSpan(devicesInfoHeadPanel, 1);
                this.tablePanel.SetColumnSpan(devicesInfoPanel, 4);
            }
            this.tablePanel.ResumeLayout();
        }

        /// <summary>
        /// Displays firmware upgrade information on wizard panel.
        /// </summary>
        private void DisplayFirmwareUpgradeInformation()
        {
            // Layout is suspended while the rows are added and resumed once at the end.
            this.tablePanel.SuspendLayout();
            // Row 1, spanning two columns, holds the network interface text when FirmwareToString
            // filled it.
            if (!string.IsNullOrEmpty(this.firmwareInfo.NetworkInterfaceInfo))
            {
                Panel networkInterfaceInfoPanel = new Panel();
                networkInterfaceInfoPanel.AutoSize = true;
                networkInterfaceInfoPanel.Dock = DockStyle.Fill;
                this.tablePanel.Controls.Add(networkInterfaceInfoPanel, 0, 1);
                this.tablePanel.SetColumnSpan(networkInterfaceInfoPanel, 2);

                Label networkInterfaceInfoLabel = new Label();
                networkInterfaceInfoLabel.AutoSize = true;
                networkInterfaceInfoLabel.Location = new Point(5, 5);
                networkInterfaceInfoLabel.Text = this.firmwareInfo.NetworkInterfaceInfo;
                networkInterfaceInfoPanel.Controls.Add(networkInterfaceInfoLabel);
                networkInterfaceInfoPanel.Refresh();
            }
            // Types go in column 0 and versions in column 1 of row 2, each as a stack of labels
            // inside its own panel.
            if (firmwareInfo.FirmwareTypes.Count > 0)
            {
                // Keys
                Panel firmwareTypesPanel = new Panel();
                firmwareTypesPanel.AutoSize = true;
                firmwareTypesPanel.Dock = DockStyle.Fill;
                // Values
                Panel firmwareVersionsPanel = new Panel();
                firmwareVersionsPanel.AutoSize = true;
                firmwareVersionsPanel.Dock = DockStyle.Fill;
                // Each label sits 18 pixels below the previous one, so the third type is at y =
                // 36, level with the version label of the same index.
                for (int i = 0; i < firmwareInfo.FirmwareTypes.Count; i++)
                {
                    Label typeLabel = new Label();
                    typeLabel.AutoSize = true;
                    typeLabel.Location = new Point(50, i * 18);
                    // Types containing "Color Table" get a space and the plain version word; all
                    // others get the firmware version word appended directly.
                    if (firmwareInfo.FirmwareTypes[i].Contains("Color Table")==true)
                    {
                        typeLabel.Text = TypeToString(firmwareInfo.FirmwareTypes[i]) + " " + FirmwareUpgrade.Resources.StringResource.VERSION;
                    }
                    else
                    {
                        typeLabel.Text = TypeToString(firmwareInfo.FirmwareTypes[i]) + FirmwareUpgrade.Resources.StringResource.FIRMWARE_VERSION;
                    }
                    firmwareTypesPanel.Controls.Add(typeLabel);

                }
                // Version labels use the same 18-pixel step so each lines up with its type label.
                for (int i = 0; i < firmwareInfo.FirmwareVersions.Count; i++)
                {
                    Label versionLabel = new Label();
                    versionLabel.Text = firmwareInfo.FirmwareVersions[i];
                    versionLabel.AutoSize = true;
                    versionLabel.Location = new Point(1, i * 18);
                    firmwareVersionsPanel.Controls.Add(versionLabel);
                }
                this.tablePanel.Controls.Add(firmwareTypesPanel, 0, 2);
                this.tablePanel.Controls.Add(firmwareVersionsPanel, 1, 2);
            }
            // The devices section appears only when the worker produced status text.
            if (!string.IsNullOrEmpty(this.firmwareInfo.DevicesInfo))
            {
                // Devices List
                Panel devicesInfoPanel = new Panel();
                devicesInfoPanel.AutoSize = true;
                devicesInfoPanel.Dock = DockStyle.Fill;
                Panel devicesInfoHeadPanel = new Panel();
                devicesInfoHeadPanel.AutoSize = true;
                devicesInfoHeadPanel.Dock = DockStyle.Fill;

                var devicesInfoHeading = new Label();
                devicesInfoHeading.AutoSize = true;
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    devicesInfoHeading.Location = new Point(100, 0);
                }
                else
                {
                    devicesInfoHeading.Location = new Point(0, 0);
                }
                devicesInfoHeading.Text = FirmwareUpgrade.Resources.StringResource.DEVICES_TO_UPGRADE;
                var devicesInfo = new Label();
                devicesInfo.AutoSize = true;
                devicesInfo.Text = this.firmwareInfo.DevicesInfo;
                devicesInfo.Location = new Point(50, 0);

                devicesInfoHeadPanel.Controls.Add(devicesInfoHeading);
                devicesInfoPanel.Controls.Add(devicesInfo);
                // Same rows as in the card-reader display: Count + 4 for the heading and Count + 5
                // for the list; with three firmware types these are rows 7 and 8.
                this.tablePanel.Controls.Add(devicesInfoHeadPanel, 0, this.firmwareInfo.FirmwareTypes.Count + 4);
                this.tablePanel.Controls.Add(devicesInfoPanel, 0, this.firmwareInfo.FirmwareTypes.Count + 5);
                this.tablePanel.SetColumnSpan(devicesInfoHeadPanel, 1);
                this.tablePanel.SetColumnSpan(devicesInfoPanel, 4);
            }
            this.tablePanel.ResumeLayout();
        }

        /// <summary>
        /// Returns firmware version from firmware information instance.
        /// </summary>
        /// <param name="firmware"> Firmware instance </param>
        /// <param name="graphics"> Graphics </param>
        /// <param name="font"> Font </param>
        /// <returns> </returns>
        private string FirmwareToString(Firmware firmware, Graphics graphics, Font font)
        {
            // The returned string is always empty; the method works by filling firmwareInfo, and
            // the caller only checks the result for null.
            string output = string.Empty;

            // IB2X firmware fills the two-line network interface text; every other type is split
            // into parallel type and version lists with empty entries dropped. Category
            // "System:Engine" with version "S1:E2" gives ["System", "Engine"] and ["S1", "E2"].
            if (firmware.Type.Equals(Firmware.FIRMWARE_TYPE_IB2X))
            {
                // The += appends, so the text grows if this runs more than once on the same
                // holder.
                this.firmwareInfo.NetworkInterfaceInfo += "  " + FirmwareUpgrade.Resources.StringResource.OPTION_NETWORK_INTERFACE + System.Environment.NewLine;
                this.firmwareInfo.NetworkInterfaceInfo += "  " + FirmwareUpgrade.Resources.StringResource.VERSION + firmware.Model + " Ver. " + firmware.Version;
            }
            else
            {
                this.firmwareInfo.FirmwareTypes = new System.Collections.Generic.List<string>(firmware.Category.Split(new char[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries));
                this.firmwareInfo.FirmwareVersions = new System.Collections.Generic.List<string>(firmware.Version.Split(new char[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries));
            }
            return output;
        }

        /// <summary>
        /// Returns firmware type as string.
        /// </summary>
        /// <param name="type"> Firmware type </param>
        /// <returns> </returns>
        private static string TypeToString(string type)
        {
            // Known category names map to fixed resource strings or fixed localization keys; the
            // comparisons are exact and case-sensitive, and the first match wins.
            if (type.Equals("System"))
            {
                return FirmwareUpgrade.Resources.StringResource.SYSTEM;
            }

            if (type.Equals("Engine"))
            {
                return FirmwareUpgrade.Resources.StringResource.ENGINE;
            }

            if (type.Equals("Network Interface"))
            {
                return FirmwareUpgrade.Resources.StringResource.NETWORK_INTERFACE;
            }

            if (type.Equals("Fax"))
            {
                return FirmwareUpgrade.Resources.StringResource.FAX;
            }

            if (type.Equals("Panel"))
            {
                return FirmwareUpgrade.Resources.StringResource.PANEL;
            }

            if (type.Equals("Scanner"))
            {
                return FirmwareUpgrade.Resources.StringResource.SCANNER;
            }

            if (type.Equals("Color Table"))
            {
                return FirmwareUpgrade.Resources.StringResource.COLOR_TABLE;
            }

            // Both colour table parts show the same text.
            if (type.Equals("Color Table 2"))
            {
                return FirmwareUpgrade.Resources.StringResource.COLOR_TABLE;
            }

            if (type.Equals("Finisher 3000 Middle"))
            {
                return LocalizeManager.GetLocalized("FEEDER_3000_MIDDLE");
            }

            if (type.Equals("Finisher 3000 Main"))
            {
                return LocalizeManager.GetLocalized("FEEDER_3000_MAIN");
            }

            if (type.Equals("Finisher 1000"))
            {
                return LocalizeManager.GetLocalized("FEEDER_1000");
            }

            if (type.Equals("Browser"))
            {
                return LocalizeManager.GetLocalized("BROWSER");
            }

            if (type.Equals("Solution"))
            {
                return LocalizeManager.GetLocalized("SOLUTION");
            }

            if (type.Equals("Optional Cassette"))
            {
                return LocalizeManager.GetLocalized("OPTIONAL_CASSETTE");
            }

            if (type.Equals("Mailbox"))
            {
                return FirmwareUpgrade.Resources.StringResource.MAILBOX_3000;
            }
            if (type.Equals("ECM"))
            {
                return FirmwareUpgrade.Resources.StringResource.ECM;
            }
            if (type.Equals("Inner Finisher 300"))
            {
                return FirmwareUpgrade.Resources.StringResource.FINISHER_300_INNER;
            }

            if (type.Equals("Common Paper Feeder"))
            {
                return FirmwareUpgrade.Resources.StringResource.FEEDER_COMMON;
            }

            if (type.Equals("Finisher 1000/3000 Main"))
            {
                return FirmwareUpgrade.Resources.StringResource.FINISHER_1000_3000_MAIN;
            }
            if (type.Equals("Handwriting Enhancement"))
            {
                return LocalizeManager.GetLocalized("AIEmphasizeHandwriting");
            }
            if (type.Equals("Super-Resolution Imaging"))
            {
                return LocalizeManager.GetLocalized("AISuperResolution");
            }

            if (type.Equals("Image Defect Detection"))
            {
                return LocalizeManager.GetLocalized("IMAGE_DEFECT_DETECTION");
            }

            if (type.Equals("Confidential Document Detection"))
            {
                return LocalizeManager.GetLocalized("CONFIDENTIAL_DOCUMENT_DETECTION");
            }

            if (type.Equals("Shift Registry"))
            {
                return LocalizeManager.GetLocalized("SHIFT_REGISTRY");
            }


            // Names in Firmware.OTHER_FIRMWARES are localized using their upper-case form as the
            // key.
            if (Firmware.OTHER_FIRMWARES.Contains(type))
            {
                return LocalizeManager.GetLocalized(type.ToUpper());
            }

            // Return type initially
            if (type.ToUpper().Equals(LocalizeManager.GetLocalized(type.ToUpper())))
            {
                return type;
            }
            // Otherwise the localized text for the upper-case key is shown.
            return LocalizeManager.GetLocalized(type.ToUpper());
        }

        /// <summary>
        /// Uses for canceling background worker.
        /// </summary>
        internal void Cancel()
        {
        }
    }
}
