/*
 * Keeps a small in-memory list of mailboxes, plus size and master-password fields, so
 * IVMBController callers can run without a device. The constructor seeds four mailboxes in
 * ascending ID order. AddVMB keeps that order by inserting each new mailbox before the first
 * larger ID. Add, edit and remove find mailboxes by ID and store copies made with Clone, so later
 * changes to a caller's object do not reach the list. DeleteAll, and Clear through it, empties the
 * list and restores the starting sizes and a master password of 0.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceVMBController.ModelHandling;

namespace Fenvevo.Device.Controllers.DeviceVMBController
{
	/// <summary>
	/// In-memory implementation of IVMBController.
	/// This class is used for testing only.
	/// </summary>
	public class DummyDeviceVMBController : IVMBController
	{
        /// <summary>
        /// Kept sorted by ascending ID, which AddVMB relies on when it picks its insert position.
        /// </summary>
        private List<VMBValue> cache = new List<VMBValue>();
        private int MaxVMBCount = 255;
        private long maximumVMBSize = 524288000; // 500Mb
        private long availableMaximumVMBSize = 8388608000; // 8Gb
        /// <summary>
        /// Starts at 0, so the first ChangeVMBMasterPassword call must pass 0 as the old password.
        /// </summary>
        private int vmbMasterPassword = 0;
        //......................................
        public DummyDeviceVMBController()
        {
            cache.Add(new VMBValue(1, "name1", VMBValue.PasswordLockType.Enabled, 23, 230023, 12312, 0));
            cache.Add(new VMBValue(10, "name10", VMBValue.PasswordLockType.Enabled, 0, 0, 3122, 0));
            cache.Add(new VMBValue(11, "name11", VMBValue.PasswordLockType.Disabled, 123, 21342230023, 0, 0));
            cache.Add(new VMBValue(13, "name13", VMBValue.PasswordLockType.Unknown, 23, 23002334, 0, 0));
        }
        //......................................
        private void SleepForAWhile()
        {
        }

        /// <summary>
        /// Returns null, so callers of this class get no model, and GetMaxVMBCount uses the fixed
        /// 255 instead of a model limit.
        /// </summary>
        public VMBModel GetModel()
        {
            return null;
        }
        
        public void Submit()
        {
            
        }

        public void Reinitialize()
        {
        }
        
        public long GetTotalSize()
        {
            SleepForAWhile();
            return maximumVMBSize;
        }
        
        public void SetMaximumVMBSize(long size)
        {
            SleepForAWhile();
            maximumVMBSize = size;
        }
        
        public long GetAvailableMaximumVMBSize()
        {
            SleepForAWhile();
            return availableMaximumVMBSize;
        }

        public long GetUsedSize()
        {
            SleepForAWhile();
            return 15024906;
        }
        
        public int GetMaxVMBCount()
        {
            return MaxVMBCount;
        }
        
        /// <summary>
        /// With the four seeded mailboxes this is 255 - 4 = 251; the result is not clamped at zero.
        /// </summary>
        public int GetUnusedVMBCount()
        {
            SleepForAWhile();
            return MaxVMBCount - cache.Count;
        }

        public int GetVMBCount()
        {
            SleepForAWhile();
            return cache.Count;
        }

        /// <summary>
        /// Indexes the ID-sorted list, so index 0 is the lowest ID; an index outside 0..Count-1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public VMBValue GetVMBByIndex(int index)
        {
            SleepForAWhile();
            return cache[index];
        }

        public void AddVMB(VMBValue value)
        {
            SleepForAWhile();
            // The name check runs over every mailbox before any ID check, so a value that clashes
            // on both reports the name.
            foreach (VMBValue vmb in cache)
            {
                if (vmb.Name == value.Name)
                    throw new Exception("Indicated Name is already in use!");
            }
            int i = 0;
            // Because the list is sorted, a duplicate ID is met before any larger ID, so no insert
            // can happen ahead of the duplicate check. Example: adding ID 12 to 1, 10, 11, 13
            // passes 1, 10 and 11, then inserts at index 3 before 13.
            foreach (VMBValue vmb in cache)
            {
                if (vmb.ID == value.ID)
                    throw new Exception("Indicated ID is already in use!");
                if (vmb.ID > value.ID)
                {
                    cache.Insert(i, (VMBValue)value.Clone());
                    return;
                }
                i++;
            }
            // No larger ID was found, so the new mailbox goes last; this also covers an empty
            // list.
            cache.Add((VMBValue)value.Clone());
        }

        public void RemoveVMB(VMBValue value)
        {
            SleepForAWhile();
            foreach (VMBValue vmb in cache)
            {
                if (vmb.ID == value.ID)
                {
                    // Returning right after Remove leaves the foreach before its enumerator sees
                    // the changed list, which would otherwise throw. An unknown ID removes
                    // nothing.
                    cache.Remove(vmb);
                    return;
                }
            }
        }
        public void EditVMB(VMBValue value)
        {
            SleepForAWhile();
            int i = 0;
            foreach (VMBValue vmb in cache)
            {
                if (vmb.ID == value.ID)
                {
                    // The entry keeps its position, which stays correct because it matched on the
                    // same ID; an unknown ID changes nothing.
                    cache[i] = (VMBValue)value.Clone();
                    return;
                }
                i++;
            }
        }
        public void DeleteAll()
        {
            SleepForAWhile();
            cache.Clear();
            maximumVMBSize = 524288000; //500Mb
            availableMaximumVMBSize = 8388608000; // 8Gb
            vmbMasterPassword = 0;
        }
        
        public void ChangeVMBMasterPassword(int oldPassword, int newPasword)
        {
            SleepForAWhile();
            if(oldPassword != vmbMasterPassword)
                throw new Exception("Incorrect VMB master password!");
            vmbMasterPassword = newPasword;
        }

        public void Clear()
        {
            DeleteAll();
        }
        
        /// <summary>
        /// Returns ID itself when it is free; otherwise returns the lowest gap above 0 in the
        /// sorted IDs, or one past the largest. Example with 1, 10, 11, 13 and ID 10: after 0, 1 is
        /// not a gap; then 2 &lt; 10, so 2 is returned. With IDs 1, 2, 3 the loop ends and 4 is
        /// returned.
        /// </summary>
        public int GetAlternativeUnusedID(int ID)
        {
            List<int> IDs = new List<int>();
            foreach (VMBValue vmb in cache)
            {
                IDs.Add(vmb.ID);
            }
            if(!IDs.Contains(ID))
                return ID;
            IDs.Sort();
            int previousID = 0;
            foreach (int currentID in IDs)
            {
                if(previousID + 1 < currentID)
                    return previousID + 1;
                previousID = currentID;
            }
            return previousID + 1;
        }
    }
}
