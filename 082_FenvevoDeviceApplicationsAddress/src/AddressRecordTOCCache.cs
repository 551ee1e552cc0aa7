/*
 * Lazily caches the records of one individual address book, each fetched from the controller by a
 * 1-based index. The first read of Count asks the controller for the total and creates the
 * dictionary. The indexer reads Count first, so the dictionary always exists before any lookup,
 * and then it fetches and keeps each record.
 */
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBookIndividual
{
	class AddressRecordTOCCache
	{
		IDeviceIndvAddressBookController controller;
		Dictionary<int, IndvPersonalAddressValue> values;
		int count;
        int INDV_ID;
        public AddressRecordTOCCache(IDeviceIndvAddressBookController controller, int indvID)
		{
			this.controller = controller;
            this.INDV_ID = indvID;
		}

		private object lockObj = new object();
		/// <summary>
		/// The total is fetched only once, so later changes on the device do not change it.
		/// </summary>
		public int Count
		{
			get
			{
				lock (lockObj)
				{
					if (values == null)
					{
                        count = controller.GetIndvPersonalRecordsCountbyID(INDV_ID);
						values = new Dictionary<int, IndvPersonalAddressValue>();
					}
				}
				return count;
			}
		}
		public IndvPersonalAddressValue this[int index]
		{
			get
			{
				// Indexes are 1-based, so 0, negative values and values above Count all return
				// null.
				if (index > 0 && index <= Count)
				{
					// Every dictionary read and write runs under the lock, so a record is fetched
					// from the device at most once.
					lock (lockObj)
					{
						if (!values.ContainsKey(index))
						{
                            values[index] = controller.GetIndvPersonalTOCRecord(index, INDV_ID);
						}
						return values[index];
					}
				}

				return null;
			}
		}
	}
}
