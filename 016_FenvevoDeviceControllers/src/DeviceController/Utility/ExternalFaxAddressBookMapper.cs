using System.Collections;
using System.Collections.Generic;
namespace Fenvevo.Device.Controllers.DeviceController.Utility
{
    /// <summary>
    /// Mappes the addressbook original names to standard names.
    /// </summary>
    public sealed class ExternalFaxAddressBookMapper
    {
        public ExternalFaxAddressBookMapper() : this(null, null) { }

        /// <summary>
        /// Standard( thats the names we use) names. 
        /// </summary>
        public const string MachineAddressBook = "Machine address book";
        public const string ExternalBook5 = "External address book 5";
        public const string ExternalBook6 = "External address book 6";
        public const string ExternalBook7 = "External address book 7";
        public const string ExternalBook8 = "External address book 8";

        /// <summary>
        /// List of external address books originalname/standardname recs. 
        /// </summary>
        private readonly List<ExternalBookRecord> _externalAddressBookNameMapper = new List<ExternalBookRecord>();

        /// <summary>
        /// This class contains standard names for external addressbooks
        /// </summary>
        private readonly List<string> _standardNames = new List<string>();

        /// <summary>
        /// Creates a new instance of external fax addressbook mapper.
        /// </summary>
        /// <param name="states">List of enabled/disabled possible fields</param>
        /// <param name="names">The list of original external names</param>
        public ExternalFaxAddressBookMapper(ArrayList states, ArrayList names)
        {
            // The order matters: slot i of the states and names lists maps to standard name i, so
            // at most four entries are supported; more than four would make the indexer throw.
            _standardNames.AddRange(new[] { ExternalBook5, ExternalBook6, ExternalBook7, ExternalBook8 });
            SetParameters(states, names);
        }
        /// <summary>
        /// Sets the names and states list.
        /// </summary>
        /// <param name="states"></param>
        /// <param name="names"></param>
        public void SetParameters(ArrayList states, ArrayList names)
        {
            _externalAddressBookNameMapper.Clear();
            // If the lists are null or their lengths differ, the mapper stays empty with no error.
            if (states != null && names != null && states.Count == names.Count)
            {
                for (int i = 0; i < states.Count; i++)
                {
                    // A slot with a null state or name is skipped, but later slots keep their own
                    // index, so standard names do not shift.
                    if (states[i] != null && names[i] != null)
                    {
                        var record = new ExternalBookRecord();
                        record.StandardName = _standardNames[i];
                        // Only the exact text "ON" enables a book; a null OriginalName marks it as
                        // disabled, while an empty one means it is enabled with no name of its
                        // own.
                        record.OriginalName = states[i].ToString().Equals("ON") ?  names[i].ToString() : null ;
                        _externalAddressBookNameMapper.Add(record);
                    }
                }
            }
        }
        /// <summary>
        /// Returnes a list external addressboosk list using original name.
        /// This can be used to show in the UI the options of the external addressbooks.
        /// </summary>
        /// <returns></returns>
        public List<string> GetEnabledExternalAddressBookOriginalNames()
        {
            var retList = new List<string>();
            foreach (var record in _externalAddressBookNameMapper)
            {
                if (record.OriginalName != null) 
                {
                    // An enabled book with an empty name is listed under its standard name.
                    retList.Add(string.IsNullOrEmpty(record.OriginalName) ? record.StandardName : record.OriginalName);                            
                }
            }
            return retList;
        }

        /// <summary>
        /// Converts an original name into a standard name.
        /// </summary>
        /// <param name="originalName"></param>
        /// <returns></returns>
        public string ConvertToStandardName(string originalName)
        {
            string retValue = null;
            // The machine address book is passed through unchanged in both directions.
            if (MachineAddressBook.Equals(originalName)) { return originalName; }
            foreach (var record in _externalAddressBookNameMapper)
            {
                if (record.OriginalName != null && record.OriginalName.Equals(originalName))
                {
                    retValue = record.StandardName;
                    break;                        
                }
            }
            // If there is no match on the original name, a standard name is accepted as is, for
            // example "External address book 6" returns the same text, even for a disabled book;
            // otherwise null is returned.
            if (retValue == null)
            {
                foreach (var record in _externalAddressBookNameMapper)
                {
                    if (record.StandardName.Equals(originalName))
                    {
                        retValue = originalName;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Converts a standard name into an original name.
        /// </summary>
        /// <param name="standardName"></param>
        /// <returns></returns>
        public string ConvertToOriginalName(string standardName)
        {
            string retValue = null;
            if (MachineAddressBook.Equals(standardName)) { return standardName; }

            foreach (var record in _externalAddressBookNameMapper)
            {
                if (record.StandardName.Equals(standardName))
                {
                    retValue = record.OriginalName;
                    // Both a disabled book (null) and one with an empty name fall back to the
                    // standard name; null is returned only when no standard name matches.
                    if (string.IsNullOrEmpty(retValue))
                    {
                        retValue = standardName;
                    }
                }
            }
            return retValue;
        }

        private sealed class ExternalBookRecord
        {
            public string StandardName { get; set; }
            public string OriginalName { get; set; }
        }
    }
}
