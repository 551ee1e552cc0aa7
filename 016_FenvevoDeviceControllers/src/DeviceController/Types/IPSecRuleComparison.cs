#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using log4net;

#endregion

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// <para>It only defines a special comparator for IPSec Rules</para>
    /// <para>It is used when saving to reduce excesive hitting on network</para>
    /// </summary>
    //NOTE: This object should mutable
    public sealed class IPSecRuleComparison : List<IPSecRule>
    {
        /// <summary>
        /// <para>Compare wether two list are exactly the same</para>
        /// <para>It tells if the number of IPSecRule is the same and all its element are the same</para>
        /// <para>It is suposed that the order of IPSecRule element are in equals order for both list</para>
        /// </summary>
        /// <param name="firstCollection">
        /// A <see cref="IList"/> with the first collection to compare
        /// </param>
        /// <param name="secondCollection">
        /// A <see cref="IList"/> with the second collection to compare
        /// </param>
        /// <returns>
        /// A <see cref="System.Boolean"/>
        /// </returns>
        public static bool Compare(IList firstCollection, IList secondCollection)
        {
            // Two null lists count as identical, but a null list against an empty list does not.
            if (null == firstCollection && null == secondCollection)
                return true;
            if (null == firstCollection || null == secondCollection)
                return false;

            if (firstCollection.Count != secondCollection.Count)
                return false;

            // Elements are compared in position order by IPSecRule.Equals. The same rules in a
            // different order count as different and cause a save.
            for (int i = 0; i < firstCollection.Count; i++)
            {
                if (!firstCollection[i].Equals(secondCollection[i]))
                    return false;
            }
            return true;
        }
    }
}
