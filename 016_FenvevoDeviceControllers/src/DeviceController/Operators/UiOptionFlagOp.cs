/*
 * Turns a list of installed option names into a numeric option flag through UiModelHandler for the
 * current model. GetProperty takes the "option_name" ArrayList from the idparam Hashtable, or uses
 * an empty synchronized list when idparam or the entry is missing. It then normalises the list
 * according to logicType. Type 1 leaves the list unchanged. Type 2 drops "RA-1". Type 3 flattens
 * nested lists, drops tray names and removes every "Cassette " entry. Type 4 flattens, drops tray
 * names and renames "Cassette N" to "CN". Any other type returns OP_INVALID_PARAMETER. Edits act
 * on the ArrayList taken from the Hashtable, so the caller's entry is changed too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Common;
using Fenvevo.Core.Common;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class UiOptionFlagOp : OperatorImpl
    {
        private const string PARAM_OPTION_NAME = "option_name";
        private const string CASSETTE = "Cassette ";

        ArrayList optionList = null;

        public UiOptionFlagOp()
        {
            this.propID = (int)ObjDeviceProptyID.uiOptionFlag;
        }

        /// <summary>
        /// Each read returns a new zero-capacity synchronized list, so callers never share one
        /// instance.
        /// </summary>
        private System.Collections.ArrayList EmptyOptionList
        {
            get
            {
                return System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(0));
            }
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (idparam == null)
            {
                optionList = EmptyOptionList;
            }
            else
            {
                // Throws InvalidCastException if idparam is not a Hashtable or the entry is not an
                // ArrayList.
                optionList = (System.Collections.ArrayList)((System.Collections.Hashtable)idparam)[PARAM_OPTION_NAME];
                if (optionList == null)
                {
                    optionList = EmptyOptionList;
                }
                else
                {
                    // The logic type is checked only when a list is present; with no list, any
                    // type goes straight to getOptionFlag with an empty list.
                    switch (logicType)
                    {
                        case 1:
                            break;
                        case 2:
                            optionList.Remove("RA-1");
                            break;
                        case 3: //Common option Flag
                            decomposeOptionList();
                            removeNames();
                            removeCassette();
                            break;
                        case 4:
                            decomposeOptionList();
                            removeNames();
                            replaceCassette();
                            break;
                        default:
                            return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                    }
                }
            }

            // Every successful path ends here, including an empty list.
            UiModelHandler modelHandler = UiModelHandler.getUiModelHandler();
            int optionFlag = modelHandler.getOptionFlag(optionList, modelName);

            return new RequestResult(optionFlag);
        }

        /// <summary>
        /// Replaces each nested ArrayList in place with its elements. Example: ["A", ["B","C"],
        /// "D"]. At i=1 the sub-list is removed, "B" is inserted at 1 and "C" at 2, and i ends at
        /// 3. i-- then makes the next check land on "D". Inserted elements are not examined again,
        /// so lists nested two levels deep stay nested. For an empty sub-list, i-- makes the loop
        /// re-check the element that shifted into position i.
        /// </summary>
        private void decomposeOptionList()
        {
            Object item;

            for (int i = 0; i < optionList.Count; i++)
            {
                item = optionList[i];
                if (item is ArrayList)
                {
                    ArrayList itemSubList = (ArrayList)item;
                    optionList.RemoveAt(i);
                    for (int j = 0; j < itemSubList.Count; i++, j++)
                    {
                        optionList.Insert(i, itemSubList[j]);
                    }
                    i--;
                }
            }
        }

        /// <summary>
        /// Matches are collected first and removed afterwards, so the scan never runs over a list
        /// that is shrinking. Any non-string entry left here makes the cast throw.
        /// </summary>
        private void removeCassette()
        {
            string optionName = null;
            ArrayList removedCassetteList = ArrayList.Synchronized(new ArrayList(optionList.Count));

            for (int i = 0; i < optionList.Count; i++)
            {
                optionName = (string)optionList[i];
                if (optionName.StartsWith(CASSETTE))
                {
                    removedCassetteList.Add(optionName);
                }
            }

            for (int i = 0; i < removedCassetteList.Count; i++)
            {
                optionList.Remove(removedCassetteList[i]);
            }
        }

        /// <summary>
        /// Example: "Cassette 3" becomes "C3". Each rename puts the new name at index 0 and removes
        /// the old one. Elements after i keep their positions, so the loop still visits each one.
        /// Renamed entries end up at the front in reverse order of discovery.
        /// </summary>
        private void replaceCassette()
        {
            string orgName = null;
            string newName = null;

            for (int i = 0; i < optionList.Count; i++)
            {
                orgName = (string)optionList[i];
                if (orgName.StartsWith(CASSETTE))
                {
                    newName = 'C' + orgName.Substring(CASSETTE.Length);
                    replaceNames(orgName, newName);
                }
            }
        }

        /// <summary>
        /// ArrayList.Remove deletes only the first match and does nothing when the name is absent,
        /// so duplicates of these names survive.
        /// </summary>
        private void removeNames()
        {
            optionList.Remove("Multi Purpose Tray");
            optionList.Remove("Bypass Tray");
            optionList.Remove("Manual Tray");
            optionList.Remove("Default Cassette");
            optionList.Remove("Face Up Tray");
            optionList.Remove("Face Down Tray");
            optionList.Remove("Face-up Tray");
            optionList.Remove("Face-down Tray");
            optionList.Remove("Top Tray");
        }

        /// <summary>
        /// Insert runs before Remove, so the old entry has moved to i+1 when it is removed; the net
        /// count stays the same.
        /// </summary>
        private void replaceNames(string orgName, string newName)
        {
            if (optionList.Contains(orgName))
            {
                optionList.Insert(0, newName);
                optionList.Remove(orgName);
            }
        }
    }
}
