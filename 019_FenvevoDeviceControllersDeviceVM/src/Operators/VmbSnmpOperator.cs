/*
 * Queries a device over SNMP for its mailbox trays, storage sizes, a change counter and installed
 * memory devices, using get helpers inherited from BaseSnmpOperator. InitialLoad must run first:
 * it reads the size unit, scans the tray used flags and fills two dictionaries, one from a dense
 * position to a tray index and one from a tray index to its label. Later lookups, ID choice and
 * name checks work from those dictionaries rather than from the device. The CheckExist methods let
 * callers record new trays in them without a rescan, and the size getters scale raw values by the
 * unit read at load time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;
using System.Threading;

namespace Fenvevo.Device.Controllers.DeviceVMBController.Operators
{
	/// <summary>
	/// Holds per-load mailbox state, so one instance belongs to one parent controller and its
	/// device.
	/// </summary>
	internal class VmbSnmpOperator : BaseSnmpOperator
	{
		#region OIDs
		private const string OID_kcprtMemoryDeviceLocation = "1.3.6.1.4.1.1347.43.20.1.1.2.1"; // 本体からみたメモリ設置場所
		private const string OID_kcprtMemoryDeviceType = "1.3.6.1.4.1.1347.43.20.1.1.3.1"; // メモリの種類
		private const string OID_kcprtMailBoxDeviceIndex = ".1.3.6.1.4.1.1347.43.22.1.1.2";
		private const string OID_kcprtMailBoxStateCounter = ".1.3.6.1.4.1.1347.43.22.1.1.3";
		private const string OID_kcprtMailBoxUsedTrays = ".1.3.6.1.4.1.1347.43.22.1.1.4";
		private const string OID_kcprtMailBoxDocumentsNumber = ".1.3.6.1.4.1.1347.43.22.1.1.5";
		private const string OID_kcprtMailBoxPageNumber = ".1.3.6.1.4.1.1347.43.22.1.1.6";
		private const string OID_kcprtMailBoxUsedSize = ".1.3.6.1.4.1.1347.43.22.1.1.7";
		private const string OID_kcprtMailBoxLimitSize = ".1.3.6.1.4.1.1347.43.22.1.1.8";
		private const string OID_kcprtMailBoxMaxLimitSize = ".1.3.6.1.4.1.1347.43.22.1.1.9";
		private const string OID_kcprtMailBoxUnit = ".1.3.6.1.4.1.1347.43.22.1.1.10";
		private const string OID_kcprtMailBoxAliasCheck = ".1.3.6.1.4.1.1347.43.22.1.1.11";

		//!!!! Trays tables
		private static string OID_kcprtMailBoxTrayUsedFlag(int x)
		{
			return ".1.3.6.1.4.1.1347.43.22.2.1.2.1.1." + x;
		}
		private static string OID_kcprtMailBoxTrayLabel(int x)
		{
			return ".1.3.6.1.4.1.1347.43.22.2.1.3.1.1." + x;
		}
		private static string OID_kcprtMailBoxTrayLock(int x)
		{
			return ".1.3.6.1.4.1.1347.43.22.2.1.4.1.1." + x;
		}
		private static string OID_kcprtMailBoxTrayDocumentsNumber(int x)
		{
			return ".1.3.6.1.4.1.1347.43.22.2.1.5.1.1." + x;
		}
		private static string OID_kcprtMailBoxTrayPageNumber(int x)
		{
			return ".1.3.6.1.4.1.1347.43.22.2.1.6.1.1." + x;
		}
		private static string OID_kcprtMailBoxTrayOccupiedSize(int x)
		{
			return ".1.3.6.1.4.1.1347.43.22.2.1.7.1.1." + x;
		}
		private static string OID_kcprtMailBoxTraySharedSize(int x)
		{
			return ".1.3.6.1.4.1.1347.43.22.2.1.8.1.1." + x;
		}
		private static string OID_kcprtMailBoxTrayErrorLogNumber(int x)
		{
			return ".1.3.6.1.4.1.1347.43.22.2.1.9.1.1." + x;
		}
		private static string OID_kcprtMailBoxTrayPurgeDocuments(int x)
		{
			return ".1.3.6.1.4.1.1347.43.22.2.1.10.1.1." + x;
		}
		private static string OkcprtMailBoxTrayReset(int x)
		{
			return ".1.3.6.1.4.1.1347.43.22.2.1.11.1.1." + x;
		}
		#endregion

		#region Members
		/// <summary>
		/// Dense position (0, 1, 2, …) to device tray index; null until InitialLoad runs.
		/// </summary>
		private Dictionary<int, int> dictMailBoxes = null;
		/// <summary>
		/// Device tray index to tray label; null until InitialLoad runs.
		/// </summary>
		private Dictionary<int, string> dictIDName = null;
		/// <summary>
		/// Multiplier for raw size values; it stays 0 before InitialLoad, so every size getter
		/// returns 0 until then.
		/// </summary>
		private int unitSize = 0;
		#endregion

		#region Contructors
		public VmbSnmpOperator(VMBController Parent)
			: base(Parent)
		{
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Rebuilds both dictionaries from scratch, so calling it again drops entries added through
		/// the CheckExist methods.
		/// </summary>
		public bool InitialLoad()
		{
			Log.Debug("VmbSnmpOperator -> InitialLoad called...");
			this.dictMailBoxes = new Dictionary<int, int>();
			this.dictIDName = new Dictionary<int, string>();

			//read unit size
			this.unitSize = this.SendGetNextIntMessage(VmbSnmpOperator.OID_kcprtMailBoxUnit);
			Log.Debug("VmbSnmpOperator -> InitialLoad   unitSize = " + this.unitSize);

			//read count
			int mailBoxesCount = this.SendGetNextIntMessage(VmbSnmpOperator.OID_kcprtMailBoxUsedTrays);
			Log.Debug("VmbSnmpOperator -> InitialLoad   mailBoxesCount = " + mailBoxesCount);
			int maxCount = this.Parent.GetMaxVMBCount();
			Log.Debug("VmbSnmpOperator -> InitialLoad   maxCount = " + maxCount);
			int vmbCount = 0;
			// Stops once as many used trays as the device reported have been found, or at the
			// controller's maximum index, whichever comes first. For example, with 2 used trays at
			// indexes 1 and 3, the map becomes {0→1, 1→3} and tray 4 is never read.
			for (int trayUseIndex = 1; ((vmbCount < mailBoxesCount) && (trayUseIndex <= maxCount)); trayUseIndex++)
			{
				int used = this.SendGetIntMessage(VmbSnmpOperator.OID_kcprtMailBoxTrayUsedFlag(trayUseIndex));
				// Only a flag of exactly 1 counts as used; any other value skips the tray without
				// advancing the position.
				if (used == 1)
				{
					this.dictMailBoxes.Add(vmbCount, trayUseIndex);
					string mailBoxName = this.SendGetMessage(VmbSnmpOperator.OID_kcprtMailBoxTrayLabel(trayUseIndex));
					this.dictIDName.Add(trayUseIndex, mailBoxName);
					vmbCount++;
				}
			}
			Log.DebugFormat("VmbSnmpOperator -> InitialLoad   Inited {0} mailboxes.", this.dictMailBoxes.Count);
			Log.Debug("VmbSnmpOperator -> InitialLoad ended.");
			return true;
		}

		public int GetVMBsCount()
		{
			Log.Debug("VmbSnmpOperator -> GetVMBsCount called...");
			int count = 0;
			if (this.dictMailBoxes != null)
				count = this.dictMailBoxes.Count;
			Log.Debug("VmbSnmpOperator -> GetVMBsCount ended. returned = " + count);
			return count;
		}

		/// <summary>
		/// Takes a dense position, not a tray index, and reads the tray live from the device. It
		/// throws a localized VMBControllerException for an unknown position and a
		/// NullReferenceException if InitialLoad has not run.
		/// </summary>
		public VMBValue GetVMBByIndex(int index)
		{
			Log.Debug("VmbSnmpOperator -> GetVMBByIndex called...    index = " + index);

			Log.Debug("VmbSnmpOperator -> GetVMBByIndex converting from index to real index");
			int realIndex = -1;
			if (this.dictMailBoxes.TryGetValue(index, out realIndex))
			{
				Log.Debug("VmbSnmpOperator -> GetVMBByIndex    real index =" + realIndex);
				return this.ReadVMBByID(realIndex);
			}
			else
			{
				Log.Debug("VmbSnmpOperator -> GetVMBByIndex Can not find real VMB index.");
				throw new VMBControllerException(ResourceService.GetString("vmbc_not_found_vmb"));
			}
		}

		public long GetTotalSize()
		{
			Log.Debug("VmbSnmpOperator -> GetTotalSize called...");
			long totalSize = this.SendGetNextIntMessage(VmbSnmpOperator.OID_kcprtMailBoxLimitSize);
			Log.Debug("VmbSnmpOperator -> GetTotalSize value in units = " + totalSize);
			// Raw count times unit, in long arithmetic: 200 units with a unit of 1024 give 204800.
			totalSize *= this.unitSize;
			Log.Debug("VmbSnmpOperator -> GetTotalSize ended. returned value = " + totalSize);
			return totalSize;
		}

		public long GetAvailableMaximumVMBSize()
		{
			Log.Debug("VmbSnmpOperator -> GetAvailableMaximumVMBSize called...");
			long maximumSize = this.SendGetNextIntMessage(VmbSnmpOperator.OID_kcprtMailBoxMaxLimitSize);
			Log.Debug("VmbSnmpOperator -> GetAvailableMaximumVMBSize value in units = " + maximumSize);
			maximumSize *= this.unitSize;
			Log.Debug("VmbSnmpOperator -> GetAvailableMaximumVMBSize ended. returned value = " + maximumSize);
			return maximumSize;
		}

		public long GetUsedSize()
		{
			Log.Debug("VmbSnmpOperator -> GetUsedSize called...");
			long usedSize = this.SendGetNextIntMessage(VmbSnmpOperator.OID_kcprtMailBoxUsedSize);
			Log.Debug("VmbSnmpOperator -> GetUsedSize value in units = " + usedSize);
			usedSize *= this.unitSize;
			Log.Debug("VmbSnmpOperator -> GetUsedSize ended. returned value = " + usedSize);
			return usedSize;
		}

		/// <summary>
		/// Returns the requested ID when no loaded tray uses it, otherwise the lowest free ID above
		/// 0. Example: used {1,2,4} and ID 2 gives 3, and used {1,2,3} gives 4.
		/// </summary>
		public int GetAlternativeUnusedID(int ID)
		{
			Log.Debug("VmbSnmpOperator -> GetAlternativeUnusedID called...   ID = " + ID);
			List<int> usedIDs = new List<int>();
			foreach (int curID in this.dictMailBoxes.Values)
				usedIDs.Add(curID);

			if (!usedIDs.Contains(ID))
				return ID;

			//Найти первый неиспользоваенный номер
			usedIDs.Sort();
			int currentID = 0;
			foreach (int usedID in usedIDs)
			{
				if (currentID + 1 < usedID)
					return currentID + 1;
				currentID = usedID;
			}

			Log.Debug("VmbSnmpOperator -> GetAlternativeUnusedID ended.");
			return currentID + 1;
		}

		/// <summary>
		/// Registers a tray index under the next dense position unless it is already present. New
		/// positions stay contiguous only while the existing keys are 0..Count-1.
		/// </summary>
		public void CheckExistMailboxWithID(int ID)
		{
			Log.Debug("VmbSnmpOperator -> CheckExistMailboxWithID called...   ID = " + ID);
			foreach (int curID in this.dictMailBoxes.Values)
				if (curID == ID)
					return;
			this.dictMailBoxes.Add(this.dictMailBoxes.Count, ID);
		}

		/// <summary>
		/// Inserts or overwrites the label for a tray index, so repeat calls keep the last name.
		/// </summary>
		public void CheckExistMailboxWithName(int id, string name)
		{
			Log.Debug("VmbSnmpOperator -> CheckExistMailboxWithID called...   id = " + id + "    name = " + name);
			if (this.dictIDName.ContainsKey(id))
				this.dictIDName[id] = name;
			else
				this.dictIDName.Add(id, name);
		}

		/// <summary>
		/// Null or empty names never match. Otherwise the check is an exact, case-sensitive
		/// comparison against the cached labels, not the device.
		/// </summary>
		public bool CheckIfMailboxWithSuchNameAlreadyExist(string name)
		{
			Log.Debug("VmbSnmpOperator -> CheckIfMailboxWithSuchNameAlreadyExist called...   name = " + name);
			bool isExist = false;
			if (string.IsNullOrEmpty(name))
				isExist = false;
			else
				foreach (string curName in this.dictIDName.Values)
					if (curName == name)
					{
						isExist = true;
						break;
					}
			Log.Debug("VmbSnmpOperator -> CheckIfMailboxWithSuchNameAlreadyExist ended. returned value = " + isExist);
			return isExist;
		}

		/// <summary>
		/// Checks the label dictionary, which covers trays seen at load plus any added through
		/// CheckExistMailboxWithName.
		/// </summary>
		public bool CheckIfMailboxWithSuchIDAlreadyExist(int id)
		{
			Log.Debug("VmbSnmpOperator -> CheckIfMailboxWithSuchIDAlreadyExist called...   id = " + id);
			bool isExist = this.dictIDName.ContainsKey(id);
			Log.Debug("VmbSnmpOperator -> CheckIfMailboxWithSuchIDAlreadyExist ended. returned value = " + isExist);
			return isExist;
		}

		/// <summary>
		/// A caller can read this value before a change and pass it to WaitForNextChangingState.
		/// </summary>
		public int GetCurrentChangingState()
		{
			Log.Debug("VmbSnmpOperator -> GetCurrentChangingState called...");
			int currentChangingState = this.SendGetNextIntMessage(VmbSnmpOperator.OID_kcprtMailBoxStateCounter);
			Log.Debug("VmbSnmpOperator -> GetCurrentChangingState ended. currentChangingState = " + currentChangingState);
			return currentChangingState;
		}

		/// <summary>
		/// Polls up to 60 times at 500 ms, sleeping about 30 seconds at most and blocking the
		/// calling thread. On timeout it returns the same state it was given, so the caller must
		/// compare the result to detect that no change happened.
		/// </summary>
		public int WaitForNextChangingState(int state)
		{
			Log.Debug("VmbSnmpOperator -> WaitForNextChangingState called...    state = " + state);
			int currentChangingState = this.SendGetNextIntMessage(VmbSnmpOperator.OID_kcprtMailBoxStateCounter);
			int counter = 60;
			while (currentChangingState == state && counter > 0)
			{
				Thread.Sleep(500);
				currentChangingState = this.SendGetNextIntMessage(VmbSnmpOperator.OID_kcprtMailBoxStateCounter);
				counter--;
			}
			Log.Debug("VmbSnmpOperator -> WaitForNextChangingState ended. currentChangingState = " + currentChangingState);
			return currentChangingState;
		}

		/// <summary>
		/// Walks memory device rows from index 1 and reports true at the first row with location 5
		/// and type 4.
		/// </summary>
		public bool CheckHDDIsInstalled()
		{
			Log.Debug("VmbSnmpOperator -> CheckHDDIsInstalled called...   ");
			bool present = false;
			int presentCounter = 1;
			while (true)
			{
				int location = this.SendGetIntMessage(VmbSnmpOperator.OID_kcprtMemoryDeviceLocation, presentCounter);
				int type = this.SendGetIntMessage(VmbSnmpOperator.OID_kcprtMemoryDeviceType, presentCounter);
				Log.Debug("VmbSnmpOperator -> CheckHDDIsInstalled ended. Index = " + presentCounter + " Location = " + location + " Type = " + type);
				// A negative location or type ends the scan with false, so the loop needs one such
				// row to stop when there is no match.
				if (location >= 0 && type >= 0)
				{
					if (location == 5 && type == 4)
					{
						present = true;
						break;
					}
				}
				else
					break;
				presentCounter++;
			}
			Log.Debug("VmbSnmpOperator -> CheckHDDIsInstalled ended. present = " + present);
			return present;
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Takes a device tray index, not a dense position. Every field is a separate SNMP read, so
		/// the value reflects the device at call time.
		/// </summary>
		protected VMBValue ReadVMBByID(int id)
		{
			Log.Debug("VmbSnmpOperator -> ReadVMBByID called...   id = " + id);
			VMBValue value = new VMBValue();
			value.ID = id;
			value.Name = this.SendGetMessage(VmbSnmpOperator.OID_kcprtMailBoxTrayLabel(id));
			value.PasswordLock = ConvertIntToPasswordLockType(this.SendGetIntMessage(VmbSnmpOperator.OID_kcprtMailBoxTrayLock(id)));
			value.NumberOfJobs = this.SendGetIntMessage(VmbSnmpOperator.OID_kcprtMailBoxTrayDocumentsNumber(id));
			int sizeShared = this.SendGetIntMessage(VmbSnmpOperator.OID_kcprtMailBoxTraySharedSize(id));
			int sizeOccupied = this.SendGetIntMessage(VmbSnmpOperator.OID_kcprtMailBoxTrayOccupiedSize(id));
			// Summed as the raw values read, without the unitSize scaling applied by the total
			// size getters.
			value.UsedSize = sizeShared + sizeOccupied;
			Log.Debug("VmbSnmpOperator -> ReadVMBByID sizeShared = " + sizeShared + "  sizeOccupied" + sizeOccupied + "   UsedSize = " + value.UsedSize);
			Log.DebugObject("VmbSnmpOperator -> ReadVMBByID value = ", value);
			Log.Debug("VmbSnmpOperator -> ReadVMBByID ended.");
			return value;
		}


		/// <summary>
		/// Maps 0 to Disabled and 1 to Enabled; any other value, including a negative one, becomes
		/// Unknown.
		/// </summary>
		protected static VMBValue.PasswordLockType ConvertIntToPasswordLockType(int value)
		{
			VMBValue.PasswordLockType lockType = VMBValue.PasswordLockType.Unknown; 
			if (value == 0)
				lockType = VMBValue.PasswordLockType.Disabled;
			else if (value == 1)
				lockType = VMBValue.PasswordLockType.Enabled;

			Log.Debug("VmbSnmpOperator -> ConvertIntToPasswordLockType : " + value + "   >>> " + lockType);
			return lockType;
		}
		#endregion
	}
}
