/*
 * Extends the SNMP settings base service to handle network settings in a multi-set copy. The class
 * adds an admin login step when a source device is chosen, trims one list property after a source
 * file is set, and adds an extra check on whether the destination is supported. SetSourceDevice
 * returns at once and does its work on a new thread. That thread validates the device, resets the
 * source controller, and logs in as admin on UM3 devices with the OID_EWsd feature. It then passes
 * the same thread data on to the base SetSourceDeviceRoutine. The section builder list decides
 * which 42 sections are handled.
 */
using System;
using System.Collections;
using System.Threading;
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    public class NetworkSettingsService : SnmpSettingsBaseService
    {
        /// <summary>
        /// Passed to the base constructor as this service's name, and also used as a localization
        /// key in Login.
        /// </summary>
        private const string name = "DeviceNetworkSettings";
        private bool _isDataChanged = false;

        public NetworkSettingsService() : base(name) { }

        public override void SetSourceFile(string fileName, Fenvevo.Device.Applications.CommonDeviceProperties.UpdateProgressParams updateParams)
        {
            base.SetSourceFile(fileName, updateParams);

            // Runs after the base class has set up the source file, so flowController already
            // refers to that source.
            SetInitailIpSecRules();
        }

        private void SetInitailIpSecRules()
        {
            // Does nothing when no flow controller was created for the source.
            if (flowController != null)
            {
                IDeviceController deviceController = DeviceController.GetController(flowController.GetModelName(), null);
                RequestResult rr = (RequestResult)deviceController.GetProperty(2107485);
                // Any non-null value of property 2107485 on the source model's controller counts
                // as on, and then property 10224 is left untouched.
                bool isInitialTextOn = (rr.getValue() != null) ? true : false;

                PropertyEntity ip6PropPolizeEntity = flowController.GetPropertyEntity(10224);
                // Loaded fresh from the flow controller before the value is inspected.
                flowController.LoadSingleProperty(ip6PropPolizeEntity);

                if (ip6PropPolizeEntity.Value != null && !isInitialTextOn)
                {
                    ArrayList propertyValue = ip6PropPolizeEntity.Value as ArrayList;
                    // Keeps only the first three entries. For example, a five-item list
                    // [a,b,c,d,e] becomes [a,b,c].
                    if ((propertyValue != null) && (propertyValue.Count > 3))
                    {
                        ArrayList newValue = new ArrayList();
                        newValue.Add(propertyValue[0]);
                        newValue.Add(propertyValue[1]);
                        newValue.Add(propertyValue[2]);
                        ip6PropPolizeEntity.Value = newValue;
                    }
                    // Saved even when nothing was trimmed, that is, when the value is not an
                    // ArrayList or has three or fewer items.
                    flowController.SaveSingleProperty(ip6PropPolizeEntity);
                }
            }
        }

        public override bool isDataChanged
        {
            get
            {
                return _isDataChanged;
            }
            set
            {
                _isDataChanged = value;
            }
        }

       

        /// <summary>
        /// Reading this property always throws.
        /// </summary>
        protected override string SectionsPath
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

		public override void SetSourceDevice(string deviceId, UpdateProgressParams updateParams)
        {
            // The Hashtable packs both arguments into the single object that Thread.Start can pass
            // to the worker.
            Hashtable threadData = new Hashtable();
            threadData["updateProgressParams"] = updateParams;
            threadData["deviceId"] = deviceId;
            // The call returns before the source is set. The exits in this class report completion
            // by setting updateParams.FinishEvent.
            Thread setSourceDeviceThread = new Thread(SetSourceDeviceLoginRoutine);
            setSourceDeviceThread.Start(threadData);
        }

        private void SetSourceDeviceLoginRoutine(object threadData)
        {
            UpdateProgressParams updateParams; string deviceId;
            if (threadData != null)
            {
                updateParams = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];
                deviceId = (string)((Hashtable)threadData)["deviceId"];
            }
            else return;

            try
            {
                // An unsupported device ends the operation without changing the current source.
                if (deviceId != null && !IsSupportedAsSourceDevice(deviceId))
                {
                    updateParams.FinishEvent.Set();
                    return;
                }

                this.sourceDeviceId = deviceId;
                // Choosing a device clears any previously set source file before the controller is
                // reset.
                this.sourceFile = string.Empty;
                ResetSourceController();

                // A null or empty id acts as deselecting the source: the state is reset and the
                // operation finishes.
                if (String.IsNullOrEmpty(deviceId))
                {
                    updateParams.FinishEvent.Set();
                    return;
                }

                Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionInfo primaryConnection = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
                Fenvevo.Device.Services.DeviceSettings.DeviceGeneration sourceGeneration = PropertyControllerBase.GetDeviceGeneration(primaryConnection.ModelName);
                // The same UM3 plus OID_EWsd condition makes GetLoginLevelForSourceDevice ask for
                // admin level.
                if ((sourceGeneration == Fenvevo.Device.Services.DeviceSettings.DeviceGeneration.UM3) && (primaryConnection.GetAdaptorParams().AdaptorSoapParams.CheckSystemVersion(Core.Adaptors.Soap.SoapParams.FeatureList.OID_EWsd)))
                {
                    Login(updateParams.ProgresssSender);
                }
            }
            catch
            {
                this.sourceDeviceId = null;
                this.sourceController = null;
                this.flowController = null;
                updateParams.ProgresssSender.Result = new SourceCommunicationException();
                updateParams.FinishEvent.Set();
                return;
            }

            // Receives the original Hashtable, so the base routine gets the same progress
            // parameters and device id.
            SetSourceDeviceRoutine(threadData);
        }

        private void Login(Fenvevo.Device.Applications.CommonDeviceProperties.IProgressSender sender)
        {
            // A cancelled login throws to the caller's catch. Any other failed login reports the
            // problem and clears sourceDeviceId without throwing, so the caller still continues to
            // the base routine.
            if (!Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin.Login(sender, this.sourceDeviceId, Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin.LoginLevel.Admin))
            {
                if (sender.IsCanceled)
                {
                    this.sourceDeviceId = null;
                    throw new SourceCommunicationException();
                }

                string errorMessage = LocalizeManager.GetLocalized("authenticationError");

                // The error text shown prefers an Exception's message, then a string result, and
                // otherwise the localized default.
                if (sender.Result is Exception) errorMessage = ((Exception)sender.Result).Message;
                else if (sender.Result is string) errorMessage = (string)sender.Result;

                CoperUtilites.WriteLog("MultiSet: NetworkSettingsCopier: "
                    + String.Format(LocalizeManager.GetLocalized("cantConnect"), CoperUtilites.GetDeviceInformation(this.sourceDeviceId))
                    );

                CoperUtilites.AddExtendedMessage(sender,
                    this.sourceDeviceId,
                    String.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(Name), LocalizeManager.GetLocalized("connectingToDevice")),
                    LocalizeManager.GetLocalized("Failed"),
                    errorMessage,
                    ProgressSenderIconList.error);

                // Opens the sender's details so the extended message just added is visible.
                sender.OpenDetails();
                this.sourceDeviceId = null;
                sender.Result = new SourceCommunicationException();
            }
            else
            {
            }
        }

        /// <summary>
        /// Accepts whatever the base class accepts, and also devices whose model resolves to the
        /// eMPS generation. If the model lookup throws, the device is treated as unsupported.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            if (base.IsSupportedAsSourceDevice(deviceId)) return true;

            else
            {
                try
                {
                    string modelName = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                    DeviceGeneration deviceGen = PropertyControllerBase.GetDeviceGeneration(modelName);

                    if (deviceGen == DeviceGeneration.eMPS) return true;
                }
                catch (Exception)
                { }
            }

            return false;
        }

        public override bool IsSupportedByDestination
        {
            get
            {
                // No destination model means the destination is not supported.
                if (destinationModel != null)
                {
                    bool isSupportedByDestination = base.IsSupportedByDestination;
                    if (isSupportedByDestination)
                    {
                        IDeviceController deviceController = DeviceController.GetController(destinationModel, null);
                        RequestResult rr = (RequestResult)deviceController.GetProperty(2104749);
                        // The destination is supported only when the first vector element of
                        // property 2104749 is not "Yes". A null result or an empty vector counts
                        // as not "Yes".
                        bool ip6Enalbed = rr != null && rr.VectorValue != null && rr.VectorValue.Count > 0 && rr.VectorValue[0].Equals("Yes");
                        if (ip6Enalbed)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public override GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
            // An empty id cannot be looked up, so the base level is used.
            if (String.IsNullOrEmpty(deviceId)) return base.GetLoginLevelForSourceDevice(deviceId);

            Fenvevo.Device.Services.DeviceConnection.ValueObjects.ConnectionInfo primaryConnection = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            Fenvevo.Device.Services.DeviceSettings.DeviceGeneration sourceGeneration = PropertyControllerBase.GetDeviceGeneration(primaryConnection.ModelName);

            if ((sourceGeneration == Fenvevo.Device.Services.DeviceSettings.DeviceGeneration.UM3) && (primaryConnection.GetAdaptorParams().AdaptorSoapParams.CheckSystemVersion(Core.Adaptors.Soap.SoapParams.FeatureList.OID_EWsd)))
                return GuiCheckLogin.LoginLevel.Admin;
            else
                return base.GetLoginLevelForSourceDevice(deviceId);
        }

        /// <summary>
        /// Builds a new list on every call, in the order shown.
        /// </summary>
        protected override List<ISectionEntityBuilder> GetSectionBuilders()
        {
            List<ISectionEntityBuilder> builders = new List<ISectionEntityBuilder>();
            builders.Add(new AppleTalkSectionEntBuilder());
            builders.Add(new BonjourSectionEntBuilder());
            builders.Add(new DSMSectionEntBuilder());
            builders.Add(new EnhancedWsdSectionEntBuilder());
            builders.Add(new FtpClientSectionEntBuilder());
            builders.Add(new FTPServerSectionEntBuilder());
            builders.Add(new GeneralSettingsSectionEntBuilder());
            builders.Add(new HttpSectionEntBuilder());
            builders.Add(new Ieee802_1xSectionEntBuilder());
            builders.Add(new IpFiltersIPv4SectionEntBuilder());
            builders.Add(new IpFiltersIPv6SectionEntBuilder());
            builders.Add(new IppSectionEntBuilder());
            builders.Add(new IPsecSectionEntBuilder());
            builders.Add(new IPv4SectionEntBuilder());
            builders.Add(new IPv6SectionEntBuilder());
            builders.Add(new LdapSectionEntBuilder());
            builders.Add(new ExtAddrBookEntBuilder());
            builders.Add(new LogicalPrintersSectionEntBuilder());
            builders.Add(new NetBeuiSectionEntBuilder());
            builders.Add(new NetwareBasicSectionEntBuilder());
            builders.Add(new NetwarePrinterSectionEntBuilder());
            builders.Add(new NetwareRemotePrinterModeSectionEntBuilder());
            builders.Add(new AirPrintSectionEntBuilder());
            builders.Add(new NetworkSecuritySectionEntBuilder());
            builders.Add(new Pop3BasicSectionEntBuilder());
            builders.Add(new Pop3DomainRestrictionSectionEntBuilder());
            builders.Add(new Pop3UsersSectionEntBuilder());
            builders.Add(new SecureProtocolClientSectionEntBuilder());
            builders.Add(new SecureProtocolSectionEntBuilder());
            builders.Add(new SecureProtocolServerSectionEntBuilder());
            builders.Add(new SmbClientSectionEntBuilder());
            builders.Add(new SmtpBasicSectionEntBuilder());
            builders.Add(new SmtpDomainRestrictionSectionEntBuilder());
            builders.Add(new SmtpEmailBodySectionEntBuilder());
            builders.Add(new SmtpEmailSectionEntBuilder());
            builders.Add(new SnmpTrapSectionEntBuilder());
            builders.Add(new SnmpV1V2SectionEntBuilder());
            builders.Add(new SnmpV3SectionEntBuilder());
            builders.Add(new TcpIpSectionEntBuilder());
            builders.Add(new ThinPrintSectionEntBuilder());
            builders.Add(new WsdPrintSectionEntBuilder());
            builders.Add(new WsdScanSectionEntBuilder());
            return builders;
        }

        /// <summary>
        /// Applying these settings calls for a network-type reboot.
        /// </summary>
        public override RebootTypeEnum RebootType()
        {
            return RebootTypeEnum.Network;
        }
    }
}
