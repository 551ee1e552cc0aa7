namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling
{
    /// <summary>
    /// Defines a class representing the fields of the Personal Model. 
    /// </summary>
    public class PersonalModel
    {
        /// <summary>
        /// Name field of the model. (Name of the person)
        /// </summary>
        private FieldDescription name;
        /// <summary>
        /// Subname field of the model. (Subname of the person)
        /// </summary>
        private FieldDescription subname;
        /// <summary>
        /// Recipient field of the model. (Recipient name of the person)
        /// </summary>
        private FieldDescription recipient;
        /// <summary>
        /// Company field of the model. (Company name of the person)
        /// </summary>
        private FieldDescription company;
        /// <summary>
        /// Department field of the model. (Department of the person)
        /// </summary>
        private FieldDescription department;
        /// <summary>
        /// Keisyou field of the model. (Keisyou of the person)
        /// </summary>
        private FieldDescription keisyou;
        /// <summary>
        /// Email field of the model. (Email address of the person)
        /// </summary>
        private FieldDescription email;
        /// <summary>
        /// FTPHostname field of the model. (FTP hostname of the person)
        /// </summary>
        private FieldDescription ftpHostname;
        /// <summary>
        /// FTPPath field of the model. (FTP path of the person)
        /// </summary>
        private FieldDescription ftpPath;
        /// <summary>
        /// FTPLogin field of the model. (FTP login of the person)
        /// </summary>
        private FieldDescription ftpLogin;
        /// <summary>
        /// FTPPassword field of the model. (FTP password of the person)
        /// </summary>
        private FieldDescription ftpPassword;
        /// <summary>
        /// FTPPort field of the model. (FTP port of the person)
        /// </summary>
        private FieldDescription ftpPort;
        /// <summary>
        /// SMBHostname field of the model. (SMB hostname of the person)
        /// </summary>
        private FieldDescription smbHostname;
        /// <summary>
        /// SMBPath field of the model. (SMB path of the person)
        /// </summary>
        private FieldDescription smbPath;
        /// <summary>
        /// SMBLogin field of the model. (SMB login of the person)
        /// </summary>
        private FieldDescription smbLogin;
        /// <summary>
        /// SMBPassword field of the model. (SMB password of the person)
        /// </summary>
        private FieldDescription smbPassword;
        /// <summary>
        /// SMBPort field of the model. (SMB port of the person)
        /// </summary>
        private FieldDescription smbPort;
        /// <summary>
        /// FaxNumber field of the model. (Fax number of the person)
        /// </summary>
        private FieldDescription faxNumber;
        /// <summary>
        /// FaxSpeed field of the model. (Fax speed of the person)
        /// </summary>
        private FieldDescription faxSpeed;
        /// <summary>
        /// FaxECM field of the model. (Fax ECM of the person)
        /// </summary>
        private FieldDescription faxECM;
        /// <summary>
        /// FaxSubaddress field of the model. (Fax sub-address of the person)
        /// </summary>
        private FieldDescription faxSubaddress;
        /// <summary>
        /// FaxPassword field of the model. (Fax password of the person)
        /// </summary>
        private FieldDescription faxPassword;
        /// <summary>
        /// FaxEncKey field of the model. (Fax enc key of the person)
        /// </summary>
        private FieldDescription faxEncKey;
        /// <summary>
        /// FaxEncBox field of the model. (Fax enc box of the person)
        /// </summary>
        private FieldDescription faxEncBox;
        /// <summary>
        /// FaxEncBoxNumber field of the model. (Fax enc box number of the person)
        /// </summary>
        private FieldDescription faxEncBoxNumber;
        /// <summary>
        /// IFaxAddress field of the model. (IFax address of the person)
        /// </summary>
        private FieldDescription iFaxAddress;
        /// <summary>
        /// IFaxMode field of the model. (IFax mode of the person)
        /// </summary>
        private FieldDescription iFaxMode;
        /// <summary>
        /// IFaxFileFormat field of the model. (IFax file format of the person)
        /// </summary>
        private FieldDescription iFaxFileFormat;
        /// <summary>
        /// IFaxSendResolution field of the model. (IFax send resolution of the person)
        /// </summary>
        private FieldDescription iFaxSendResolution;
        /// <summary>
        /// IFaxPapersize field of the model. (IFax paper size of the person)
        /// </summary>
        private FieldDescription iFaxPapersize;
        /// <summary>
        /// IFaxSendType field of the model. (IFax send type of the person)
        /// </summary>
        private FieldDescription iFaxSendType;

        /// <summary>
        /// Unlike the fields above, these four are plain integers rather than field descriptions,
        /// so they hold a single value per model instead of a description of an input field.
        /// </summary>
        private int faxCapability;
        /// <summary>
        /// Kept separate from faxCapability so that plain fax and internet fax support can be
        /// reported independently for the same model.
        /// </summary>
        private int iFaxCapability;
        /// <summary>
        /// Stored as a raw integer; the property below passes it through unchanged, so any meaning
        /// of particular values rests with the code that sets it.
        /// </summary>
        private int faxIndependent;
        /// <summary>
        /// Also a raw integer; nothing in this class ties it to the certificate calls on the
        /// controller interface.
        /// </summary>
        private int smimeCertificate;

        /// <summary>
        /// Get/Set Name of the person
        /// </summary>
        public FieldDescription Name
        {
            // Returns the stored reference itself, so changes made through the returned
            // description are seen by every holder of this model.
            get { return name; }
            // Accepts null without checking, so readers of Name must allow for an unset
            // description.
            set { name = value; }
        }
        /// <summary>
        /// Get/Set Subname of the person.
        /// </summary>
        public FieldDescription Subname
        {
            // Like every accessor here, this holds no validation and no change notification;
            // setting a value does not mark the address book as changed.
            get { return subname; }
            set { subname = value; }
        }
        /// <summary>
        /// Get/Set Recipient Name of the person.
        /// </summary>
        public FieldDescription Recipient
        {
            get { return recipient; }
            set { recipient = value; }
        }
        /// <summary>
        /// Get/Set Company of the person.
        /// </summary>
        public FieldDescription Company
        {
            get { return company; }
            set { company = value; }
        }
        /// <summary>
        /// Get/Set Department Name of the person.
        /// </summary>
        public FieldDescription Department
        {
            get { return department; }
            set { department = value; }
        }
        /// <summary>
        /// Get/Set Keisyou of the person.
        /// </summary>
        public FieldDescription Keisyou
        {
            get { return keisyou; }
            set { keisyou = value; }
        }
        /// <summary>
        /// Get/Set Email of the person.
        /// </summary>
        public FieldDescription Email
        {
            get { return email; }
            // The e-mail description is kept as given; no address format is checked at this level.
            set { email = value; }
        }
        /// <summary>
        /// Get/Set FTPHostname of the person.
        /// </summary>
        public FieldDescription FtpHostname
        {
            get { return ftpHostname; }
            set { ftpHostname = value; }
        }
        /// <summary>
        /// Get/Set FTPPath of the person.
        /// </summary>
        public FieldDescription FtpPath
        {
            get { return ftpPath; }
            set { ftpPath = value; }
        }
        /// <summary>
        /// Get/Set FTPLogin of the person.
        /// </summary>
        public FieldDescription FtpLogin
        {
            get { return ftpLogin; }
            set { ftpLogin = value; }
        }
        /// <summary>
        /// Get/Set FTPPassword of the person.
        /// </summary>
        public FieldDescription FtpPassword
        {
            get { return ftpPassword; }
            // The password description is stored and returned as is; this class applies no masking
            // or encoding.
            set { ftpPassword = value; }
        }
        /// <summary>
        /// Get/Set FTPPort of the person.
        /// </summary>
        public FieldDescription FtpPort
        {
            get { return ftpPort; }
            // The port is a field description rather than an integer, so any numeric range must be
            // enforced by whoever uses the description.
            set { ftpPort = value; }
        }
        /// <summary>
        /// Get/Set SMBHostname of the person.
        /// </summary>
        public FieldDescription SmbHostname
        {
            get { return smbHostname; }
            set { smbHostname = value; }
        }
        /// <summary>
        /// Get/Set SMBPath of the person.
        /// </summary>
        public FieldDescription SmbPath
        {
            get { return smbPath; }
            set { smbPath = value; }
        }
        /// <summary>
        /// Get/Set SMBLogin of the person.
        /// </summary>
        public FieldDescription SmbLogin
        {
            get { return smbLogin; }
            set { smbLogin = value; }
        }
        /// <summary>
        /// Get/Set SMBPassword of the person.
        /// </summary>
        public FieldDescription SmbPassword
        {
            get { return smbPassword; }
            // Stored exactly as set, the same as the FTP password field.
            set { smbPassword = value; }
        }
        /// <summary>
        /// Get/Set SMBPort of the person.
        /// </summary>
        public FieldDescription SmbPort
        {
            get { return smbPort; }
            // As with the FTP port, no range check is done here.
            set { smbPort = value; }
        }
        /// <summary>
        /// Get/Set FaxNumber of the person.
        /// </summary>
        public FieldDescription FaxNumber
        {
            get { return faxNumber; }
            // The fax number is kept as a description, so digit rules are left to the consumer.
            set { faxNumber = value; }
        }
        /// <summary>
        /// Get/Set FaxSpeed of the person.
        /// </summary>
        public FieldDescription FaxSpeed
        {
            get { return faxSpeed; }
            set { faxSpeed = value; }
        }
        /// <summary>
        /// Get/Set FaxECM of the person.
        /// </summary>
        public FieldDescription FaxECM
        {
            get { return faxECM; }
            set { faxECM = value; }
        }
        /// <summary>
        /// Get/Set FaxSubaddress of the person.
        /// </summary>
        public FieldDescription FaxSubaddress
        {
            get { return faxSubaddress; }
            set { faxSubaddress = value; }
        }
        /// <summary>
        /// Get/Set FaxPassword of the person.
        /// </summary>
        public FieldDescription FaxPassword
        {
            get { return faxPassword; }
            set { faxPassword = value; }
        }
        /// <summary>
        /// Get/Set EncKey of the person.
        /// </summary>
        public FieldDescription FaxEncKey
        {
            get { return faxEncKey; }
            // The key description is stored unchanged; which keys are valid is decided through the
            // controller's list of available encryption keys, not here.
            set { faxEncKey = value; }
        }
        /// <summary>
        /// Get/Set EncBox of the person.
        /// </summary>
        public FieldDescription FaxEncBox
        {
            get { return faxEncBox; }
            set { faxEncBox = value; }
        }
        /// <summary>
        /// Get/Set EncBoxNumber of the person.
        /// </summary>
        public FieldDescription FaxEncBoxNumber
        {
            get { return faxEncBoxNumber; }
            // Stored independently of FaxEncBox, so the two can be set inconsistently; nothing
            // here keeps them in step.
            set { faxEncBoxNumber = value; }
        }



        /// <summary>
        /// Get/Set IFaxAddress of the person.
        /// </summary>
        public FieldDescription IFaxAddress
        {
            get { return iFaxAddress; }
            // The internet fax fields are separate from the e-mail field, so the same person can
            // hold different addresses for each.
            set { iFaxAddress = value; }
        }
        /// <summary>
        /// Get/Set IFaxMode of the person.
        /// </summary>
        public FieldDescription IFaxMode
        {
            get { return iFaxMode; }
            set { iFaxMode = value; }
        }
        /// <summary>
        /// Get/Set IFaxFileFormat of the person.
        /// </summary>
        public FieldDescription IFaxFileFormat
        {
            get { return iFaxFileFormat; }
            set { iFaxFileFormat = value; }
        }
        /// <summary>
        /// Get/Set IFaxSendResolution of the person.
        /// </summary>
        public FieldDescription IFaxSendResolution
        {
            get { return iFaxSendResolution; }
            set { iFaxSendResolution = value; }
        }
        /// <summary>
        /// Get/Set IFaxPapersize of the person.
        /// </summary>
        public FieldDescription IFaxPapersize
        {
            get { return iFaxPapersize; }
            set { iFaxPapersize = value; }
        }
        /// <summary>
        /// Get/Set IFaxSendType of the person.
        /// </summary>
        public FieldDescription IFaxSendType
        {
            get { return iFaxSendType; }
            set { iFaxSendType = value; }
        }

        /// <summary>
        /// Get/Set FaxCapability of the person.
        /// </summary>
        public int FaxCapability
        {
            get { return faxCapability; }
            // Any integer is accepted, including zero and negatives; there is no range check.
            set { faxCapability = value; }
        }

        /// <summary>
        /// Get/Set IFaxCapability of the person.
        /// </summary>
        public int IFaxCapability
        {
            get { return iFaxCapability; }
            // Independent of FaxCapability; setting one never changes the other.
            set { iFaxCapability = value; }
        }

        /// <summary>
        /// Get/Set FaxIndependent of the person.
        /// </summary>
        public int FaxIndependent
        {
            get { return faxIndependent; }
            // Stored as given, with no link to the fax capability values.
            set { faxIndependent = value; }
        }

        /// <summary>
        /// Get/Set SmimeCertificate of the person.
        /// </summary>
        public int SmimeCertificate
        {
            get { return smimeCertificate; }
            // Stored as given; no certificate is loaded or validated when this is set.
            set { smimeCertificate = value; }
        }
    }
}
