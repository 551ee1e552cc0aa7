/*
 * Compares two lists of energy-saving timers without regard to order. Two null lists are equal,
 * and a single null list is not. With equal counts, every item in the first list must equal some
 * item in the second; with different counts, every item in the second list must be matched by some
 * item in the first. In both branches the first list's item calls Equals, so the second list's
 * items act as the patterns of EnergySavingTimer.Equals.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class EnergySavingTimerComparison : List<EnergySavingTimer>
    {
        public static bool Compare(IList firstCollection, IList secondCollection)
        {

            if (firstCollection == null && secondCollection == null) return true;            
            if (firstCollection == null || secondCollection == null) return false;
            
            bool result = true;
            
            if (firstCollection.Count != secondCollection.Count)
            {
                EnergySavingTimer firstItem = null;

                // For example, a first list of 3 and a second list of 2, both matched, gives true;
                // an empty second list gives true.
                for (int index = 0; index < secondCollection.Count; index++)
                {
                    bool bResult = false;
                    // Items are cast to EnergySavingTimer here, so an item of another type throws
                    // InvalidCastException.
                    firstItem = (EnergySavingTimer)secondCollection[index];

                    foreach (EnergySavingTimer secondItem in firstCollection)
                    {
                        if (secondItem.Equals(firstItem))
                        {
                            bResult = true;
                            break;
                        }
                    }
                    result &= bResult;
                }
            }
            else
            {
                result = true;
                for (int index = 0; index < firstCollection.Count; index++)
                {
                    bool bItem = false;
                    for (int j = 0; j < secondCollection.Count; j++)
                    {
                        if (firstCollection[index].Equals(secondCollection[j]))
                        {
                            bItem = true;
                            break;
                        }
                    }
                    // Stops at the first item of the first list that matches nothing in the
                    // second.
                    if (bItem) continue; else { result = false; break; }
                }
            }

            return result;
        }
    }
}
