/*
 * Holds the connection settings for one device being upgraded. One address is fanned out into FTP,
 * SNMP, TCP and SOAP parameter objects built at construction, alongside a model name and a retry
 * count. Setting Address later rewrites the address on whichever parameter objects are held at
 * that moment, so replacements assigned through the setters also follow it.
 */
using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;


namespace Fenvevo.Device.Controllers.FirmwareController
{
    public class UpgradeTarget
    {
        private string address = null;
        private FtpParams ftpParams = null;
        private SnmpParams snmpParams = null;
        private TcpParams tcpParams = null;
        private SoapParams soapParams = null;
        private string modelName = null;
        private int retries = 5;

        public UpgradeTarget(string address)
        {
            this.address = address;
            snmpParams = new SnmpParams(address);
            tcpParams = new TcpParams(address);
            // FTP is given the standard control port 21; the other protocols take only the
            // address.
            ftpParams = new FtpParams(address, 21);
            soapParams = new SoapParams(address);
        }


        public string Address
        {
            get { return address; }
            // All four parameter objects must be non-null here, because each one is updated in
            // place. An object assigned through its own setter keeps its own address until Address
            // is set again.
            set 
            { 
                address = value;
                snmpParams.Address = address;
                tcpParams.Address = address;
                ftpParams.Address = address;
                soapParams.Address = address;
            }
        }

        public int Retries
        {
            get { return retries; }
            set { retries = value; }
        }

        public FtpParams FtpParams
        {
            get { return ftpParams; }
            set { ftpParams = value; }
        }

        public TcpParams TcpParams
        {
            get { return tcpParams; }
            set { tcpParams = value; }
        }

        public SnmpParams SnmpParams
        {
            get { return snmpParams; }
            set { snmpParams = value; }
        }

        public SoapParams SoapParams
        {
            get { return soapParams; }
            set { soapParams = value; }
        }


        public string ModelName
        {
            get
            {
                return modelName;
            }
            set
            {
                modelName = value;
            }
        }


    }
}
