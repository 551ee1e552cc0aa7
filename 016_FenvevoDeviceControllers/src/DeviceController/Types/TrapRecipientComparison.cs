/*
 * Compares two lists position by position using each element's own Equals, so for TrapRecipient
 * items the tolerant field matching applies and order matters. Two null lists are equal, one null
 * list is not, and lists of different length are not equal.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Xml.Serialization;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using Fenvevo.Core.Common;
using Fenvevo.Device.Common;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class TrapRecipientComparison :List<TrapRecipient>
    {
        public static bool Compare(IList firstCollection, IList secondCollection)
        {
            if (firstCollection == null && secondCollection == null)
                return true;
            else if (firstCollection == null || secondCollection == null)
                return false;

            bool isEqual = true;
            if (firstCollection.Count != secondCollection.Count)
                return false;

            for (int i = 0; i < firstCollection.Count; i++)
            {
                // A null element in the first list throws NullReferenceException here, and a null
                // in the second list makes Equals return false.
                if (!firstCollection[i].Equals(secondCollection[i]))
                {
                    isEqual = false;
                    break;
                }
            }
            return isEqual;
        }
    }
}
