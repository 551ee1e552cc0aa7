/*
 * Declares a contract with no implementation: getting a VMBModel, submitting and reinitializing,
 * querying sizes and counts as long and int values, fetching, adding, editing and removing
 * VMBValue entries, and changing a password given as int values.
 */
namespace Fenvevo.Device.Controllers.DeviceVMBController
{
	using Fenvevo.Device.Controllers.DeviceVMBController.ModelHandling;
	using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
	
	public interface IVMBController
	{
		VMBModel GetModel();

		void Submit();

		void Reinitialize();

		long GetTotalSize();

		void SetMaximumVMBSize(long size);

		long GetAvailableMaximumVMBSize();

		long GetUsedSize();

		int GetMaxVMBCount();

		int GetUnusedVMBCount();

		int GetVMBCount();

		VMBValue GetVMBByIndex(int index);

		void AddVMB(VMBValue value);

		void RemoveVMB(VMBValue value);

		void EditVMB(VMBValue value);

		void DeleteAll();

		void ChangeVMBMasterPassword(int oldPassword, int newPasword);

		void Clear();

		int GetAlternativeUnusedID(int ID);
	}
}
