/*
 * Handles the system-settings section of the multi-device settings service on top of the SNMP base
 * service. The source and destination checks defer to the base first, then accept by device
 * generation flags, and otherwise require a "Yes" in the first vector value of a device property.
 * The service also supplies the configuration path and the list of section builders, reports a
 * device-level reboot, and can raise the source login level for some Gen2 devices.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// System settings service.
    /// </summary>
    public class SystemSettingsService: SnmpSettingsBaseService
    {
        /// <summary>
        /// Passed to the base constructor as the service name.
        /// </summary>
        private const string name = "DeviceSystemSettings";
        /// <summary>
        /// Returned by SectionsPath, where the base service finds the initial sections in the
        /// configuration.
        /// </summary>
        private const string sectionsPath = "/Fenvevo/SystemSettings/SectionEntityBuilders";

        /// <summary>
        /// Backing field for isDataChanged; the property setter is the only code here that writes
        /// it.
        /// </summary>
        private bool _isDataChanged;

        public SystemSettingsService()
            : base(name)
        {
        }

        /// <summary>
        /// Was the data changed after the last applying.
        /// </summary>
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
        /// Initial sections for the service are placed at this path in app.config.
        /// </summary>
        protected override string SectionsPath
        {
            get
            {
                return sectionsPath;
            }
        }

        /// <summary>
        /// Check whether the source device is supported.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            // If the base check accepts the device, no model lookup or device query happens.
            if (base.IsSupportedAsSourceDevice(deviceId))
                return true;

            try
            {
                // Any exception from here to the end of the try block, including from the property
                // query, makes the method return false.
                string modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration(modelName);
                // A model of the newer generation (a model reports its list of generation flags) is
                // accepted as a source without querying any device property.
                if ((deviceGeneration & DeviceGeneration.New) != 0)
                {
                    return true;
                }

                // The controller is looked up by model name with a null second argument.
                IDeviceController controller = DeviceController.GetController(modelName, null);
                RequestResult result = (RequestResult)controller.GetProperty(2104751);
                // Each guard short-circuits, so a null result, a null vector or an empty vector
                // gives false instead of throwing.
                var xpdlOverAuth = result != null && result.VectorValue != null && result.VectorValue.Count > 0 && result.VectorValue[0].Equals("Yes");
                // Both conditions are needed. For example, a generation without New but with the
                // TypeMfp bit and a vector of ["Yes"] returns true, while ["No"] returns false.
                return (deviceGeneration & DeviceGeneration.TypeMfp) != 0 && xpdlOverAuth;
            }
            catch (Exception)
            {
                // Something went wrong, model may be removed after loading of DeviceInfos storage,
                // e.g. it may happen on logout.
                return false;
            }
        }

        /// <summary>
        /// Check whether the destination device is supported.
        /// </summary>
        public override bool IsSupportedByDestination
        {
            get
            {
                if (base.IsSupportedByDestination)
                {
                    return true;
                }

                // With no destination model, the device is rejected once the base check has
                // failed.
                if (destinationModel != null)
                {
                    DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(destinationModel);
                    if ((generation & DeviceGeneration.New) != 0)
                    {
                        return true;
                    }

                    // This getter has no try/catch, so exceptions from the lookup or the property
                    // query reach the caller.
                    IDeviceController controller = DeviceController.GetController(destinationModel, null);
                    RequestResult result = (RequestResult)controller.GetProperty(2104750);
                    bool advPrinterServiceSupport = result != null && result.VectorValue != null && result.VectorValue.Count > 0 && result.VectorValue[0].Equals("Yes");
                    // Here the generation is compared with == rather than tested by bit. A value
                    // that combines TypeMfp with another flag therefore matches none of the three
                    // clauses.
                    return (generation == DeviceGeneration.TypeMfp && advPrinterServiceSupport) || generation == DeviceGeneration.Gen1 || generation == DeviceGeneration.Gen2;
                }
                return false;
            }
        }

        /// <summary>
        /// Builds a new list of 18 section builders on each call, so callers don't share instances.
        /// </summary>
        protected override List<ISectionEntityBuilder> GetSectionBuilders()
        {
            return new List<ISectionEntityBuilder>()
            {
                new MngmCommonSectEntBuilder(),
                new MngmSendSectEntBuilder(),
                new MngmSoundSectEntBuilder(),
                new MngmTimerSectEntBuilder(),
                new AdvancedMngmTimerSectEntBuilder(),
                new MngmPowerOffRuleSectEntBuilder(),
                new MngmTimeZoneSectEntBuilder(),
                new WeeklyTimerSectionEntityBuilder(),
                new MngmSecuritySectEntBuilder(),
                new PasswordPolicyEntityBuilder(),
                new UserAccountLockoutSettingsSectionEntityBuilder(),
                new MngmStoringSentDocSectEntBuilder(),
                new MngmFileSettingsSectEntBuilder(),
                new CustomizeOperationPanelSectionEntityBuilder(),
                new JobDisplaySettingsEntityBuilder(),
                new ReportEntityBuilder(),
                new MessageBoardSettingsSectionEntityBuilder(),
                new ResStorageSectEntBuilder()
            };
        }

        public override RebootTypeEnum RebootType()
        {
            // Applying these settings requires a reboot of the whole device.
            return RebootTypeEnum.Device;
        }

        /// <summary>
        /// Get level of login authority.
        /// </summary>
        /// <param name="deviceId">ID of the source device.</param>
        /// <returns>One of LoginLevels.</returns>
        public override LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
            // A null or empty ID goes straight to the base rule, because no connection can be
            // looked up.
            if (string.IsNullOrEmpty(deviceId))
                return base.GetLoginLevelForSourceDevice(deviceId);

            // The result is used without a null check, so the device must have a primary
            // connection.
            ConnectionInfo connectionInfo = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration(connectionInfo.ModelName);
            // Admin is granted only when the generation is exactly Gen2 and the SOAP parameters
            // pass the system-version check for the Machine feature. Any other case falls back to
            // the base level.
            if (deviceGeneration == DeviceGeneration.Gen2 && connectionInfo.GetAdaptorParams().AdaptorSoapParams.CheckSystemVersion(SoapParams.FeatureList.Machine))
            {
                return LoginLevel.Admin;
            }
            return base.GetLoginLevelForSourceDevice(deviceId);
        }
    }
}
