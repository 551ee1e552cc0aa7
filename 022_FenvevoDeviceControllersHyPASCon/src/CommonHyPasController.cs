using System;
using System.Collections.Generic;
using System.IO;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.HyPASController.ModelHandling;
using Fenvevo.Device.Controllers.HyPASController.Operators;
using Fenvevo.Device.Controllers.HyPASController.Types;
using Fenvevo.Device.Controllers.HyPASController.WSDL;
using log4net;

namespace Fenvevo.Device.Controllers.HyPASController
{
    /// <summary>
    /// What the SNMP/IPP controller (HyPASController) and the web-service controller
    /// (SoapHyPASController) share: the device's parameters and polling times, the package checks,
    /// the device status and the choice between the two for a model.
    /// </summary>
    public abstract class CommonHyPasController : IHyPasController
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        private readonly StatusOp statusOperator;

        protected CommonHyPasController(UserValue adminValue, AdaptorParams adaptorParams, int nPollInterval, int nPollTimeout)
        {
            AdminValue = adminValue;
            AdaptorParams = adaptorParams;
            PollInterval = nPollInterval;
            PollTimeout = nPollTimeout;
            StatusCheckTimeout = 30;
            MibDictionary = ModelHandler.GetModelHandler().GetMibDictionary();
            statusOperator = new StatusOp(MibDictionary);
            InitOperator(statusOperator);
        }

        /// <summary>The web-service controller for the models that have the HyPAS web service, else the SNMP/IPP one.</summary>
        public static IHyPasController GetController(string modelName, UserValue user, AdaptorParams adaptorParams, int pollInterval, int pollTimeout)
        {
            if (HyPASController.IsSupportKmWsdl(modelName))
                return SoapHyPASController.GetController(user, adaptorParams, pollInterval, pollTimeout, adaptorParams.AdaptorSoapParams.IsUseSSL);
            return HyPASController.GetController(user, adaptorParams, pollInterval, pollTimeout);
        }

        protected static ILog Log
        {
            get { return log; }
        }

        protected static ILog Logger
        {
            get { return log; }
        }

        protected UserValue AdminValue { get; private set; }

        protected AdaptorParams AdaptorParams { get; private set; }

        /// <summary>MIB names to OIDs (Conf\SnmpOid.xml).</summary>
        protected Dictionary<string, string> MibDictionary { get; private set; }

        protected bool IsCancelationPending { get; set; }

        public int PollInterval { get; set; }

        public int PollTimeout { get; set; }

        public int StatusCheckTimeout { get; set; }

        public abstract HyPasResult Install(string packageFile, string ippPath);

        public abstract HyPasResult Activate(string serialNumber, string applicationId, string activationCode, string ippPath, bool isAfterInstall);

        /// <summary>Only the web service deactivates; other devices answer a device command error.</summary>
        public virtual HyPasResult Deactivate(string serialNumber, string applicationId, string activationCode, string ippPath)
        {
            return new HyPasResult { Result = HyPasResult.FAIL, Reason = HyPasResult.REASON_DEVICE_CMD_ERROR };
        }

        public abstract HyPasResult Uninstall(string applicationId, string ippPath);

        public abstract List<ApplicationValue> GetInstalledApplications();

        /// <summary>A package file: the KMC header with an application id and version.</summary>
        public static bool IsPackageValid(string packageFile)
        {
            if (string.IsNullOrEmpty(packageFile) || !File.Exists(packageFile))
                return false;
            PkgHelper pkg = new PkgHelper(packageFile);
            return pkg.IsKMC && pkg.ApplicationID.Length > 0 && pkg.ApplicationVersion.Length > 0;
        }

        /// <summary>The package's id, name (in the given language, else its first name), version and
        /// whether it needs an activation key; null when the file cannot be read.</summary>
        public static PkgInfo GetPackageInfo(string packageFile, string language)
        {
            try
            {
                PkgHelper pkg = new PkgHelper(packageFile);
                return new PkgInfo
                {
                    FileName = packageFile,
                    ApplicationID = pkg.ApplicationID,
                    ApplicationName = language == null ? pkg.ApplicationName : pkg.GetLocalizedApplicationName(language),
                    ApplicationVersion = pkg.ApplicationVersion,
                    IsActivationRequired = pkg.IsActivationRequired
                };
            }
            catch (Exception ex)
            {
                log.Error("HyPAS package " + packageFile + " cannot be read", ex);
                return null;
            }
        }

        protected static PkgInfo GetPackageInfo(string packageFile)
        {
            return GetPackageInfo(packageFile, null);
        }

        protected void InitOperator(BaseOperator snmpOperator)
        {
            snmpOperator.Target = AdaptorFactory.Instance.GetTarget(AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString(), AdaptorParams.AdaptorSnmpParams.ToHashtable());
        }

        /// <summary>The printer's status (Ready, Printing, Warming Up, Error); null when the device
        /// does not answer within StatusCheckTimeout seconds.</summary>
        protected string GetDeviceStatus()
        {
            for (int second = 0; second <= StatusCheckTimeout; second++)
            {
                string status = statusOperator.GetStatus();
                if (status != null)
                    return status;
                System.Threading.Thread.Sleep(1000);
            }
            return null;
        }

        protected static bool IsInstallableStatus(string status)
        {
            return status == StatusOp.READY || status == StatusOp.PRINTING || status == StatusOp.WARMING_UP;
        }
    }
}
