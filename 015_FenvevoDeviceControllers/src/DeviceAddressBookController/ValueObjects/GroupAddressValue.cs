using System;

namespace Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects
{
    /// <summary>
    /// A group of the device's shared address book: its number, names and members, as the numbers
    /// of the contacts whose e-mail, FTP, SMB, fax or internet-fax destination belongs to it.
    /// </summary>
    public class GroupAddressValue : ICloneable
    {
        public GroupAddressValue()
        {
            Id = PersonalAddressValue.DefaultNewId;
            DisplayName = DisplayNameKana = "";
            IdMail = IdFTP = IdSMB = IdFAX = IdIFax = new int[0];
        }

        public int Id { get; set; }

        /// <summary>The group's number on the source device of a multi-set copy.</summary>
        public int IdOld { get; set; }
        public string DisplayName { get; set; }
        public string DisplayNameKana { get; set; }
        public int[] IdMail { get; set; }
        public int[] IdFTP { get; set; }
        public int[] IdSMB { get; set; }
        public int[] IdFAX { get; set; }
        public int[] IdIFax { get; set; }

        public object Clone()
        {
            GroupAddressValue copy = (GroupAddressValue)MemberwiseClone();
            copy.IdMail = (int[])IdMail.Clone();
            copy.IdFTP = (int[])IdFTP.Clone();
            copy.IdSMB = (int[])IdSMB.Clone();
            copy.IdFAX = (int[])IdFAX.Clone();
            copy.IdIFax = (int[])IdIFax.Clone();
            return copy;
        }
    }
}
