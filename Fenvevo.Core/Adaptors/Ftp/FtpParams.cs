namespace Fenvevo.Core.Adaptors.Ftp
{
    /// <summary>
    /// FTP settings of a device (port 21, user admin unless set).
    /// </summary>
    public class FtpParams : BaseParams
    {
        public FtpParams(string address) : this(address, 21) { }

        public FtpParams(string address, int port) : base(address)
        {
            Port = port;
            User = "admin";
            Timeout = 30000;
        }

        public int Port { get; set; }
        public string User { get; set; }
        public string Pass { get; set; }
    }
}
