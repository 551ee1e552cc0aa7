/*
 * Compares two report email setting lists item by item in order: both null is equal, one null or a
 * count difference is not, and otherwise each list1 item must Equals the list2 item at the same
 * position.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class ReportEmailSettingComparison : List<ReportEmailSetting>
    {
        public static bool Compare(IList list1, IList list2)
        {

            if (list1 == null && list2 == null) return true;            
            if (list1 == null || list2 == null) return false;
            if (list1.Count != list2.Count) return false;

            bool bResult = true;
            for (int index = 0; index < list1.Count; index++)
            {
                // Order matters: [A, B] against [B, A] is unequal unless A.Equals(B) and
                // B.Equals(A).
                if (!list1[index].Equals(list2[index]))
                {
                    bResult = false;
                    break;
                }
            }
            return bResult;
        }
    }
}
