using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBook
{
    /// <summary>The contacts of the book by position (1..Count), each read from the controller once.</summary>
    class AddressRecordTOCCache
    {
        private readonly IDeviceAddressBookController controller;
        private readonly Dictionary<int, PersonalAddressValue> values = new Dictionary<int, PersonalAddressValue>();
        private readonly object lockObj = new object();

        public AddressRecordTOCCache(IDeviceAddressBookController controller)
        {
            this.controller = controller;
        }

        public int Count
        {
            get { return controller.GetPersonalRecordsCount(); }
        }

        public PersonalAddressValue this[int index]
        {
            get
            {
                lock (lockObj)
                {
                    if (!values.ContainsKey(index))
                        values[index] = controller.GetPersonalTOCRecord(index);
                    return values[index];
                }
            }
        }
    }
}
