/*
 * Connects one device to stored-job operations by pairing two operators: the SNMP operator reads
 * the job list and checks for a hard disk, and the TCP operator prints and deletes jobs.
 * GetController validates its inputs and then calls the constructor. The constructor rejects
 * models missing from the model-group configuration and devices without a hard disk. The job list
 * stays empty until Reinitialize runs, because only Reinitialize calls InitialLoad. Count and
 * index reads go to the SNMP operator, while print and delete calls go to the TCP operator, which
 * keeps a reference to the current SNMP operator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ICSharpCode.Core;

using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController
{
    public class StoredJobsController : IStoredJobsController
    {
        private ModelHandling.ModelHandler modelHandler;
        private ModelHandling.StoredJobsModel model;
        /// <summary>
        /// SNMP connection settings as a hashtable, kept so that Reinitialize can build a new SNMP
        /// target from the same settings.
        /// </summary>
        private readonly Hashtable parameters;
        private Core.Adaptors.Tcp.TcpParams tcpParams;
        private Operators.StoredJobsTcpOperator storedjobsTcpOperator;
        /// <summary>
        /// Replaced on each Reinitialize, and the TCP operator's SnmpOperator must be pointed at
        /// the current instance.
        /// </summary>
        private Operators.StoredJobsSnmpOperator storedjobsSnmpOperator;

        /*
         * modelName     : 本装置への機種名
         * realModelName : 本装置の接続情報から特定された機種名
         * credentials   : [0]:管理者ログインＩＤ、[1]:管理者ログインＩＤのパスワード
         */
        public StoredJobsController(Core.Adaptors.Tcp.TcpParams tcpParams, Hashtable parameters, string modelName, string realModelName, string[] credentials)
        {
            Log.Debug("StoredJobsController -> StoredJobsController called.");
            this.parameters = parameters;
            this.tcpParams = tcpParams;
            
            modelHandler = ModelHandling.ModelHandler.GetModelHandler();
            // The model is looked up by realModelName, while modelName appears only in messages.
            // An unknown name makes the lookup return null, which ends in
            // UnsupportedDeviceModelException.
            model = modelHandler.GetStoredJobsModelGroupHandler().GetStoredJobsModel(realModelName);
            if(model == null) {
                Log.Debug("StoredJobsController -> StoredJobsController    Cannot find model, possible this model does not support StoredJobs   realModelName = " + realModelName + "  modelName = " + modelName);
                throw new Exceptions.UnsupportedDeviceModelException(String.Format(ResourceService.GetString("stored_jobsc_unsupported_device"), modelName));
            }
            
            storedjobsTcpOperator = new Operators.StoredJobsTcpOperator(this);
            InitOperator(storedjobsTcpOperator, this.tcpParams);

            storedjobsSnmpOperator = new Operators.StoredJobsSnmpOperator(this);
            InitOperator(storedjobsSnmpOperator, this.parameters);
            // Links the TCP operator to this SNMP operator; Reinitialize repeats the link whenever
            // it replaces the SNMP operator.
            storedjobsTcpOperator.SnmpOperator = storedjobsSnmpOperator;

            // Runs after both operators have their targets, because the HDD check sends SNMP
            // requests. A false result aborts construction. The job list is not loaded here, so
            // counts read 0 until Reinitialize is called.
            bool bResult = storedjobsSnmpOperator.CheckHDDIsInstalled();
            if(bResult == false) {
                Log.Debug("StoredJobsController -> StoredJobsController    Target device has no installed HDD");
                throw new Exceptions.UnsupportedDeviceModelException(ResourceService.GetString("stored_jobsc_device_has_no_installed_HDD"));
            }

            Log.Debug("StoredJobsController -> StoredJobsController ended.");
        }
        
        /// <summary>
        /// Initializes controller. Static method extracts parameters from SnmpParams.
        /// </summary>
        /// <param name="snmpParams"></param>
        /// <param name="tcpParams"></param>
        /// <param name="modelName"></param>
        /// <param name="realModelName"></param>
        /// <param name="credentials"></param>
        /// <returns></returns>
        public static IStoredJobsController GetController(Core.Adaptors.Snmp.SnmpParams snmpParams, Core.Adaptors.Tcp.TcpParams tcpParams, string modelName, string realModelName, string[] credentials)
        {
            Log.Debug("StoredJobsController -> GetController called.");
            // Checks run in this order: missing tcpParams, then null or empty modelName, then
            // credentials that are null or do not have exactly two entries. The model-name message
            // reads tcpParams.Address, so tcpParams must be checked first.
            if (tcpParams == null) {
                throw new ArgumentNullException("tcpParams");
            }
            if(modelName == null || modelName.Equals(String.Empty)) {
                throw new Exceptions.StoredJobsControllerException(String.Format(ResourceService.GetString("stored_jobsc_cannot_get_model"), tcpParams.Address));
            }
            if(credentials ==null || credentials.Length != 2) {
                throw new Exceptions.StoredJobsControllerException(ResourceService.GetString("stored_jobsc_illegal_credentials"));
            }
            
            Log.DebugFormat("StoredJobsController -> GetController   Model name {0}", modelName);
            Log.DebugObject("StoredJobsController -> GetController   TCP parameters: ", tcpParams);
            
            // The SNMP settings are passed on as a hashtable, the form AdaptorFactory.GetTarget
            // takes in InitOperator.
            Hashtable parameters = snmpParams.ToHashtable();
            StoredJobsController controller = new StoredJobsController(tcpParams, parameters, modelName, realModelName, credentials);
            
            Log.Debug("StoredJobsController -> GetController ended.");
            return controller;
        }
        
        /// <summary>
        /// Initializes StoredJobsTcpOperator for running by TCP commanD.
        /// </summary>
        internal static void InitOperator(Operators.BaseTcpOperator oper, Core.Adaptors.Tcp.TcpParams tcpParams)
        {
            Log.Debug("StoredJobsController -> InitOperator called...");
            
            // The factory is only checked for availability here; a TCP operator's target is the
            // TcpParams object itself.
            AdaptorFactory factory = AdaptorFactory.Instance;
            if (factory == null) {
                throw new Exceptions.StoredJobsControllerException("Cannot acquire instance of AdaptorFactory");
            }
            
            oper.Target = tcpParams;
            
            Log.Debug("StoredJobsController -> InitOperator   Operator successfully inited.");
            Log.Debug("StoredJobsController -> InitOperator ended.");
        }
        
        /// <summary>
        /// Initializes operator for running by SNMP commanD.
        /// </summary>
        internal static void InitOperator(Operators.BaseSnmpOperator oper, Hashtable parameters)
        {
            Log.Debug("StoredJobsController -> InitOperator 2 called...");
            
            AdaptorFactory factory = AdaptorFactory.Instance;
            if (factory == null) {
                throw new Exceptions.StoredJobsControllerException("Cannot acquire instance of AdaptorFactory");
            }
            
            // The adaptor type is passed as the enum member's name ("SNMP"), and the factory
            // builds the target from that name and the hashtable.
            string strAdaptorType = AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString();
            Target target = factory.GetTarget(strAdaptorType, parameters);
            oper.Target = target;
            
            Log.Debug("StoredJobsController -> InitOperator 2   Operator successfully inited.");
            Log.Debug("StoredJobsController -> InitOperator 2 ended.");
        }
        
        /// <summary>
        /// Determines if device model supports controller.
        /// </summary>
        /// <param name="modelName">name of the model</param>
        /// <returns>true if supports, false otherwise</returns>
        public static bool CheckSupportedModel(string modelName)
        {
            Log.Debug("StoredJobsController -> CheckSupportedModel called  modelName = " + modelName);
            ModelHandling.ModelHandler handler = ModelHandling.ModelHandler.GetModelHandler();
            // Returns false when no model handler is available. Otherwise, CheckModel throws
            // HandlerNotInitedException if the group handler's XML document has not been loaded.
            if (handler == null) {
                return false;
            }
            
            return handler.GetStoredJobsModelGroupHandler().CheckModel(modelName);
        }
        
        /// <summary>
        /// Gets device model by name.
        /// </summary>
        /// <param name="modelName">name of the device model.</param>
        /// <returns>StoredJobs Model</returns>
        public static ModelHandling.StoredJobsModel GetStoredJobsModel(string modelName)
        {
            Log.Debug("StoredJobsController -> GetStoredJobsModel called   modelName = " + modelName);
            ModelHandling.ModelHandler handler = ModelHandling.ModelHandler.GetModelHandler();
            // The group handler caches results by name, including null for a name with no matching
            // model node, so repeated calls do not search the XML again.
            return handler.GetStoredJobsModelGroupHandler().GetStoredJobsModel(modelName);
        }
        
        /// <summary>
        /// Returns model of target, connected to this controller.
        /// </summary>
        /// <returns>device model or NULL if model is not determined</returns>
        public ModelHandling.StoredJobsModel GetModel()
        {
            // Never null for a constructed controller, since the constructor throws when the model
            // is not found.
            return model;
        }

        /// <summary>
        /// Set inserted record of the device.
        /// </summary>
        public void Submit()
        {
        }

        /// <summary>
        /// Reacquire StoredJob.
        /// </summary>
        public void Reinitialize()
        {
            Log.Debug("StoredJobsController -> Reinitialize called...");

            // Builds a fresh SNMP operator and relinks the TCP operator before loading, so print
            // and delete calls use the new operator. InitialLoad then rereads the job table, and
            // positions obtained earlier from GetStoredJobsByIndex refer to the old list.
            storedjobsSnmpOperator = new Operators.StoredJobsSnmpOperator(this);
            InitOperator(storedjobsSnmpOperator, parameters);
            storedjobsTcpOperator.SnmpOperator = storedjobsSnmpOperator;

            storedjobsSnmpOperator.InitialLoad();

            Log.Debug("StoredJobsController -> Reinitialize end.");
        }

        public int GetStoredJobsCount()
        {
            Log.Debug("StoredJobsController -> GetStoredJobsCount called...");
            // Reports the count from the last Reinitialize, or 0 if Reinitialize has never been
            // called.
            int nRet = storedjobsSnmpOperator.GetStoredJobsCount();

            Log.Debug("StoredJobsController -> GetStoredJobsCount ended. GetStoredJobsCount() = " + nRet);
            return nRet;
        }

        public ValueObjects.StoredJobsValue GetStoredJobsByIndex(int index)
        {
            Log.Debug("StoredJobsController -> GetStoredJobsByIndex called... index = " + index);
            // index is zero-based into the list loaded by the last Reinitialize, so it needs a
            // prior Reinitialize.
            return storedjobsSnmpOperator.GetStoredJobsByIndex(index);
        }

        public void PrintStoredJobs(List<ValueObjects.StoredJobsValue> list)
        {
            Log.Debug("StoredJobsController -> AddStoredJobs called...");

            // Printing goes through the TCP operator, which can reach the SNMP operator linked in
            // the constructor or the last Reinitialize.
            storedjobsTcpOperator.PrintStoredJobs(list);

            Log.Debug("StoredJobsController -> AddStoredJobs ended.");
        }
        
        public void PrintTemporaryJobList()
        {
            Log.Debug("StoredJobsController -> PrintTemporaryJobList called...");

            storedjobsTcpOperator.PrintTemporaryJobList();

            Log.Debug("StoredJobsController -> PrintTemporaryJobList ended.");
        }
        
        public void PrintPermanentJobList()
        {
            Log.Debug("StoredJobsController -> PrintPermanentJobList called...");

            storedjobsTcpOperator.PrintPermanentJobList();

            Log.Debug("StoredJobsController -> PrintPermanentJobList ended.");
        }

        public void DeleteStoredJobs(List<ValueObjects.StoredJobsValue> list)
        {
            Log.Debug("StoredJobsController -> DeleteStoredJobs called...");

            // Deletion is delegated to the TCP operator; this method itself does not reload the
            // SNMP operator's job list.
            storedjobsTcpOperator.DeleteStoredJobs(list);

            Log.Debug("StoredJobsController -> DeleteStoredJobs ended.");
        }
        
        public void DeleteAllTemporaryJobs()
        {
            Log.Debug("StoredJobsController -> DeleteAllTemporaryJobs called...");

            storedjobsTcpOperator.DeleteAllTemporaryJobs();

            Log.Debug("StoredJobsController -> DeleteAllTemporaryJobs ended.");
        }
        
        public void DeleteAllPermanentJobs()
        {
            Log.Debug("StoredJobsController -> DeleteAllPermanentJobs called...");

            storedjobsTcpOperator.DeleteAllPermanentJobs();

            Log.Debug("StoredJobsController -> DeleteAllPermanentJobs ended.");
        }
        
        public void DeleteAllJobs()
        {
            Log.Debug("StoredJobsController -> DeleteAllJobs called...");

            // Like the other bulk delete calls, this only delegates to the TCP operator and logs
            // before and after.
            storedjobsTcpOperator.DeleteAllJobs();

            Log.Debug("StoredJobsController -> DeleteAllJobs ended.");
        }
    }
}
