/*
 * Holds the settings for a KM WSDL connection: port, timeout, and flags for using WSDL and SSL.
 * The constructor sets fixed defaults, ToString prints the settings as name = value lines, and
 * Clone returns an independent copy.
 */
using System;
namespace Fenvevo.Device.Services.DeviceConnection.ValueObjects
{
    /// <summary>
    /// Оболочка для информации - данные KM WSDL
    /// </summary>
    public class ConnectionKMWSDLInfo : System.ICloneable
    {

        private int wsdlPort;

        private int wsdlTimeout;

        private bool useWSDL;

        private bool useSSL;

        public ConnectionKMWSDLInfo()
        {
            // A new instance uses port 9090 and timeout 100, with both flags off.
            wsdlPort = 9090;
            wsdlTimeout = 100;
            useSSL = false;
            useWSDL = false;
        }

        /// <summary>
        /// Порт
        /// </summary>
        public int WsdlPort
        {
            get
            {
                return wsdlPort;
            }
            set
            {
                // Any int is stored as given, including zero or negative values.
                wsdlPort = value;
            }
        }

        /// <summary>
        /// Таймаут
        /// </summary>
        public int WsdlTimeout
        {
            get
            {
                return wsdlTimeout;
            }
            set
            {
                wsdlTimeout = value;
            }
        }

        /// <summary>
        /// Использовать KMWSDL
        /// </summary>
        public bool UseWSDL
        {
            get
            {
                return useWSDL;
            }
            set
            {
                useWSDL = value;
            }
        }

        /// <summary>
        /// Использовать SSL
        /// </summary>
        public bool UseSSL
        {
            get
            {
                return useSSL;
            }
            set
            {
                useSSL = value;
            }
        }

        public override string ToString()
        {
            string res = String.Empty;

            // Each line ends with Environment.NewLine, so the result has a trailing line break;
            // the defaults start with "wsdl.wsdlPort = 9090", and bool values print as "True" or
            // "False".
            res += "wsdl.wsdlPort = " + wsdlPort.ToString() + Environment.NewLine;
            res += "wsdl.wsdlTimeout = " + wsdlTimeout.ToString() + Environment.NewLine;
            res += "wsdl.useWSDL = " + useWSDL.ToString() + Environment.NewLine;
            res += "wsdl.useSSL = " + useSSL.ToString() + Environment.NewLine;

            return res;
        }

        #region ICloneable Members

        public object Clone()
        {
            // All four fields are value types, so the shallow copy shares no state with the
            // original.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
