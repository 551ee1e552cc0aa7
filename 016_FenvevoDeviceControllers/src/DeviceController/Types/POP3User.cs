/*
 * Holds a set of string and nullable integer settings for a POP3 user and compares them for
 * matching. Equals treats null properties on the other object as wildcards, Init registers which
 * properties are saved with Password kept in its own list, and Clone copies the SSL list.
 * POP3FunctionalityComparison.Compare uses that Equals to test whether two lists hold matching
 * entries regardless of order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Fenvevo.Device.Util;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class POP3User : BaseDeviceControllerType
    {
        /// <summary>
        /// Every setting starts as null, which Equals reads as "any value" when this object is the
        /// argument.
        /// </summary>
        string apopMode = null;
        string coverPageMode = null;
        string deleteEmailAfterRetrieval = null;
        Nullable<int> emailSizeLimit = null;
        string enableMode = null;
        string mailAddress = null;
        string password = null;
        Nullable<int> portNumber = null;
        string serverName = null;
        Nullable<int> timeout = null;
        string userName = null;
        string popsProtocolMode = null;
        /// <summary>
        /// Starts as an empty list, unlike the other fields; it takes no part in Equals or Init.
        /// </summary>
        List<string> listPOPoverSSL = new List<string>();
        
        public POP3User()
        {
        }

        /// <summary>
        /// Sets every property except PopsProtocolMode and ListPOPoverSSL, which keep their
        /// defaults of null and an empty list.
        /// </summary>
        public POP3User(string apopMode, string coverPageMode, string deleteEmailAfterRretrieval, Nullable<int> emailSizeLimit, string enableMode, string mailAddress, string password, Nullable<int> portNumber, string serverName, Nullable<int> timeout, string userName)
        {
            ApopMode = apopMode;
            UserName = userName;
            Timeout = timeout;
            ServerName = serverName;
            PortNumber = portNumber;
            Password = password;
            MailAddress = mailAddress;
            EnableMode = enableMode;
            EmailSizeLimit = emailSizeLimit;
            DeleteEmailAfterRetrieval = deleteEmailAfterRretrieval;
            CoverPageMode = coverPageMode;
        }

        public string ApopMode
        {
            get
            {
                return apopMode;
            }
            set
            {
                apopMode = value;
            }
        }
        public string CoverPageMode
        {
            get
            {
                return coverPageMode;
            }
            set
            {
                coverPageMode = value;
            }
        }
        public string DeleteEmailAfterRetrieval
        {
            get
            {
                return deleteEmailAfterRetrieval;
            }
            set
            {
                deleteEmailAfterRetrieval = value;
            }
        }
        public Nullable<int> EmailSizeLimit
        {
            get
            {
                return emailSizeLimit;
            }
            set
            {
                emailSizeLimit = value;
            }
        }
        public string EnableMode
        {
            get
            {
                return enableMode;
            }
            set
            {
                enableMode = value;
            }
        }
        public string MailAddress
        {
            get
            {
                return mailAddress;
            }
            set
            {
                mailAddress = value;
            }
        }
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
         public Nullable<int> PortNumber
        {
            get
            {
                return portNumber;
            }
            set
            {
                portNumber = value;
            }
        }
        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = value;
            }
        }
        public Nullable<int> Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }
        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                userName = value;
            }
        }
        public string PopsProtocolMode
        {
            get
            {
                return popsProtocolMode;
            }
            set
            {
                popsProtocolMode = value;
            }
        }
        public List<string> ListPOPoverSSL
        {
            get
            {
                return listPOPoverSSL;
            }
            set
            {
                listPOPoverSSL = value;
            }
        }
        /// <summary>
        /// Matching is one-sided: each property of obj that is null is skipped, so x.Equals(y) with
        /// y all null is true, while y.Equals(x) is false if x has any non-null property.
        /// PopsProtocolMode alone is skipped when either side is null, and ListPOPoverSSL is not
        /// compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj is POP3User)
            {
                POP3User other = (POP3User)obj;
                // Example: this has ServerName "a" and PortNumber 110, obj has ServerName "a" and
                // PortNumber null; the port is skipped and the result is true. Nullable Equals
                // compares values, so 110 matches 110 but not null.
                result =
                    (((other.ApopMode == null || other.ApopMode.Equals(this.ApopMode)) &&
                    ((other.CoverPageMode == null || other.CoverPageMode.Equals(this.CoverPageMode)) &&
                    ((other.DeleteEmailAfterRetrieval == null || other.DeleteEmailAfterRetrieval.Equals(this.DeleteEmailAfterRetrieval)) &&
                    ((other.EnableMode == null || other.EnableMode.Equals(this.EnableMode)) &&
                    ((other.EmailSizeLimit == null || other.EmailSizeLimit.Equals(this.EmailSizeLimit)) &&
                    ((other.MailAddress == null || other.MailAddress.Equals(this.MailAddress)) &&
                    ((other.Password == null || other.Password.Equals(this.Password)) &&
                    ((other.PortNumber == null || other.PortNumber.Equals(this.PortNumber)) &&
                    ((other.ServerName == null || other.ServerName.Equals(this.ServerName)) &&
                    ((other.UserName == null || other.UserName.Equals(this.UserName)) &&
                    ((other.Timeout == null || other.Timeout.Equals(this.Timeout)) &&
                    (other.PopsProtocolMode == null || this.PopsProtocolMode == null || other.PopsProtocolMode.Equals(this.PopsProtocolMode))))))))))))));
            }

            return result;
        }

        /// <summary>
        /// Names the properties to be saved; Password goes to the list handled with a password
        /// protector instead of the plain list, and ListPOPoverSSL is not saved by name.
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("ApopMode");
            savePropertiesNames.Add("CoverPageMode");
            savePropertiesNames.Add("DeleteEmailAfterRetrieval");
            savePropertiesNames.Add("EmailSizeLimit");
            savePropertiesNames.Add("EnableMode");
            savePropertiesNames.Add("MailAddress");
            savePropertiesNamesWithPasswordProtector.Add("Password");
            savePropertiesNames.Add("PortNumber");
            savePropertiesNames.Add("ServerName");
            savePropertiesNames.Add("Timeout");
            savePropertiesNames.Add("UserName");
            savePropertiesNames.Add("PopsProtocolMode");
        }
        public override object Clone()
        {
            POP3User result = (POP3User)base.Clone();
            // The list is replaced by a new one holding the same strings, so adding to the clone's
            // list does not change this object's list; a null list is left as base.Clone set it.
            if (listPOPoverSSL != null)
                result.listPOPoverSSL = new List<string>(listPOPoverSSL);
            return result;
        }
    }
    /// <summary>
    /// Serves only as a holder for the static Compare; it adds no instance members.
    /// </summary>
    public sealed class POP3FunctionalityComparison : List<POP3User>
    {
        /// <summary>
        /// Two nulls compare equal and one null does not; otherwise the counts must match and each
        /// item of the first list must Equals some item of the second, in any order.
        /// </summary>
        public static bool Compare(IList firstCollection, IList secondCollection)
        {
            if (firstCollection == null && secondCollection == null)
                return true;
            else if (firstCollection == null || secondCollection == null)
                return false;
            else
            {
                bool result = true;

                // Example: [a, a] against [a, b] passes, since both a's find the same a and b is
                // never checked; counts matter but duplicates do not.
                if (firstCollection.Count != secondCollection.Count)
                    return false;
                else
                {
                    for (int i = 0; i < firstCollection.Count; i++)
                    {
                        bool found = false;
                        for (int j = 0; j < secondCollection.Count; j++)
                        {
                            // The first list's item is the receiver, so with POP3User items the
                            // null properties of the second list's items act as wildcards.
                            if (firstCollection[i].Equals(secondCollection[j]))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found)
                            continue;
                        else
                        {
                            result = false;
                            break;
                        }
                    }
                    return result;
                }
            }
        }
    }
}
