/*
 * Holds one personal address entry with its mail, SMB, FTP, fax and internet-fax settings, each
 * kept in a private field behind a property. It defines its own copies of the fax enums. A few
 * setters carry rules: the port setters ignore values of zero or less, and setting the encryption
 * key number also switches FaxEncryption. Equals compares most settings strictly, but compares the
 * internet-fax fields only when this instance holds a known value. GetHashCode returns one
 * constant, and Clone is a memberwise copy.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    public class IndvPersonalAddressValue : ICloneable
    {
        #region フィールド

        public const int DefaultNewId = -1;
        public const int FtpDefaultPort = 21;
        public const int SmbDefaultPort = 445;
        /// <summary>
        /// Set only through IndvID. Equals does not compare it, and it does not compare idOld or
        /// sendKeisyou either.
        /// </summary>
        private int indvid; // ユーザーの個別アドレス帳ID
        private int id = DefaultNewId;
        private int idOld = DefaultNewId;
        private string displayName = "";
        private string displayNameKana = "";
        private string mailAddress = "";
        private string sendCorpName = "";
        private string sendPostName = "";
        private string sendAddrName = "";

        //SMB
        private string smbHostName = "";
        private string smbPath = "";
        private string smbLoginName = "";
        private string smbLoginPasswd = "";
        /// <summary>
        /// Ports start at the standard defaults, and because the setters drop values of zero or
        /// less, a port can never be set back below 1.
        /// </summary>
        private int smbPort = SmbDefaultPort;

        //FTP
        private string ftpPath = "";
        private string ftpHostName = "";
        private string ftpLoginName = "";
        private string ftpLoginPasswd = "";
        private int ftpPort = FtpDefaultPort;

        //FAX
        private string faxNumber = "";
        private string faxSubaddress = "";
        private string faxPassword = "";
        /// <summary>
        /// ECM starts On and both encryption switches start Off; the FaxOnOff values 3 and 4 are
        /// used as given.
        /// </summary>
        private FaxOnOff faxECM = FaxOnOff.On;
        private FaxStartSpeed faxCommSpeed = FaxStartSpeed.BPS_33600;
        private FaxOnOff faxEncryption = FaxOnOff.Off;
        /// <summary>
        /// Has no initializer, so it starts at 0.
        /// </summary>
        private int sendKeisyou;
        private int faxEncryptKeyNumber;
        private FaxOnOff faxEncryptBoxEnabled = FaxOnOff.Off;
        private string faxEncryptBoxID = "0000";

        private string inetFAXAddr = "";
        private IFaxMode inetFAXMode = IFaxMode.Simple;
        /// <summary>
        /// Resolution and paper size are kept as ints so that combined flag values fit. The *Enum
        /// properties further down cast these ints to and from the Flags enums.
        /// </summary>
        private int inetFAXResolution = (int)IFaxResolution.Default;
        private IFaxFileFormat inetFAXFileType = IFaxFileFormat.TIFF_MH;
        private int inetFAXPaperSize = (int)IFaxPaperSize.Default;
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value, IFAX.
        /// </summary>
        private SENDINGMODETYPE iFaXSendModeType;

        #endregion

        #region コンストラクタ

        public IndvPersonalAddressValue()
        {
            id = DefaultNewId;
        }

        public IndvPersonalAddressValue(int id)
        {
            this.id = id;
        }

        #endregion

        #region プロパティ

        public int IndvID
        {
            get { return indvid; }
            set { indvid = value; }
        }

        /// <summary>
        /// Id is the entry's own id, separate from IndvID. The parameterless constructor leaves it
        /// at DefaultNewId (-1).
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        [NonSerializableAB]
        public int IdOld
        {
            get { return idOld; }
            set { idOld = value; }
        }

        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        public int SendKeisyou
        {
            get { return sendKeisyou; }
            set { sendKeisyou = value; }
        }

        public string DisplayNameKana
        {
            get { return displayNameKana; }
            set { displayNameKana = value; }
        }

        public string MailAddress
        {
            get { return mailAddress; }
            set { mailAddress = value; }
        }

        public string SendCorpName
        {
            get { return sendCorpName; }
            set { sendCorpName = value; }
        }

        public string SendPostName
        {
            get { return sendPostName; }
            set { sendPostName = value; }
        }

        public string SendAddrName
        {
            get { return sendAddrName; }
            set { sendAddrName = value; }
        }

        //SMB

        public string SmbHostName
        {
            get { return smbHostName; }
            set { smbHostName = value; }
        }

        public string SmbPath
        {
            get { return smbPath; }
            set { smbPath = value; }
        }

        public string SmbLoginName
        {
            get { return smbLoginName; }
            set { smbLoginName = value; }
        }

        public string SmbLoginPasswd
        {
            get { return smbLoginPasswd; }
            set { smbLoginPasswd = value; }
        }

        public int SmbPort
        {
            get { return smbPort; }
            set
            {
                // Values of zero or less are ignored without any error. For example, setting 0
                // leaves the port at 445, or at whatever positive value it held before.
                if (value > 0)
                {
                    smbPort = value;
                }
            }
        }

        //FTP       

        public string FtpPath
        {
            get { return ftpPath; }
            set { ftpPath = value; }
        }

        public string FtpHostName
        {
            get { return ftpHostName; }
            set { ftpHostName = value; }
        }

        public string FtpLoginName
        {
            get { return ftpLoginName; }
            set { ftpLoginName = value; }
        }

        public string FtpLoginPasswd
        {
            get { return ftpLoginPasswd; }
            set { ftpLoginPasswd = value; }
        }

        public int FtpPort
        {
            get { return ftpPort; }
            set
            {
                // Works the same way as SmbPort: assigning -1 keeps the port at 21.
                if (value > 0)
                {
                    ftpPort = value;
                }
            }
        }

        //FAX

        public string FaxNumber
        {
            get { return faxNumber; }
            set { faxNumber = value; }
        }

        public string FaxSubaddress
        {
            get { return faxSubaddress; }
            set { faxSubaddress = value; }
        }

        public string FaxPassword
        {
            get { return faxPassword; }
            set { faxPassword = value; }
        }

        public FaxStartSpeed FaxCommSpeed
        {
            get { return faxCommSpeed; }
            set { faxCommSpeed = value; }
        }

        public FaxOnOff FaxECM
        {
            get { return faxECM; }
            set { faxECM = value; }
        }

        public int FaxEncryptKeyNumber
        {
            get => faxEncryptKeyNumber;
            set
            {
                faxEncryptKeyNumber = value;
                // Switches encryption from the key number, so 5 turns it On and 0 or any negative
                // number turns it Off. If FaxEncryption is set directly afterwards, that later
                // value wins.
                faxEncryption = value > 0 ? FaxOnOff.On : FaxOnOff.Off;
            }
        }

        public FaxOnOff FaxEncryption
        {
            get { return faxEncryption; }
            // This setter changes only the switch and leaves faxEncryptKeyNumber unchanged, so the
            // two can disagree until the key number is set again.
            set { faxEncryption = value; }
        }

        public FaxOnOff FaxEncryptBoxEnabled
        {
            get { return faxEncryptBoxEnabled; }
            set { faxEncryptBoxEnabled = value; }
        }

        public string FaxEncryptBoxID
        {
            get { return faxEncryptBoxID; }
            set { faxEncryptBoxID = value; }
        }

        //Inet FAX
        public string InetFAXAddr
        {
            get { return inetFAXAddr; }
            set { inetFAXAddr = value; }
        }

        public IFaxMode InetFAXMode
        {
            get { return inetFAXMode; }
            set { inetFAXMode = value; }
        }

        public int InetFAXResolution
        {
            get { return inetFAXResolution; }
            set { inetFAXResolution = value; }
        }

        public IFaxFileFormat InetFAXFileType
        {
            get { return inetFAXFileType; }
            set { inetFAXFileType = value; }
        }

        public SENDINGMODETYPE IFaxSendModeType
        {
            get => iFaXSendModeType;
            set => iFaXSendModeType = value;
        }
        
        public int InetFAXDataSize
        {
            get { return inetFAXPaperSize; }
            set { inetFAXPaperSize = value; }
        }

        public int InetFAXPaperSize
        {
            get { return inetFAXPaperSize; }
            set { inetFAXPaperSize = value; }
        }

        public IFaxResolution InetFAXResolutionEnum
        {
            // The cast accepts any int, so a stored 6 reads back as Res_200x200 | Res_200x400 and
            // a stored -1 reads back as Unknown. Setting the enum stores its int unchanged.
            get { return (IFaxResolution)InetFAXResolution; }
            set { InetFAXResolution = (int)value; }
        }

        public IFaxPaperSize InetFAXPaperSizeEnum
        {
            // Works in the same way as the resolution cast, using the inetFAXPaperSize field.
            get { return (IFaxPaperSize)InetFAXPaperSize; }
            set { InetFAXPaperSize = (int)value; }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// Walks the fields in a fixed order and returns false at the first mismatch. Strings are
        /// compared with Object.Equals, so null on both sides counts as equal. faxEncryption itself
        /// is not compared; only faxEncryptKeyNumber is.
        /// </summary>
        protected bool Equals(IndvPersonalAddressValue personalAddressValue)
        {
            if (personalAddressValue == null)
                return false;

            if (id != personalAddressValue.id)
                return false;
            if (!Object.Equals(displayName, personalAddressValue.displayName))
                return false;
            if (!Object.Equals(displayNameKana, personalAddressValue.displayNameKana))
                return false;
            if (!Object.Equals(mailAddress, personalAddressValue.mailAddress))
                return false;
            if (!Object.Equals(sendCorpName, personalAddressValue.sendCorpName))
                return false;
            if (!Object.Equals(sendPostName, personalAddressValue.sendPostName))
                return false;
            if (!Object.Equals(sendAddrName, personalAddressValue.sendAddrName))
                return false;
            if (!Object.Equals(smbHostName, personalAddressValue.smbHostName))
                return false;
            if (!Object.Equals(smbPath, personalAddressValue.smbPath))
                return false;
            if (!Object.Equals(smbLoginName, personalAddressValue.smbLoginName))
                return false;
            if (!Object.Equals(smbLoginPasswd, personalAddressValue.smbLoginPasswd))
                return false;
            if (smbPort != personalAddressValue.smbPort)
                return false;
            if (!Object.Equals(ftpPath, personalAddressValue.ftpPath))
                return false;
            if (!Object.Equals(ftpHostName, personalAddressValue.ftpHostName))
                return false;
            if (!Object.Equals(ftpLoginName, personalAddressValue.ftpLoginName))
                return false;
            if (!Object.Equals(ftpLoginPasswd, personalAddressValue.ftpLoginPasswd))
                return false;
            if (ftpPort != personalAddressValue.ftpPort)
                return false;
            if (!Object.Equals(faxNumber, personalAddressValue.faxNumber))
                return false;
            if (!Object.Equals(faxSubaddress, personalAddressValue.faxSubaddress))
                return false;
            if (!Object.Equals(faxPassword, personalAddressValue.faxPassword))
                return false;
            if (!Object.Equals(faxCommSpeed, personalAddressValue.faxCommSpeed))
                return false;
            if (!Object.Equals(faxECM, personalAddressValue.faxECM))
                return false;
            if (faxEncryptKeyNumber != personalAddressValue.faxEncryptKeyNumber)
                return false;
            if (!Object.Equals(faxEncryptBoxEnabled, personalAddressValue.faxEncryptBoxEnabled))
                return false;
            if (!Object.Equals(faxEncryptBoxID, personalAddressValue.faxEncryptBoxID))
                return false;

            // The first five internet-fax checks run only when this instance holds a known value.
            // An empty address, Unknown mode or file type, resolution -1, or a paper size below 0
            // on this side skips that check. For example, if this resolution is -1 and the other
            // is 3, they still match, but if this is 3 and the other is 2, they do not. Because of
            // this, a.Equals(b) and b.Equals(a) can give different results.
            if (!String.Empty.Equals(inetFAXAddr) && !Object.Equals(inetFAXAddr, personalAddressValue.inetFAXAddr))
                return false;
            if (inetFAXMode != IFaxMode.Unknown && inetFAXMode != personalAddressValue.inetFAXMode)
                return false;
            if (inetFAXResolution != -1 && inetFAXResolution != personalAddressValue.inetFAXResolution)
                return false;
            if (inetFAXFileType != IFaxFileFormat.Unknown && inetFAXFileType != personalAddressValue.inetFAXFileType)
                return false;
            if (inetFAXPaperSize > -1 && inetFAXPaperSize != personalAddressValue.inetFAXPaperSize)
                return false;
            // The send mode has no unknown value and is always compared.
            if (!Object.Equals(iFaXSendModeType, personalAddressValue.iFaXSendModeType))
                return false;

            return true;
        }

        public override bool Equals(Object obj)
        {
            if (this == obj)
                return true;

            // A null or non-matching type becomes null through the as cast, and the typed overload
            // returns false for it.
            return Equals(obj as IndvPersonalAddressValue);
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals whichever fields change after the
            // object is stored.
            return 0;
        }

        public IndvPersonalAddressValue GetTypedClone()
        {
            return (IndvPersonalAddressValue)Clone();
        }

        public object Clone()
        {
            // Every field is a string, an int or an enum, so the memberwise copy can be changed
            // field by field without affecting the original.
            return MemberwiseClone();
        }

        #endregion

        #region Enum定義
        public enum FaxOnOff
        {
            On = 3,
            Off = 4
        }

        public enum SENDINGMODETYPE
        {
            IFAX = 0,
            DIRECT_SMTP = 1,

        };

        public enum FaxStartSpeed
        {
            BPS_33600 = 0,
            BPS_14400 = 1,
            BPS_9600 = 2,
        }
        public enum IFaxMode
        {
            Unknown = -1,
            Simple = 1,
            Full = 2,
        }

        [Flags]
        public enum IFaxResolution
        {
            Unknown = -1,
            Res_Empty = 0x0,
            Res_200x100 = 0x00000001,	/* Fine */
            Res_200x200 = 0x00000002,	/* Super Fine */
            Res_200x400 = 0x00000004,	/* Ultra Fine */
            Res_400x400 = 0x00000008,
            Res_600x600 = 0x00000010,

            Default = 3,   /*Super Fine and Ultra Fine*/
        }

        [Flags]
        public enum IFaxPaperSize
        {
            Unknown = -1,
            Empty = 0x000,
            A4_LTR = 0x0001,
            B4 = 0x0002,
            A3_11x17 = 0x0004,

            Default = 1,
        }

        public enum IFaxFileFormat
        {
            Unknown = -1,
            TIFF_MMR = 1,
            TIFF_MR = 2,
            TIFF_MH = 3,
            TIFF_JBIG = 4
        };

        #endregion
    }

}
