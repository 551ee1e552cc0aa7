/*
 * Decides whether two object entries' property values count as unchanged by walking each property
 * name of the new entry. A fixed set of names is skipped, and the toner level property gets a
 * looser list check when the strict comparison fails. Values are compared by type: strings and
 * other objects by ordinal text, ints by value, ArrayList by position and Hashtable by key. The
 * skip list is built once in the static constructor and only read afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Fenvevo.Device.Data.DeviceInfoData
{
    internal sealed class ObjectEntryComparator
    {
        private const string DEV_PAPERSIZEBASEPRINTEDPAGECOUNT = "DEV_PAPERSIZEBASEPRINTEDPAGECOUNT";
        private const string DEV_TONERCURRENTLEVEL = "DEV_TONERCURRENTLEVEL";
        private const string DEV_PRINTEDPAGECOUNTFULLCOLORLOW = "DEV_PRINTEDPAGECOUNTFULLCOLORLOW";
        private const string DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE = "DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE";
        private const string DEV_PRINTEDPAGECOUNTFULLCOLORHIGH = "DEV_PRINTEDPAGECOUNTFULLCOLORHIGH";

        /// <summary>
        /// Contains matches names ordinally and case-sensitively, so a name differing only in case
        /// is still compared.
        /// </summary>
        private static readonly List<String> IgnoredProperties;
        static ObjectEntryComparator()
        {
          IgnoredProperties = new List<string>();
          InitIgnoredProperties();
        }

        private static void InitIgnoredProperties()
        {
            // Clearing first means a repeated call still leaves exactly the four names, with no
            // duplicates.
            IgnoredProperties.Clear();
            IgnoredProperties.Add(DEV_PAPERSIZEBASEPRINTEDPAGECOUNT);
            IgnoredProperties.Add(DEV_PRINTEDPAGECOUNTFULLCOLORLOW);
            IgnoredProperties.Add(DEV_PRINTEDPAGECOUNTFULLCOLORMIDDLE);
            IgnoredProperties.Add(DEV_PRINTEDPAGECOUNTFULLCOLORHIGH);
        }

        /// <summary>
        /// Both null counts as equal and exactly one null as unequal. Mixed types fall through to
        /// the text comparison, e.g. a boxed long 5 and int 5 both give "5" and count as equal.
        /// </summary>
        public static bool AreEquals(Object oldObject, Object newObject)
        {
            if (oldObject == null && newObject == null)
                return true;
            if (oldObject == null || newObject == null)
                return false;

            if (oldObject is String && newObject is String)
                return String.CompareOrdinal(oldObject.ToString(), newObject.ToString()) == 0;

            if (oldObject is int && newObject is int )
                return (int)oldObject == (int)newObject;

            if (oldObject is ArrayList && newObject is ArrayList )
                return AreEquals((ArrayList)oldObject, (ArrayList)newObject);

            if (oldObject is Hashtable && newObject is Hashtable)
                return AreEquals((Hashtable)oldObject, (Hashtable)newObject);

            return String.CompareOrdinal(oldObject.ToString(), newObject.ToString()) == 0;
        }

        /// <summary>
        /// Only names on the new entry are visited, so a property present only on the old entry is
        /// never checked. The first differing property that is not skipped returns false unless it
        /// is the toner level and its looser check passes.
        /// </summary>
        public static bool AreEquals(ObjectEntry oldObjectEntry, ObjectEntry newObjectEntry)
        {
            Boolean propertiesEquals = true;

            foreach (Object propertyName in newObjectEntry.Properties.PropertyNames)
            {
                if (ShouldComparingBeIgnoredFor(propertyName.ToString()))
                    continue;
                Object oldObjValue = oldObjectEntry.Properties[propertyName];
                Object newObjValue = newObjectEntry.Properties[propertyName];
                if (!AreEquals(oldObjValue, newObjValue))
                {
                    propertiesEquals = false;
                    if (propertyName.Equals(DEV_TONERCURRENTLEVEL))
                    {
                        ArrayList newValue = newObjValue as ArrayList;
                        if (IsTonerCurrentLevelEquals(oldObjValue as ArrayList, newValue))
                        {
                            propertiesEquals = true;
                        }
                    }
                    // A mismatch leaves the flag false unless the toner check reset it, so this
                    // continues only for an accepted toner level.
                    if (propertiesEquals)
                        continue;
                    else
                        return false;
                }
            }

            // Every mismatch either resets the flag or returns early, so reaching here means true,
            // including when there are no properties.
            return propertiesEquals;
        }

        /// <summary>
        /// Order matters: [1,2] against [2,1] is unequal. Elements use their own Equals rather than
        /// this class, so nested ArrayLists match only if they are the same instance.
        /// </summary>
        public static bool AreEquals(ArrayList newList, ArrayList oldList)
        {
            if (newList == null && oldList == null)
                return true;
            if (newList == null || oldList == null)
                return false;
            bool result = false;
            if (newList.Count == oldList.Count)
            {
                result = true;

                for (int i = 0; i < newList.Count; i++)
                {
                    if (newList[i] == null && oldList[i] == null)
                        continue;
                    if (newList[i] == null || oldList[i] == null)
                    {
                        result = false;
                        break;
                    }

                    if (!(newList[i].Equals(oldList[i])))
                    {
                        result = false;
                        break;
                    }
                }               
            }
            return result;
        }

        public static bool AreEquals(Hashtable newList, Hashtable oldList)
        {
            if (newList == null && oldList == null)
                return true;
            if (newList == null || oldList == null)
                return false;
            bool result = false;
            if (newList.Count == oldList.Count)
            {
                result = true;

                // Only the new table's keys are walked. Because the counts match, a key missing
                // from the old table reads as null there, so it matches only a null value.
                foreach (Object key in newList.Keys)
                {
                    if (newList[key] == null && oldList[key] == null)
                        continue;
                    if (newList[key] == null || oldList[key] == null)
                    {
                        result = false;
                        break;
                    }

                    if (!(newList[key].Equals(oldList[key])))
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        public static bool ShouldComparingBeIgnoredFor(string propertyName)
        {
            return IgnoredProperties.Contains(propertyName);
        }

        /// <summary>
        /// Only the shared prefix is compared, so extra entries on either side are ignored. For
        /// example, old [40,60] and new [40,60,80] compare two items and return true, and an empty
        /// list matches anything non-null.
        /// </summary>
        public static bool IsTonerCurrentLevelEquals(ArrayList oldList, ArrayList newList)
        {
            if (oldList == null && newList == null)
                return true;
            if (oldList == null || newList == null)
                return false;
            Boolean loopResult = true;

            for (int i = 0; (i < newList.Count) && (i < oldList.Count); i++)
            {
                if (newList[i].Equals(oldList[i]))
                {
                    continue;
                }
                else
                {
                    loopResult = false;
                    break;
                }
            }

            return loopResult;
        }

    }
}
