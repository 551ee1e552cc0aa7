#region Using directives

using System;
using log4net;

#endregion


namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// <para>Used internaly to model IPSec Manual Key.</para>
    /// <para>The encryption key is set to EncryptionKeyForInbound and EncryptionKeyForOutbound</para>
    /// <para>If the Encryption Mode is ESP + Integrity</para>.
    /// <para>The Authentication key is set to AuthenticationKeyForInbound and AuthenticationKeyForOutbound</para>
    /// <para>If the EncryptionMode is ESP</para>.
    /// <para>If the EncryptionMode is AH the authentication key is taken from the EncryptionKeyForInbound</para>
    /// <para>and EncryptionKeyForOutbound</para>.
    /// </summary>
    //NOTE: This object should mutable
    public class IPSecManualKey : BaseDeviceControllerType
    {
        private string protocolMode;
        private string hashMode;
        private string encryptionMode;
        private string spiFormat;
        private string spiForInbound;
        private string spiForOutbound;
        private string keyFormat;
        /// <summary>
        /// These keys are used according to EncryptionMode. Authentication keys apply for ESP. For
        /// AH, the authentication key travels in the EncryptionKey fields, so the EncryptionKey
        /// fields may hold authentication data.
        /// </summary>
        private string authenticationKeyForInbound;
        private string authenticationKeyForOutbound;
        private string encryptionKeyForInbound;
        private string encryptionKeyForOutbound;

        /// <summary>
        /// Gets or sets the encryption mode
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string ProtocolMode
        {
            get
            {
                return protocolMode;
            }
            set
            {
                protocolMode = value;
            }
        }
        /// <summary>
        /// Gets or sets the hash mode
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string HashMode
        {
            get
            {
                return hashMode;
            }
            set
            {
                hashMode = value;
            }
        }
        /// <summary>
        /// Gets or sets the encryption mode
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string EncryptionMode
        {
            get
            {
                return encryptionMode;
            }
            set
            {
                encryptionMode = value;
            }
        }
        /// <summary>
        /// Gets or sets the spi format
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string SpiFormat
        {
            get
            {
                return spiFormat;
            }
            set
            {
                spiFormat = value;
            }
        }
        /// <summary>
        /// Gets or sets the spi for inbound
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string SpiForInbound
        {
            get
            {
                return spiForInbound;
            }
            set
            {
                spiForInbound = value;
            }
        }
        /// <summary>
        /// Gets or sets the spi for outbound
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string SpiForOutbound
        {
            get
            {
                return spiForOutbound;
            }
            set
            {
                spiForOutbound = value;
            }
        }
        /// <summary>
        /// Gets or sets the key format
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string KeyFormat
        {
            get
            {
                return keyFormat;
            }
            set
            {
                keyFormat = value;
            }
        }
        /// <summary>
        /// Gets or sets the authentication key for inbound
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string AuthenticationKeyForInbound
        {
            get
            {
                return authenticationKeyForInbound;
            }
            set
            {
                authenticationKeyForInbound = value;
            }
        }
        /// <summary>
        /// Gets or sets the authentication key for outbound
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string AuthenticationKeyForOutbound
        {
            get
            {
                return authenticationKeyForOutbound;
            }
            set
            {
                authenticationKeyForOutbound = value;
            }
        }
        /// <summary>
        /// Gets or sets the encryption key for inbound
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string EncryptionKeyForInbound
        {
            get
            {
                return encryptionKeyForInbound;
            }
            set
            {
                encryptionKeyForInbound = value;
            }
        }
        /// <summary>
        /// Gets or sets the encryption key for outbound
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string EncryptionKeyForOutbound
        {
            get
            {
                return encryptionKeyForOutbound;
            }
            set
            {
                encryptionKeyForOutbound = value;
            }
        }

        /// <summary>
        /// Register IPSec ManualKey Implemented Properties
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("ProtocolMode");
            savePropertiesNames.Add("HashMode");
            savePropertiesNames.Add("EncryptionMode");
            savePropertiesNames.Add("SpiFormat");
            savePropertiesNames.Add("SpiForInbound");
            savePropertiesNames.Add("SpiForOutbound");
            savePropertiesNames.Add("KeyFormat");
            savePropertiesNames.Add("AuthenticationKeyForInbound");
            savePropertiesNames.Add("AuthenticationKeyForOutbound");
            savePropertiesNames.Add("EncryptionKeyForInbound");
            savePropertiesNames.Add("EncryptionKeyForOutbound");
        }

        public override object Clone()
        {
            // All fields are strings, so the base clone is enough and no deep copy is needed.
            IPSecManualKey copy = (IPSecManualKey)base.Clone();

            return copy;
        }

        /// <summary>
        /// Equals method for IPSecManualKeyype type is used when saving, to compare if the actual values
        /// have changed in order to be saved.
        /// </summary>
        public override bool Equals(object obj)
        {
            logger.Debug("IPSecManualKey.Equals() Started");
            bool result = false;
            if (obj is IPSecManualKey)
            {
                IPSecManualKey _obj = (IPSecManualKey)obj;
                // A field that is null on either side is treated as a match. Only fields set on
                // both sides and different make the result false and cause a save.
                result = (null == ProtocolMode || null == _obj.ProtocolMode) || ProtocolMode.Equals(_obj.ProtocolMode);
                result = result && ((null == HashMode || null == _obj.HashMode) || HashMode.Equals(_obj.HashMode));
                result = result && ((null == EncryptionMode || null == _obj.EncryptionMode) || EncryptionMode.Equals(_obj.EncryptionMode));
                result = result && ((null == SpiFormat || null == _obj.SpiFormat) || SpiFormat.Equals(_obj.SpiFormat));
                result = result && ((null == SpiForInbound || null == _obj.SpiForInbound) || SpiForInbound.Equals(_obj.SpiForInbound));
                result = result && ((null == SpiForOutbound || null == _obj.SpiForOutbound) || SpiForOutbound.Equals(_obj.SpiForOutbound));
                result = result && ((null == KeyFormat || null == _obj.KeyFormat) || KeyFormat.Equals(_obj.KeyFormat));
                result = result && ((null == AuthenticationKeyForInbound || null == _obj.AuthenticationKeyForInbound) || AuthenticationKeyForInbound.Equals(_obj.AuthenticationKeyForInbound));
                result = result && ((null == AuthenticationKeyForOutbound || null == _obj.AuthenticationKeyForOutbound) || AuthenticationKeyForOutbound.Equals(_obj.AuthenticationKeyForOutbound));
                result = result && ((null == EncryptionKeyForInbound || null == _obj.EncryptionKeyForInbound) || EncryptionKeyForInbound.Equals(_obj.EncryptionKeyForInbound));
                result = result && ((null == EncryptionKeyForOutbound || null == _obj.EncryptionKeyForOutbound) || EncryptionKeyForOutbound.Equals(_obj.EncryptionKeyForOutbound));
            }
            logger.DebugFormat("IPSecManualKey.Equals() Finished. Result: {0}", result);
            return result;
        }

        /// <summary>
        /// Defines a default logger.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
    }
}
