/*
 * Configures the multi-set service for the device default settings group. It passes a fixed name
 * and sections path to the base class and supplies the section builders for the group. It also
 * decides which devices may act as source or destination, with each check first deferring to the
 * base class before applying generation rules and capability property queries. No reboot is
 * requested after setting. The source login level rises to Admin for Gen2 devices whose SOAP
 * parameters report the checked system-version feature.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Controllers.LoginController;
using static Fenvevo.Core.Adaptors.Soap.SoapParams;
namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    public class DefaultSettingsService : SnmpSettingsBaseService
    {
        private const string name = "DeviceDefaultSettings";
        private const string sectionsPath = @"/Fenvevo/DeviceDefaultProperties/SectionEntityBuilders";

        /// <summary>
        /// Only stored and returned by isDataChanged. Nothing in this class changes it.
        /// </summary>
        private bool _isDataChanged = false;

        public DefaultSettingsService()
            : base(name)
        {
        }

        public override bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }
           
        protected override string SectionsPath
        {
            get { return sectionsPath; }
        }

        /// <summary>
        /// A source qualifies if the base class accepts it, if it is a New generation device, or if
        /// its generation has a TypeMfp bit set and the first vector value of property 2104751 is
        /// "Yes". Any exception during the lookup makes the device unsupported.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            if (base.IsSupportedAsSourceDevice(deviceId))
                return true;

            try
            {
                string modelName = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(modelName);

                if (generation == DeviceGeneration.New)
                    return true;

                IDeviceController deviceController = DeviceController.GetController(modelName);
                RequestResult res
                    = (RequestResult)deviceController.GetProperty(2104751);
                bool supportSend = res != null && res.VectorValue != null
                    && res.VectorValue.Count > 0 && res.VectorValue[0].Equals("Yes");

                // This is a bitwise flag test, so any generation sharing a bit with TypeMfp
                // passes. The destination check uses exact equality instead.
                return (((generation & (DeviceGeneration.TypeMfp)) != 0) && supportSend);
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// A destination also requires destinationModel to be set. There is no try/catch here, so
        /// exceptions from the controller query reach the caller.
        /// </summary>
        public override bool IsSupportedByDestination
        {
            get
            {
                if (base.IsSupportedByDestination)
                    return true;

                if (destinationModel != null)
                {
                    DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(destinationModel);

                    if (generation == DeviceGeneration.New)
                        return true;

                    IDeviceController deviceController = DeviceController.GetController(destinationModel);
                    RequestResult res
                        = (RequestResult)deviceController.GetProperty(2104750);
                    bool supportReceive = res != null && res.VectorValue != null
                        && res.VectorValue.Count > 0 && res.VectorValue[0].Equals("Yes");
                    // Gen1 and Gen2 qualify without the property query. Only a generation exactly
                    // equal to TypeMfp depends on property 2104750 being "Yes".
                    return ((generation == DeviceGeneration.TypeMfp && supportReceive)
                        || generation == DeviceGeneration.Gen1
                        || generation == DeviceGeneration.Gen2);
                }

                return false;
            }
        }

        protected override bool IsRebooteAfterSet()
        {
            return false;
        }

        /// <summary>
        /// A fresh set of builder instances is returned on each call.
        /// </summary>
        protected override List<ISectionEntityBuilder> GetSectionBuilders()
        {
            return new List<ISectionEntityBuilder>
            {
                new CopyFeedSectEntBuilder(),
                new DefaultWC1SectEntBuilder(),
                new DefaultWC2SectEntBuilder(),
                new DefaultWC3AlphardSectEntBuilder(),
                new EncryptionKeySectEntBuilder(),
                new ForwardDestinationSectEntBuilder(),
                new ForwardSettingsSectEntBuilder(),
                new ReceptionSetting1SectEntBuilder(),
                new ReceptionSetting2SectEntBuilder(),
                new ReceptionSetting2WC3SectEntBuilder(),
                new ReceptionSetting3SectEntBuilder(),
                new TransmitSettingsSectEntBuilder(),
                new PermitListSectEntBuilder(),
                new RejectListSectEntBuilder(),
                new ReportSettingsSectEntBuilder(),
                new RestrinctionSectEntBuilder(),
                new MediaInputSectEntBuilder(),
                new OutputSectEntBuilder(),
                new CustomSizeSectEntBuilder(),
                new MediaTypeSectEntBuilder(),
                new EmulationSectEntBuilder(),
                new PageControlSectEntBuilder(),
                new PrintQualitySectEntBuilder(),
                new BasicSectionSectEntBuilder(),
                new AdvancedSectionSectEntBuilder()
            };
        }

        public override LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
            // An empty or null device id falls back to the base login level without looking up a
            // connection.
            if (string.IsNullOrEmpty(deviceId))
                return base.GetLoginLevelForSourceDevice(deviceId);

            ConnectionInfo connection = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(connection.ModelName);

            // Only Gen2 devices whose adaptor parameters pass the system-version check for the
            // FeatureList.TypeUnknown feature require Admin. All other devices use the base level.
            if (generation == DeviceGeneration.Gen2
                && connection.GetAdaptorParams().AdaptorSoapParams.CheckSystemVersion(FeatureList.TypeUnknown))
                return LoginLevel.Admin;
            
            return base.GetLoginLevelForSourceDevice(deviceId);
        }
    }
}
