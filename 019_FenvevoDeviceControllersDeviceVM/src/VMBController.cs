/*
 * Drives one device's mailboxes over two channels: an SNMP operator for reads and checks, and a
 * TCP operator for changes. GetController validates its arguments, turns the SNMP parameters into
 * a Hashtable and calls the constructor. The constructor looks the model up through the
 * ModelHandler singleton, wires both operators together, and rejects devices without an installed
 * hard disk. Mailbox writes go to the TCP operator and are followed by calls to the SNMP
 * operator's existence checks. The mailbox limit comes from the model's max-emails setting rather
 * than from the device, and Reinitialize and Clear reload SNMP state after changes.
 */
using System;
using System.Collections;
using System.Text;

using ICSharpCode.Core;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Security.Protection;

using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;
using Fenvevo.Device.Controllers.DeviceVMBController.Operators;
using Fenvevo.Device.Controllers.DeviceVMBController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;

namespace Fenvevo.Device.Controllers.DeviceVMBController
{
	public class VMBController : IVMBController
	{
        private ModelHandler modelHandler;
        /// <summary>
        /// Set once in the constructor and never null afterwards, because a missing model throws
        /// there; GetMaxVMBCount reads it.
        /// </summary>
        private VMBModel model;

		/// <summary>
		/// Kept so that Reinitialize can build a new SNMP operator with the same target settings.
		/// </summary>
		private readonly Hashtable parameters;
		private TcpParams tcpParams;
		
		/// <summary>
		/// The TCP operator handles changes and holds a reference to the current SNMP operator,
		/// which Reinitialize replaces.
		/// </summary>
		private VmbTcpOperator vmbTcpOperator;
		private VmbSnmpOperator vmbSnmpOperator;

        //..................................................................
        public VMBController(TcpParams tcpParams
                               , Hashtable parameters
                               , string realModelName 
                               , string[] credentials
                               )
        {
            Log.Debug("VMBController -> VMBController called.");
            
            this.parameters = parameters;
            this.tcpParams = tcpParams;

            modelHandler = ModelHandler.GetModelHandler(); 
            // The first use of ModelHandler loads the model file; an unknown name yields null from
            // the cached lookup.
            model = modelHandler.GetVMBModelGroupHandler().GetVMBModel(realModelName);
            if (model == null)
            {
                Log.Debug("VMBController -> VMBController    Cannot find model, possible this model does not support VMB"
                            + "   realModelName = " + realModelName 
                            + "  modelName = " + realModelName
                            );
                // Thrown before any operator is created, so no operator exists for an unsupported
                // model.
                throw new UnsupportedDeviceModelException(String.Format
                                                          (ResourceService.GetString
                                                           ("vmbc_unsupported_device")
                                                           ,realModelName
                                                          )    
                                                         );                
            }
            
            vmbTcpOperator = new VmbTcpOperator(this);
			InitOperator(vmbTcpOperator, this.tcpParams);
			
            vmbSnmpOperator = new VmbSnmpOperator(this);
			InitOperator(vmbSnmpOperator, this.parameters);
			
            // Linked only after both operators have targets, giving the TCP operator the same SNMP
            // operator instance this controller uses.
            vmbTcpOperator.SnmpOperator = vmbSnmpOperator;
            
            // This is the constructor's last check; a device without an installed disk is treated
            // as an unsupported model.
            bool isHDDInstalled = vmbSnmpOperator.CheckHDDIsInstalled();
            if (!isHDDInstalled)
            {
                Log.Debug("VMBController -> VMBController    Target device has no installed HDD");
                throw new UnsupportedDeviceModelException(ResourceService.GetString("vmbc_device_has_no_installed_HDD"));
            }
            
            Log.Debug("VMBController -> VMBController ended.");
        }

        public static IVMBController GetController(SnmpParams snmpParams
                                                  , TcpParams tcpParams
                                                  , string realModelName
                                                  , string[] credentials
                                                  )
        {
            Log.Debug("VMBController -> GetController called.");
            
            // Arguments are checked in order, first tcpParams, then the model name, then
            // credentials, so the first failing one decides the exception.
            if (tcpParams == null)
                throw new ArgumentNullException("tcpParams");
            
            if (realModelName == null
                    || realModelName.Equals(string.Empty)
               )
            {
                // The address from tcpParams goes into this message, which is why tcpParams must
                // already be checked for null.
                throw new VMBControllerException(string.Format
                                                 (ResourceService.GetString("vmbc_cannot_get_model")
                                                  ,tcpParams.Address
                                                  )
                                                );
            }
            
            // Credentials must be an array of exactly two entries; any other length is rejected
            // before any device work.
            if (credentials == null
                    || credentials.Length != 2
               )
            {
                throw new VMBControllerException(ResourceService.GetString("vmbc_illegal_credentials"));
            }
            
            Log.DebugFormat("VMBController -> GetController   Model name {0}"
                              ,realModelName
                            );
            
            // Property values of tcpParams pass through LogProtector before they are logged.
            Log.DebugObject("VMBController -> GetController   TCP parameters: "
                              ,tcpParams
                              );
            
            // InitOperator hands this Hashtable form to the adaptor factory to build the SNMP
            // target, and Reinitialize uses it again later.
            Hashtable snmpParamsHashTable = snmpParams.ToHashtable();
            VMBController vmbController = new VMBController(tcpParams
                                                               , snmpParamsHashTable
                                                               , realModelName
                                                               , credentials
                                                               );
            
            Log.Debug("VMBController -> GetController ended.");
            return vmbController;
        }        
        
        internal static void InitOperator(BaseTcpOperator oper, TcpParams tcpParams)
        {
            Log.Debug("VMBController -> InitOperator called...");
            
            // Getting the factory
            AdaptorFactory fact = AdaptorFactory.Instance;
            // The factory is only checked for availability here; the TCP operator takes tcpParams
            // itself as its target.
            if (null == fact)
                throw new VMBControllerException("Cannot acquire instance of AdaptorFactory");

            oper.Target = tcpParams;
            Log.Debug("VMBController -> InitOperator   Operator successfully inited.");
            Log.Debug("VMBController -> InitOperator ended.");
        }
        
        /// <summary>
        /// Uses singleton AdaptorFactory to get implementation of base snmp operator class.
        /// </summary>
        internal static void InitOperator(BaseSnmpOperator oper, Hashtable parameters)
        {
            Log.Debug("VMBController -> InitOperator 2 called...");

            // Getting the factory
            AdaptorFactory fact = AdaptorFactory.Instance;
            if (null == fact)
                throw new VMBControllerException("Cannot acquire instance of AdaptorFactory");

            // The enum member's name selects which kind of target the factory builds from the
            // parameters.
            String s = AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString();
            Target t = fact.GetTarget(s, parameters);

            oper.Target = t;
            Log.Debug("VMBController -> InitOperator 2   Operator successfully inited.");
            Log.Debug("VMBController -> InitOperator 2 ended.");
        }
        
        /// <summary>
        /// Checks whether the model is listed in the VMB model group.
        /// </summary>
        /// <param name="modelName"></param>
        public static bool CheckSupportedModel(string modelName)
        {
            Log.Debug("VMBController -> CheckSupportedModel called  modelName = " + modelName);
            
            ModelHandler modelHandler = ModelHandler.GetModelHandler();
            if (modelHandler == null)
                return false;
            
            // Searches the XML on every call and does not fill the model cache that GetVMBModel
            // uses.
            return modelHandler.GetVMBModelGroupHandler()
                               .CheckModel(modelName);
        }
        
        public static VMBModel GetVMBModel(string modelName)
        {
            Log.Debug("VMBController -> GetVMBModel called   modelName = " + modelName);

            ModelHandler modelHandler = ModelHandler.GetModelHandler();
            // Returns null for a name that is not in the file; unlike the constructor, it does not
            // throw.
            return modelHandler.GetVMBModelGroupHandler()
                               .GetVMBModel(modelName);
        }
        
        public VMBModel GetModel()
        {
            return model;
        }

        public void Submit()
        {

        }
        
        public void Reinitialize()
        {
            Log.Debug("VMBController -> Reinitialize called...");
            
            // A fresh SNMP operator replaces the old one, and the TCP operator is re-pointed to it
            // before InitialLoad, so both channels share the same new instance.
            vmbSnmpOperator = new VmbSnmpOperator(this);
            InitOperator(vmbSnmpOperator, parameters);
			vmbTcpOperator.SnmpOperator = vmbSnmpOperator;
            vmbSnmpOperator.InitialLoad();
            
            Log.Debug("VMBController -> Reinitialize end.");
        }
        
        public long GetTotalSize()
        {
            Log.Debug("VMBController -> GetTotalSize called...");
            
            long totalSize = vmbSnmpOperator.GetTotalSize();

            Log.Debug("VMBController -> GetTotalSize ended. GetTotalSize() = " + totalSize);
            return totalSize;
        }

        public void SetMaximumVMBSize(long size)
        {
            Log.Debug("VMBController -> SetMaximumVMBSize called...   size = " + size);
            
            // Negative sizes are logged and ignored without an exception; a size of 0 is passed on
            // to the device.
            if (size >= 0)
                vmbTcpOperator.SetMaximumVMBSize(size);
            else
                Log.Debug("VMBController -> SetMaximumVMBSize setting size skipped");
            
            Log.Debug("VMBController -> SetMaximumVMBSize ended.");
        }
        
        public long GetAvailableMaximumVMBSize()
        {
            Log.Debug("VMBController -> GetAvailableMaximumVMBSize called...");
            
            long availableMaximumVMBSize = vmbSnmpOperator.GetAvailableMaximumVMBSize();

            Log.Debug("VMBController -> GetAvailableMaximumVMBSize ended. GetTotalSize() = " + availableMaximumVMBSize);
            return availableMaximumVMBSize;
        }
        
        public long GetUsedSize()
        {
            Log.Debug("VMBController -> GetUsedSize called...");
            
            long usedSize = vmbSnmpOperator.GetUsedSize();

            Log.Debug("VMBController -> GetUsedSize ended. GetTotalSize() = " + usedSize);
            return usedSize;
        }
        
        public int GetMaxVMBCount()
        {
            // Comes from the model file, not from the device, so no device query is needed.
            return model.MaxEmails;
        }

        public int GetUnusedVMBCount()
        {
            // Each call queries the device count; for example, a limit of 100 with 37 mailboxes
            // gives 63.
            return GetMaxVMBCount() - GetVMBCount();
        }
        
        public int GetVMBCount()
        {
            Log.Debug("VMBController -> GetVMBCount called...");
            
            int vmbsCount = vmbSnmpOperator.GetVMBsCount();

            Log.Debug("VMBController -> GetVMBCount ended. GetVMBCount() = " + vmbsCount);
            return vmbsCount;
        }

        public VMBValue GetVMBByIndex(int index)
        {
            Log.Debug("VMBController -> GetVMBByIndex called... index = " + index);
            return vmbSnmpOperator.GetVMBByIndex(index);
        }

        public void AddVMB(VMBValue value)
        {
            Log.Debug("VMBController -> AddVMB called...");
            // The name is checked before the ID, so a value that clashes on both reports the name
            // error.
            bool isMailboxWithSuchNameAlreadyExist = vmbSnmpOperator.CheckIfMailboxWithSuchNameAlreadyExist(value.Name);
            if (isMailboxWithSuchNameAlreadyExist )
                throw new VMBControllerException(ResourceService.GetString("vmbc_mailbox_name_already_exists"));
            
            bool isMailboxWithSuchIDAlreadyExist = vmbSnmpOperator.CheckIfMailboxWithSuchIDAlreadyExist(value.ID);
            if (isMailboxWithSuchIDAlreadyExist )
                throw new VMBControllerException(String.Format(ResourceService.GetString("vmbc_mailboxid_aleady_exists")
                                                               ,value.ID)
                                                 );
            
            // Both checks above must pass before the TCP operator writes the mailbox.
            vmbTcpOperator.AddVMB(value);
            // After the write, the SNMP operator's checks run with the new ID, and with the ID
            // plus the name; what happens on a mismatch is decided in that operator.
            vmbSnmpOperator.CheckExistMailboxWithID(value.ID);
            vmbSnmpOperator.CheckExistMailboxWithName(value.ID, value.Name);
            
            Log.Debug("VMBController -> AddVMB ended.");
        }

        public void RemoveVMB(VMBValue value)
        {
            Log.Debug("VMBController -> RemoveVMB called...");
            
            vmbTcpOperator.RemoveVMB(value);
            // An empty name is passed with the ID for the check after removal.
            vmbSnmpOperator.CheckExistMailboxWithName(value.ID, "");
            
            Log.Debug("VMBController -> RemoveVMB ended.");
        }

        public void EditVMB(VMBValue value)
        {
            Log.Debug("VMBController -> EditVMB called...");
            // Unlike AddVMB, this goes straight to the TCP operator without the SNMP name and ID
            // checks.
            vmbTcpOperator.EditVMB(value);
            vmbSnmpOperator.CheckExistMailboxWithID(value.ID);
            vmbSnmpOperator.CheckExistMailboxWithName(value.ID, value.Name);
            
            Log.Debug("VMBController -> EditVMB ended.");
        }

        public void DeleteAll()
        {
            Log.Debug("VMBController -> DeleteAll called...");
            
            // Only the TCP operator is called; Clear also reloads SNMP state afterwards.
            vmbTcpOperator.DeleteAll();

            Log.Debug("VMBController -> DeleteAll ended.");
        }

        public void ChangeVMBMasterPassword(int oldPassword, int newPasword)
        {
            Log.Debug("VMBController -> ChangeVMBMasterPassword called...");
            
            // Both passwords are passed through unchanged for the TCP operator to act on.
            vmbTcpOperator.ChangeVMBMasterPassword(oldPassword, newPasword);

            Log.Debug("VMBController -> ChangeVMBMasterPassword ended.");
        }

        public void Clear()
        {
            Log.Debug("VMBController -> Clear called...");
            
            DeleteAll();
            // Reloading after DeleteAll is what separates Clear from DeleteAll.
            vmbSnmpOperator.InitialLoad();
            
            Log.Debug("VMBController -> Clear ended.");
        }
        
        public int GetAlternativeUnusedID(int ID)
        {
            Log.Debug("VMBController -> GetAlternativeUnusedID called...");
            
            int alternativeUnusedID = vmbSnmpOperator.GetAlternativeUnusedID(ID);

            Log.Debug("VMBController -> GetAlternativeUnusedID ended. GetAlternativeUnusedID() = " + alternativeUnusedID);
            return alternativeUnusedID;
        }
    }
}
