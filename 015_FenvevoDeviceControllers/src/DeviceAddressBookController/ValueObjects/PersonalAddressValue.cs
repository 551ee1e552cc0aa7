using System;

namespace Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects
{
    /// <summary>
    /// A contact of the device's shared address book: its number, names and destinations (e-mail,
    /// FTP, SMB, fax with its cover-page fields, internet fax). Id -1 asks the controller for the
    /// first free number.
    /// </summary>
    public class PersonalAddressValue : ICloneable
    {
        public const int DefaultNewId = -1;

        public PersonalAddressValue()
        {
            Id = DefaultNewId;
            DisplayName = DisplayNameKana = MailAddress = "";
            SendAddrName = SendCorpName = SendPostName = "";
            FtpHostName = FtpPath = FtpLoginName = FtpLoginPasswd = "";
            SmbHostName = SmbPath = SmbLoginName = SmbLoginPasswd = "";
            FaxNumber = FaxSubaddress = FaxPassword = InetFAXAddr = "";
            FtpPort = 21;
            SmbPort = 445;
        }

        public int Id { get; set; }

        /// <summary>The contact's number on the source device of a multi-set copy.</summary>
        public int IdOld { get; set; }
        public string DisplayName { get; set; }
        public string DisplayNameKana { get; set; }
        public string MailAddress { get; set; }

        /// <summary>The fax cover page: recipient, company and department.</summary>
        public string SendAddrName { get; set; }
        public string SendCorpName { get; set; }
        public string SendPostName { get; set; }

        public string FtpHostName { get; set; }
        public string FtpPath { get; set; }
        public string FtpLoginName { get; set; }
        public string FtpLoginPasswd { get; set; }
        public int FtpPort { get; set; }

        public string SmbHostName { get; set; }
        public string SmbPath { get; set; }
        public string SmbLoginName { get; set; }
        public string SmbLoginPasswd { get; set; }
        public int SmbPort { get; set; }

        public string FaxNumber { get; set; }
        public string FaxSubaddress { get; set; }
        public string FaxPassword { get; set; }
        public string InetFAXAddr { get; set; }

        /// <summary>The internet-fax resolutions a contact may be sent in (a bit each).</summary>
        [Flags]
        public enum IFaxResolution
        {
            NotSet = -1,
            None = 0,
            x200_100 = 0x01,
            x200_200 = 0x02,
            x200_400 = 0x04,
            x400_400 = 0x08,
            x600_600 = 0x10,
            Default = x200_100 | x200_200,
        }

        /// <summary>The internet-fax paper sizes a contact may be sent on (a bit each).</summary>
        [Flags]
        public enum IFaxPaperSize
        {
            NotSet = -1,
            None = 0,
            A4 = 0x01,
            B4 = 0x02,
            A3 = 0x04,
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
