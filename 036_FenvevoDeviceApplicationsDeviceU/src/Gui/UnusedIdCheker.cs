/*
 * Accepts a key number typed into a text box only when it appears in the unusedIds list. Blank
 * input, a null list and non-integer text all pass, and any other value fails with the "already in
 * use" message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
    public class UnusedIdCheker:TextBoxValueChecker
    {
        private List<int> unusedIds = null;

        public UnusedIdCheker(List<int> pUnusedIds)
        {
            unusedIds = pUnusedIds;
        }

        public List<int> UnusedIds
        {
            get { return unusedIds; }
            set { unusedIds = value; }
        }


        public override string ValueDescription
        {
            get
            {
                return LocalizeManager.GetLocalized("users_sl_key_number_is_already_in_use");
            }
        }
        public override bool CheckValue(string s)
        {
            s = s.Trim();
            // With no list assigned, every value passes.
            if (s.Length > 0 && unusedIds != null)
            {
                try
                {
                    int keynumber = 0;
                    // Text that does not parse as an int passes rather than failing.
                    if (!int.TryParse(s, out keynumber)) return true;
                    // With unusedIds {3, 4}, "4" passes and "5" fails.
                    return unusedIds.Contains(keynumber);
                }
                catch (Exception)
                {
                    return true;
                }
            }
            else return true;
        }
    }
}
