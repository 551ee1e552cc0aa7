/*
 * Reads the device's HyPAS application slots over SNMP and answers whether an application is
 * installed, installed at a given version, or activated. GetApplication reads one slot.
 * GetApplicationList walks every slot. VerifyApplication searches that list, and the three
 * IsApplication checks build on it. Each check therefore scans the whole table again on every
 * call.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.HyPASController.Operators
{
    using Types;

    /// <summary>
    /// The device's application table over SNMP (KmApplicationID, -Name, -Version, -State, one row a
    /// slot, slots 1 to MAX_APPLICATIONS; an empty id is a free slot).
    /// </summary>
    internal class ApplicationOp : BaseOperator
    {
        /// <summary>
        /// Slots are numbered from 1 to this value, inclusive.
        /// </summary>
        public const int MAX_APPLICATIONS = 5;

        public ApplicationOp(Dictionary<string, string> mibDictionary) : base(mibDictionary)
        {
        }

        /// <summary>The application in a slot, null for a free slot.</summary>
        public ApplicationValue GetApplication(int index)
        {
            string id = SendGetMessage(OID_APPLICATION_ID, index);
            // A free slot costs one SNMP get; the other three columns are read only for a used
            // slot.
            if (string.IsNullOrEmpty(id))
                return null;
            ApplicationValue application = new ApplicationValue();
            application.ApplicationID = id;
            application.ApplicationName = SendGetMessage(OID_APPLICATION_NAME, index);
            application.ApplicationVersion = SendGetMessage(OID_APPLICATION_VERSION, index);
            // The integer is cast to the enum without any range check, so an unknown state value
            // passes through as-is.
            application.ApplicationState = (ApplicationValue.EState)SendGetIntMessage(OID_APPLICATION_STATE, index);
            return application;
        }

        public List<ApplicationValue> GetApplicationList()
        {
            List<ApplicationValue> list = new List<ApplicationValue>();
            // A full table costs up to four gets per slot, which is 20 requests in total.
            for (int index = 1; index <= MAX_APPLICATIONS; index++)
            {
                ApplicationValue application = GetApplication(index);
                if (application != null)
                    list.Add(application);
            }
            return list;
        }

        /// <summary>The installed application of that id, or null.</summary>
        public ApplicationValue VerifyApplication(string applicationId)
        {
            foreach (ApplicationValue application in GetApplicationList())
                if (application.ApplicationID == applicationId)
                    return application;
            return null;
        }

        public bool IsApplicationInstalled(string applicationId)
        {
            return VerifyApplication(applicationId) != null;
        }

        public bool IsApplicationInstalled(string applicationId, string version)
        {
            ApplicationValue application = VerifyApplication(applicationId);
            // The version is compared as an exact string, so "1.0" and "1.00" differ.
            return application != null && application.ApplicationVersion == version;
        }

        public bool IsApplicationActivated(string applicationId, ref bool isInstalled)
        {
            ApplicationValue application = VerifyApplication(applicationId);
            isInstalled = application != null;
            // isInstalled is set on every call, even when the application is found but not
            // activated.
            return isInstalled && application.ApplicationState == ApplicationValue.EState.eActivated;
        }
    }
}
