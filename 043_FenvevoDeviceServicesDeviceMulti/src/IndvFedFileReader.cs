/*
 * Loads personal fax contacts from a file through a native library. The constructor passes the
 * file name to LoadAddressData, which returns a structure whose pPersonalAddresses field points to
 * a linked list of person records. The constructor copies each record into a new
 * IndvPersonalAddressValue, adds it to Persons and follows pNext until it is zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    internal class IndvFedFileReader
    {
        [DllImport("ImportFed.dll", EntryPoint = "LoadAddressData")]
        private static extern IntPtr LoadAddressData([MarshalAs(UnmanagedType.LPStr)] string fileName);

        private readonly List<IndvPersonalAddressValue> persons = new List<IndvPersonalAddressValue>();

        public bool WasReadError { get; set; }

        public List<IndvPersonalAddressValue> Persons => persons;

        public IndvFedFileReader(string fileName)
        {
            IntPtr ptrAddr = LoadAddressData(fileName);
            // A zero pointer means the native load failed, so the constructor sets WasReadError
            // and Persons stays empty.
            if (ptrAddr == IntPtr.Zero)
            {
                WasReadError = true;
                return;
            }
            AddressData aDat = (AddressData)Marshal.PtrToStructure(ptrAddr, typeof(AddressData));
            IntPtr p = aDat.pPersonalAddresses;
            while (p != IntPtr.Zero)
            {
                PersonData pData = (PersonData)Marshal.PtrToStructure(p, typeof(PersonData));
                var person = new IndvPersonalAddressValue();
                // Only names and fax fields are copied, so each person's Id is left at its
                // default.
                person.DisplayName = pData.strName;
                person.DisplayNameKana = pData.strKana;
                person.FaxSubaddress = pData.strSubAddress;
                person.FaxNumber = pData.strFAXNo;
                person.FaxPassword = pData.strPassword;
                Persons.Add(person);
                p = pData.pNext;
            }
        }
    }
}
