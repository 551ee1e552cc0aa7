/*
 * Keeps a process-wide, in-memory list of one-touch key entries, reached only through the static
 * Instance. On creation it is seeded with six sample entries. GetOneTouchKeys reads the list in
 * pages through a cursor that all callers of Instance share, and ResetCurrentEnum moves that
 * cursor back to the start. Edit, Add and Remove change the list in place, matching entries by id.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;

#endregion

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    public class IndvOneTouchKeyModel
    {
        private int _currentEnumIndex =0;
        
        /// <summary>
        /// Returns up to maxCount entries from the cursor and moves it forward. Past the end it
        /// returns null and rewinds to 0. With the six seeded entries and maxCount 4, calls return
        /// ids 1 to 4, then 5 and 6, then null. A zero or negative maxCount returns an empty array
        /// without moving the cursor.
        /// </summary>
        public ONE_TOUCH_KEY_ENTRY[] GetOneTouchKeys(int maxCount)
        {
            if(_currentEnumIndex >= _entries.Count)
            {
                _currentEnumIndex = 0;
                return null;
            }
            
            int maxIndex = _currentEnumIndex+maxCount;
            if((_currentEnumIndex+maxCount) >= _entries.Count)
            {
                maxIndex = _entries.Count;
            }
            
            List<ONE_TOUCH_KEY_ENTRY> entries = new List<ONE_TOUCH_KEY_ENTRY>();
            
            while(_currentEnumIndex < maxIndex)
            {
                entries.Add(_entries[_currentEnumIndex]);
                ++_currentEnumIndex;    
            }
            
            return entries.ToArray();
        }
        
        public void ResetCurrentEnum()
        {
            _currentEnumIndex=0;
        }
        
        public int GetOneTouchKeyCount()
        {
            return _entries.Count; 
        }
        
        private List<ONE_TOUCH_KEY_ENTRY> _entries = new List<ONE_TOUCH_KEY_ENTRY>();
        /// <summary>
        /// Private, so the static readonly field creates the only instance. _entries is filled by
        /// its field initializer before this body runs, so InitializeCache finds the list ready.
        /// </summary>
        private IndvOneTouchKeyModel()
        {
            InitializeCache();
        }

        private static readonly IndvOneTouchKeyModel _instance = new IndvOneTouchKeyModel();
        public static IndvOneTouchKeyModel Instance
        {
            get{return _instance;}
        }
        
        #region Edit/Add/Remove
        /// <summary>
        /// Copies address and name onto the first stored entry with the same id, which works
        /// because ONE_TOUCH_KEY_ENTRY is a class changed through its reference. Ids with no match
        /// are ignored.
        /// </summary>
        public void EditOneTouchKeyEntry(ONE_TOUCH_KEY_ENTRY[] entries)//c edit one touch
        {
            foreach (ONE_TOUCH_KEY_ENTRY entrieToEdit in entries)
            {
                foreach (ONE_TOUCH_KEY_ENTRY currentEntrie in _entries)
                {
                    if (entrieToEdit.id == currentEntrie.id)
                    {
                        currentEntrie.address = entrieToEdit.address;
                        currentEntrie.name = entrieToEdit.name;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Appends without checking ids, so a repeated id leaves two entries. Edit and Remove then
        /// reach only the first of them.
        /// </summary>
        public void AddOneTouchKeyEntry(ONE_TOUCH_KEY_ENTRY[] entries)
        {
            foreach (ONE_TOUCH_KEY_ENTRY entrieToAdd in entries)
            {
                _entries.Add(entrieToAdd);
            }
        }
        
        /// <summary>
        /// Matches are collected first and removed afterwards, because removing from _entries while
        /// looping over it would throw. Only the first entry per id is taken, and an id listed
        /// twice just causes a second Remove that finds nothing.
        /// </summary>
        public void RemoveOneTouchKeyEntry(int[] ids)
        {
            List<ONE_TOUCH_KEY_ENTRY> entriesToRemove = new List<ONE_TOUCH_KEY_ENTRY>();

            foreach (int idToRemove in ids)
            {
                foreach (ONE_TOUCH_KEY_ENTRY currEntrie in _entries)
                {
                    if (currEntrie.id == idToRemove)
                    {
                        entriesToRemove.Add(currEntrie);
                        break;
                    }
                }
            }

            foreach (ONE_TOUCH_KEY_ENTRY entryToRemove in entriesToRemove)
            {
                _entries.Remove(entryToRemove);
            }
        }
        #endregion
        
        #region  Initialize 
        private void CreateOneTouchEntry(int id, string name, int addressId, string addressType, bool isSpecifiedAddress)
        {

            ONE_TOUCH_KEY_ENTRY key = new ONE_TOUCH_KEY_ENTRY();
            ONE_TOUCH_KEY_ADDRESS_ENTRY address = new ONE_TOUCH_KEY_ADDRESS_ENTRY();

            address.address_id = addressId;
            if (isSpecifiedAddress)
            {
                // The type text is parsed into ADDRESS_TYPE only for specified addresses. An
                // unparsable name throws from the constructor. Otherwise the type stays at its
                // default, with address_typeSpecified false.
                address.address_type = (ADDRESS_TYPE)System.Enum.Parse(typeof(ADDRESS_TYPE), addressType);
            }

            address.address_typeSpecified = isSpecifiedAddress;
            key.address = address;
            key.id = id;
            key.name = name;

            _entries.Add(key);
        }
 
        private void InitializeCache()
        {
            this.CreateOneTouchEntry(1, "sampleFtp", 1, "FTP", true);
            this.CreateOneTouchEntry(2, "sampleEmail", 1, "EMAIL", true);
            this.CreateOneTouchEntry(3, "SecondEmail", 2, "EMAIL", true);
            this.CreateOneTouchEntry(4, "ThirdEmail", 3, "EMAIL", true);
            this.CreateOneTouchEntry(5, "SharedFolder", 4, "SMB", true);
            // The group entry uses the unspecified path, so "GROUP" is never parsed as an
            // ADDRESS_TYPE.
            this.CreateOneTouchEntry(6, "All mailes", 5, "GROUP", false);
        }
        
        #endregion
    }
}
