using System;
using Log_Fenvevo = Fenvevo.Device.Controllers.DeviceVMBController.Log;
using System.Net.Sockets;
using Fenvevo.Logger;
using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;

namespace Fenvevo.Device.Controllers.DeviceVMBController.Operators
{
    /// <summary>
    /// This is the Operator class for VMB management via TCP for this DeviceController class.<br/>
    /// (This op use a dedicated tcp port of the equipment to request for the VMB & maibox management operations.<br/>
    /// This is not the generic port for the TCP socket for the command execution)<br/>
    /// </summary>
    internal class VmbTcpOperator : BaseTcpOperator
    {
        /// <summary>
        /// The second VMPW argument is the literal 0, not a format slot, so adding a mailbox never
        /// takes an old password.
        /// </summary>
        internal const String TEMPALTE_add_new_mailbox = "!R! VMAL {0},\"{1}\";VMPW {0},0,{2};EXIT;";
        internal const String TEMPALTE_delete_mailbox_without_password = "!R! JOBD 9, {0};EXIT;";
        internal const String TEMPALTE_delete_mailbox_with_password = "!R! JOBD 9, {0},{1};EXIT;";
        internal const String TEMPALTE_edit_mailbox_without_password = "!R! VMAL {0},\"{1}\";VMPW {0},{2},{3};EXIT;";
        /// <summary>
        /// {2} (the old password) appears twice, in both VMAL and VMPW, so one value authenticates
        /// both steps.
        /// </summary>
        internal const String TEMPALTE_edit_mailbox_with_password = "!R! VMAL {0},\"{1}\",{2};VMPW {0},{2},{3};EXIT;";
        internal const String TEMPALTE_set_VMBLIMITSIZE = "!R! MPSS \"VMB\",\"VMBLIMITSIZE\",{0};EXIT;";
        internal const String TEMPALTE_delete_all_mailboxes = "!R! JOBD 15,0,0;EXIT;";
        internal const String TEMPALTE_change_vmb_master_password = "!R! VMPW 0,{0},{1};EXIT;";


        /// <summary>
        /// Must be assigned through SnmpOperator before calling any method except
        /// SetMaximumVMBSize. Those methods dereference it directly and would throw a
        /// NullReferenceException while it is still null.
        /// </summary>
        private VmbSnmpOperator snmpOperator;

        //CONSTRUCTORS
        internal VmbTcpOperator(VMBController parent)
            : base(parent)
        {
            
        }


        //PROPERTIES
        public VmbSnmpOperator SnmpOperator
        {
            get { return snmpOperator; }
            set { snmpOperator = value; }
        }
  

        //METHODS

        /// <summary>
        /// Add a VMB box on the PCX200 equipment.
        /// This method connect to the equipment via a dedicated TCP port (different from the tcp command port).<br/>
        /// Send a basic command to add a VMB box.<br/>
        /// The new mailbox id is 'value.ID'.<br/>
        /// The masterbox password is 0.<br/>
        /// The box password is 'value.NewPassword' if you specified one.<br/>
        /// The box name is 'value.Name'.<br/>
        /// </summary>
        /// <param name="value"></param>
        public void AddVMB(VMBValue value)
        {
            Log.Debug("VmbTcpOperator -> AddVMB called.");
            Log.DebugObject("VmbTcpOperator -> AddVMB value to add :", value);

            //get the current state (changing or not changing)
            int current_state_is_changing = this.SnmpOperator.GetCurrentChangingState();

            //set VMB
            String real_command = String.Format(TEMPALTE_add_new_mailbox, new Object[3] { value.ID, value.Name, value.NewPassword });
            Log.Debug("VmbTcpOperator -> AddVMB real_command : " + real_command);
            this.SendSetMessage(real_command);

            //wait for OID change
            this.SnmpOperator.WaitForNextChangingState(current_state_is_changing);

            Log.Debug("VmbTcpOperator -> AddVMB ended.");

        }




        /// <summary>
        /// Remove a VMB box on the PCX200 equipment.<br/>
        /// This method connect to the equipment via a dedicated TCP port (different from the tcp command port).<br/>
        /// <br/>
        /// If the old password is set to 0, it will delete the box without password.<br/>
        /// In other case (value.OldPassword is not 0), it will use the password to authenticate the executor. (then it will delete the box.)<br/>
        /// </summary>
        /// <param name="value"></param>
        public void RemoveVMB(VMBValue value)
        {
            Log.Debug("VmbTcpOperator -> RemoveVMB called.");
            Log.DebugObject("VmbTcpOperator -> RemoveVMB value to remove :", value);


            //get the current state (changing or not changing)
            int current_state_is_changing = this.SnmpOperator.GetCurrentChangingState();

            //delete VMB
            String real_command = "";
            // An old password of 0 selects the form with no password argument. Any other value is
            // appended after the mailbox id.
            if (value.OldPassword == 0)
                real_command = String.Format(TEMPALTE_delete_mailbox_without_password, new Object[1] { value.ID });
            else
                real_command = String.Format(TEMPALTE_delete_mailbox_with_password, new Object[2] { value.ID, value.OldPassword });
            
            Log.Debug("VmbTcpOperator -> RemoveVMB real_command : " + real_command);
            this.SendSetMessage(real_command);

            //wait for OID change
            this.SnmpOperator.WaitForNextChangingState(current_state_is_changing);

            Log.Debug("VmbTcpOperator -> RemoveVMB ended.");

        }


        /// <summary>
        /// Edit a VMB box on the PCX200 equipment.<br/>
        /// This method connect to the equipment via a dedicated TCP port (different from the tcp command port).<br/>
        /// <br/>
        /// If the old password is set to 0, it will change the box without password.<br/>
        /// In other case (value.OldPassword is not 0), it will use the password to authenticate the executor. (then it will edit the box.)<br/>
        /// New password : The new password is set to 'value.NewPassword'.<br/>
        /// New name : The name is set to 'value.Name'.<br/>
        /// </summary>
        /// <param name="value"></param>
        public void EditVMB(VMBValue value)
        {
            Log.Debug("VmbTcpOperator -> EditVMB called.");
            Log.DebugObject("VmbTcpOperator -> EditVMB value to edit :", value);

            //edit VMB
            String real_command = "";
            // In this branch OldPassword is always 0, so the VMPW step receives 0 as its old
            // password.
            if (value.OldPassword == 0)
                real_command = String.Format(TEMPALTE_edit_mailbox_without_password, new Object[4] { value.ID, value.Name, value.OldPassword, value.NewPassword });
            else
                real_command = String.Format(TEMPALTE_edit_mailbox_with_password, new Object[4] { value.ID, value.Name, value.OldPassword, value.NewPassword });


            //get the current state (changing or not changing)
            int current_state_is_changing = this.SnmpOperator.GetCurrentChangingState();

            Log.Debug("VmbTcpOperator -> EditVMB real_command : " + real_command);
            this.SendSetMessage(real_command);

            //wait for OID change
            this.SnmpOperator.WaitForNextChangingState(current_state_is_changing);

            Log.Debug("VmbTcpOperator -> EditVMB ended.");
        }


        /// <summary>
        /// Defines a limit size (in Megaoctets) for all the VMB boxes created on the equipment (cumulated). 
        /// This method connect to the equipment via a dedicated TCP port (different from the tcp command port).<br/>
        /// </summary>
        /// <param name="size"></param>
        public void SetMaximumVMBSize(long size)
        {
            Log.Debug("VmbTcpOperator -> SetMaximumVMBSize called.");

            // The argument is logged as bytes; only the converted megabyte value is sent to the
            // device.
            Log.DebugObject("VmbTcpOperator -> SetMaximumVMBSize value to set (bytes) :", size);
            // Integer division truncates toward zero, so the bytes are rounded down to whole
            // megabytes. For example, 1,572,864 bytes (1.5 MB) becomes 1, and any size under
            // 1,048,576 bytes becomes 0.
            long value_to_set = size / (1024 * 1024);
            Log.DebugObject("VmbTcpOperator -> SetMaximumVMBSize value to set (MB) :", value_to_set);

            String real_command = "";

            // Unlike the other operations, this one sends the command and returns without reading
            // or waiting for the changing state.
            real_command = String.Format(TEMPALTE_set_VMBLIMITSIZE, new Object[1] { value_to_set });
            
            Log.Debug("VmbTcpOperator -> SetMaximumVMBSize real_command : " + real_command);
            this.SendSetMessage(real_command);

            Log.Debug("VmbTcpOperator -> SetMaximumVMBSize ended.");
            

        }

        /// <summary>
        /// Delete all the VMB Boxes on the system.<br/>
        /// This method connect to the equipment via a dedicated TCP port (different from the tcp command port).<br/>
        /// </summary>
        public void DeleteAll()
        {
            Log.Debug("VmbTcpOperator -> DeleteAll called.");

            String real_command = "";
            // The template has no placeholders, so formatting with an empty argument array returns
            // it unchanged.
            real_command = String.Format(TEMPALTE_delete_all_mailboxes, new Object[0] {  });

            //get the current state (changing or not changing)
            int current_state_is_changing = this.SnmpOperator.GetCurrentChangingState();

            Log.Debug("VmbTcpOperator -> DeleteAll real_command : " + real_command);
            this.SendSetMessage(real_command);

            //wait for OID change
            this.SnmpOperator.WaitForNextChangingState(current_state_is_changing);

            Log.Debug("VmbTcpOperator -> DeleteAll ended.");
        }

        /// <summary>
        /// Change VMB Master password.<br/>
        /// This method connect to the equipment via a dedicated TCP port (different from the tcp command port).<br/>
        /// </summary>
        public void ChangeVMBMasterPassword(int oldPassword, int newPasword)
        {
            Log.Debug("VmbTcpOperator -> ChangeVMBMasterPassword called.");

            String real_command = "";

            // Arguments map in order: {0} is the old master password and {1} is the new one.
            real_command = String.Format(TEMPALTE_change_vmb_master_password, new Object[2] { oldPassword, newPasword });

            //get the current state (changing or not changing)
            int current_state_is_changing = this.SnmpOperator.GetCurrentChangingState();

            Log.Debug("VmbTcpOperator -> ChangeVMBMasterPassword real_command : " + real_command);
            this.SendSetMessage(real_command);

            //wait for OID change
            this.SnmpOperator.WaitForNextChangingState(current_state_is_changing);

            Log.Debug("VmbTcpOperator -> ChangeVMBMasterPassword ended.");
        }
    }
}
