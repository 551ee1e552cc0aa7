/*
 * Reads two device facts over SNMP through the JobOperator base: whether authentication is on, and
 * whether a fax module reports any firmware text.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
    
    // Gets data about authentication status
    internal class AdditionalOp : JobOperator
    {
        public AdditionalOp(Dictionary<string, string> mibDictionary, JobController.DeviceGenerations dg) : base(mibDictionary, dg)
        {}

        public bool IsAuthenticationOn()
        {
            bool isAuthenticationOn = false;

            int authStatus = SendGetIntMessage(ADDR_BOOK_DEVICE_AUTH);            
            // Only a reading of exactly 4 means off; every other integer means on.
            if (authStatus == 4)
            {
                isAuthenticationOn = false;
            }
            else
            {
                isAuthenticationOn = true;
            }

            return isAuthenticationOn;
        }

        public bool IsFaxInstalled()
        {
            bool isFaxModuleInstalled = false;

            string faxFwVersion = SendGetMessage(FAX_FIRMWARE, 4);
            // Any result other than an empty string counts as installed, null included.
            if (!string.Empty.Equals(faxFwVersion))
            {
                isFaxModuleInstalled = true;
            }

            return isFaxModuleInstalled;
        }
    }
}
