/*
 * A list of POP3User entries, with a static helper that compares two lists without regard to
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class POP3CertificateAutoVerificationFunction  : List<POP3User>
    {
        public POP3CertificateAutoVerificationFunction()
            : base()
        {

        }

        /// <summary>
        /// Two nulls are equal and a single null is not; otherwise the counts must match and every
        /// item of the first list must Equals some item of the second. Repeats are not paired off,
        /// so [A,A] against [A,B] returns true, while [A,B] against [A,A] returns false at B.
        /// </summary>
        public static bool Compare(IList firstCollection, IList secondCollection)
        {
            if (firstCollection == null && secondCollection == null)
            {
                return true;
            }

            if (firstCollection == null || secondCollection == null)
            {
                return false;
            }

            bool result = true;
            if (firstCollection.Count != secondCollection.Count)
            {
                return false;
            }

            for (int firstIndex = 0; firstIndex < firstCollection.Count; firstIndex++)
            {
                bool equal = false;
                for (int secondIndex = 0; secondIndex < secondCollection.Count; secondIndex++)
                {
                    if (firstCollection[firstIndex].Equals(secondCollection[secondIndex]))
                    {
                        equal = true;
                        break;
                    }
                }

                if (!equal)
                {
                    result = false;
                    break;
                }
            }

            return result;
        }
    }
}
