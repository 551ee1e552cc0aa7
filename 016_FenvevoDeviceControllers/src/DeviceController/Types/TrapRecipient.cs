/*
 * Holds one trap destination: a community string, IPv4, IPv6 and IPX addresses with their enable
 * flags, and per-event flags for paper, toner, toner box, cover, jam and other. Init registers
 * which properties are saved, with the community kept in the password-protector list. Equals
 * requires an exact community match and compares the IPv4 and IPv6 addresses after
 * GetExpandedIPAddress pads them to a fixed width and lowercases them. For IPX and every flag, a
 * null or empty value on either side matches anything.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Text;
using System.Xml.Serialization;
using Fenvevo.Core.Common;
using Fenvevo.Device.Common;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class TrapRecipient : BaseDeviceControllerType
    {
        private String trapCommunity;
        private String trapIPv4;
        private String trapIPv6;
        private String trapIPX;
        private String isIPv4;
        private String isIPv6;
        private String isIPX;
        private String addPaper;
        private String addToner;
        private String lowToner;
        private String almostFullTonerBox;
        private String fullTonerBox;
        private String coverOpen;
        private String paperJam;
        private String other;


        public String TrapCommunity
        {
            get { return trapCommunity; }
            set { trapCommunity = value; }
        }

        public String TrapIPv4
        {
            get { return trapIPv4; }
            set { trapIPv4 = value; }
        }

        public String TrapIPv6
        {
            get { return trapIPv6; }
            set { trapIPv6 = value; }
        }

        public String TrapIPX
        {
            // An empty IPX address reads back as the all-zero form while null stays null, so
            // String.IsNullOrEmpty on this getter is true only for null.
            get { return trapIPX == String.Empty ? "00000000:000000000000" : trapIPX; }
            set { trapIPX = value; }
        }

        public String AddPaper
        {
            get { return addPaper; }
            set { addPaper = value; }
        }
        
        public String AddToner
        {
            get { return addToner; }
            set { addToner = value; }
        }
        
        public String LowToner
        {
            get { return lowToner; }
            set { lowToner = value; }
        }
        
        public String AlmostFullTonerBox
        {
            get { return almostFullTonerBox; }
            set { almostFullTonerBox = value; }
        }
        
        public String FullTonerBox
        {
            get { return fullTonerBox; }
            set { fullTonerBox = value; }
        }
        
        public String CoverOpen
        {
            get { return coverOpen; }
            set { coverOpen = value; }
        }
        
        public String PaperJam
        {
            get { return paperJam; }
            set { paperJam = value; }
        }
        
        public String Other
        {
            get { return other; }
            set { other = value; }
        }

        public String IsIPv4
        {
            get { return isIPv4; }
            set { isIPv4 = value; }
        }

        public String IsIPv6
        {
            get { return isIPv6; }
            set { isIPv6 = value; }
        }

        public String IsIpx
        {
            get { return isIPX; }
            set { isIPX = value; }
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;
            if (obj is TrapRecipient)
            {
                TrapRecipient other = (TrapRecipient)obj;
                if (other.TrapCommunity == TrapCommunity
                    && (other.IsIPv4 == IsIPv4 || String.IsNullOrEmpty(IsIPv4) || String.IsNullOrEmpty(other.IsIPv4))
                        && (other.IsIPv6 == IsIPv6 || String.IsNullOrEmpty(IsIPv6) || String.IsNullOrEmpty(other.IsIPv6))
                        && (other.IsIpx == IsIpx || String.IsNullOrEmpty(IsIpx) || String.IsNullOrEmpty(other.IsIpx))
                && (other.TrapIPv4 != null ? GetExpandedIPAddress(other.TrapIPv4).ToLower() : null) == (TrapIPv4 != null ? GetExpandedIPAddress(TrapIPv4).ToLower() : null)
                && (other.TrapIPv6 != null ? GetExpandedIPAddress(other.TrapIPv6).ToLower() : null) == (TrapIPv6 != null ? GetExpandedIPAddress(TrapIPv6).ToLower() : null)
                && ((other.TrapIPX != null ? other.TrapIPX.ToLower() : null) == (TrapIPX != null ? TrapIPX.ToLower() : null) || String.IsNullOrEmpty(other.TrapIPX) || String.IsNullOrEmpty(TrapIPX))
                && (other.AddPaper == AddPaper || String.IsNullOrEmpty(AddPaper) || String.IsNullOrEmpty(other.AddPaper))
                && (other.AddToner == AddToner || String.IsNullOrEmpty(AddToner) || String.IsNullOrEmpty(other.AddToner))
                && (other.LowToner == LowToner || String.IsNullOrEmpty(LowToner) || String.IsNullOrEmpty(other.LowToner))
                && (other.AlmostFullTonerBox == AlmostFullTonerBox || String.IsNullOrEmpty(AlmostFullTonerBox) || String.IsNullOrEmpty(other.AlmostFullTonerBox))
                && (other.FullTonerBox == FullTonerBox || String.IsNullOrEmpty(FullTonerBox) || String.IsNullOrEmpty(other.FullTonerBox))
                && (other.CoverOpen == CoverOpen || String.IsNullOrEmpty(CoverOpen) || String.IsNullOrEmpty(other.CoverOpen))
                && (other.PaperJam == PaperJam || String.IsNullOrEmpty(PaperJam) || String.IsNullOrEmpty(other.PaperJam))
                && (other.Other == Other || String.IsNullOrEmpty(Other) || String.IsNullOrEmpty(other.Other))  )
                    isEqual = true;
            }
            return isEqual;
        }

        protected override void Init()
        {
            // The community is registered in a separate list from the other saved properties, the
            // one whose name refers to a password protector.
            this.savePropertiesNamesWithPasswordProtector.Add("TrapCommunity");

            //The properties are saved
            this.savePropertiesNames.Add("IsIPv4");
            this.savePropertiesNames.Add("IsIPv6");
            this.savePropertiesNames.Add("IsIpx");
            this.savePropertiesNames.Add("TrapIPv4");
            this.savePropertiesNames.Add("TrapIPv6");
            this.savePropertiesNames.Add("TrapIPX");
            this.savePropertiesNames.Add("AddPaper");
            this.savePropertiesNames.Add("AddToner");
            this.savePropertiesNames.Add("LowToner");
            this.savePropertiesNames.Add("CoverOpen");
            this.savePropertiesNames.Add("PaperJam");
            this.savePropertiesNames.Add("Other");
            this.savePropertiesNames.Add("AlmostFullTonerBox");
            this.savePropertiesNames.Add("FullTonerBox");
        }

        /// <summary>
        /// Puts an address into a fixed-width form so that different spellings of one address
        /// compare equal. Input that is null, has no "." or ":", or splits into the wrong number of
        /// groups is returned unchanged.
        /// </summary>
        private string GetExpandedIPAddress(string ipAddress)
        {
            if (ipAddress == null)
                return null;

            System.Text.StringBuilder strb = new System.Text.StringBuilder();

            if (ipAddress.Contains("."))
            {
                char[] charsToTrim = { '.' };
                String[] subnets = ipAddress.Split(charsToTrim);
                if (subnets.Length != 4) return ipAddress;
                strb.AppendFormat("{0}.{1}.{2}.{3}", subnets[0].PadLeft(3, '0'), subnets[1].PadLeft(3, '0'), subnets[2].PadLeft(3, '0'), subnets[3].PadLeft(3, '0'));
                return strb.ToString();
            }
            else if (ipAddress.Contains(":"))
            {
                // Everything from "%" onward is dropped, so "fe80::1%4" is expanded as "fe80::1".
                if (ipAddress.Contains("%"))
                    ipAddress = ipAddress.Remove(ipAddress.IndexOf("%"), ipAddress.Length - ipAddress.IndexOf("%"));

                char[] charsToTrim = { ':' };

                int index = ipAddress.IndexOf("::");

                // A full eight-group address gets each group padded to four digits and an "A"
                // prefix. The compressed branch adds the same prefix, so the two forms still
                // compare equal.
                if (index == -1)
                {
                    String[] subnets = ipAddress.Split(charsToTrim);
                    if (subnets.Length != 8) return ipAddress;
                    strb.AppendFormat("A{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}", subnets[0].PadLeft(4, '0'), subnets[1].PadLeft(4, '0'), subnets[2].PadLeft(4, '0'), subnets[3].PadLeft(4, '0'), subnets[4].PadLeft(4, '0'), subnets[5].PadLeft(4, '0'), subnets[6].PadLeft(4, '0'), subnets[7].PadLeft(4, '0'));
                    return strb.ToString();
                }
                else
                {
                    // Example: "fe80::1" gives before ["fe80"] and after ["1"], so 8-1-1=6 zero
                    // groups are filled in. The result is
                    // "Afe80:0000:0000:0000:0000:0000:0000:0001". For "::1" the empty before-part
                    // splits to [""], which pads to "0000" and still counts as one group.
                    string beforeGap = ipAddress.Substring(0, index);
                    string afterGap = ipAddress.Substring(index + 2);

                    string[] subnets1 = beforeGap.Split(charsToTrim);
                    string[] subnets2 = afterGap.Split(charsToTrim);

                    strb.Append("A");
                    for (int i = 0; i < subnets1.Length; i++)
                        strb.AppendFormat("{0}:", subnets1[i].PadLeft(4, '0'));

                    for (int i = 0; i < 8 - subnets1.Length - subnets2.Length; i++)
                        strb.Append("0000:");

                    for (int i = 0; i < subnets2.Length; i++)
                        strb.AppendFormat("{0}:", subnets2[i].PadLeft(4, '0'));

                    // Drops the trailing colon left by the last group appended.
                    strb.Remove(strb.Length - 1, 1);
                    return strb.ToString();
                }
            }
            else
                return ipAddress;
        }
    }
}
