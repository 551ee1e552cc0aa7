/*
 * Loads address entries through the native LoadAddressData function, which takes the file path and
 * returns a pointer to an address structure whose pPersonalAddresses field heads a linked list of
 * person records. The constructor follows pNext until a null pointer, copying the name, reading,
 * fax number, subaddress and password of each record into a PersonalAddressValue. A null result
 * from the native call sets WasReadError and leaves Persons empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Fenvevo.Device.Applications.MultiSet.Copiers.AddressBookCopier;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;

namespace Fenvevo.Device.Applications.MultiSet.Copiers.AddressBookCopier
{
    class FedFileReader
    {
        public bool WasReadError
        {
            get { return wasReadError; }
            set { wasReadError = value; }
        }

        private bool wasReadError = false;
        private readonly List<PersonalAddressValue> persons = new List<PersonalAddressValue>();
        public List<PersonalAddressValue> Persons
        {
            // Returns the reader's own list rather than a copy.
            get { return persons; }
        }

        public FedFileReader(String fileName)
        {
            IntPtr returnValue = LoadAddressData(fileName);

            if (returnValue == IntPtr.Zero)
            {
                wasReadError = true;
            }
            else
            {
                AddressData addressData = (AddressData)Marshal.PtrToStructure(
                    returnValue, typeof(AddressData));
                
                IntPtr personPointer = addressData.pPersonalAddresses;
                // Each record is copied into managed memory before its pNext link is followed.
                while (personPointer != IntPtr.Zero)
                {
                    PersonData person = (PersonData)Marshal.PtrToStructure(
                        personPointer, typeof(PersonData));

                    PersonalAddressValue personValue = new PersonalAddressValue();
                    personValue.DisplayName = person.strName;
                    personValue.DisplayNameKana = person.strKana;
                    personValue.FaxSubaddress = person.strSubAddress;
                    personValue.FaxNumber = person.strFAXNo;
                    personValue.FaxPassword = person.strPassword;
                    Persons.Add(personValue);

                    personPointer = person.pNext;
                }
            }
        }

        /// <summary>
        /// The file name is marshalled as an ANSI string.
        /// </summary>
        [DllImport("ImportFed.dll", CharSet = CharSet.Ansi, EntryPoint = "LoadAddressData")]
        static extern IntPtr LoadAddressData([MarshalAs(UnmanagedType.LPStr)] string fileName);

    }
}
