#region Using directives

using System;
using System.Collections.Generic;
using System.Reflection;
using log4net;

#endregion

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// <para>Used internaly to model IPSec IKE2.</para>
    /// </summary>
    //NOTE: This object should mutable
    public class IPSecIKE2 : BaseDeviceControllerType
    {
        //NOTE: diffieHellmanMode, ProtocolMode, SessionDataSize and SessionTime with string because 
        //      their hadrware imeplementation is mutual exclusive, so there is no question about values
        //      that can be turned ON at the same time.

        // Diffie Helman
        private string diffieHellmanMode;
        /// <summary>
        /// Nullable flags: null means the value was not read or not set, and Equals treats a null
        /// on either side as a match for that flag.
        /// </summary>
        private Boolean? _3des;
        private Boolean? aes;
        private Boolean? aes_cbc_192;
        private Boolean? aes_cbc_256;
        private Boolean? aes_gcm_128;
        private Boolean? aes_gcm_192;
        private Boolean? aes_gcm_256;
        private Boolean? aes_ctr;
        private Boolean? md5;
        private Boolean? sha1;
        private Boolean? sha_256;
        private Boolean? sha_384;
        private Boolean? sha_512;
        private Boolean? aes_xcbc;
        private Boolean? hash_aes_gcm_128;
        private Boolean? hash_aes_gcm_192;
        private Boolean? hash_aes_gcm_256;
        private Boolean? aes_gmac_128;
        private Boolean? aes_gmac_192;
        private Boolean? aes_gmac_256;

        /// <summary>
        /// These settings are kept as strings because the device allows only one choice of each at
        /// a time, so a single value covers them.
        /// </summary>
        private string pfsMode;
        private string protocolMode;
        private string sessionDataSize;
        private string sessionTime;
        private string lifetimeMeasurement;
        private string esn;

        //Refactoring ver1.2.0.0
        private List<string> listDeffieHellman = new List<string>();
        /// <summary>
        /// These lists hold earlier values for comparison. Clone gives the copy its own lists, so
        /// editing a clone's list leaves the source list as it was.
        /// </summary>
        private List<string> listLifetimeMeasurement = new List<string>();

        //Logger
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");


        /// <summary>
        /// Empty Constructor
        /// </summary>
        /// 
        public IPSecIKE2(){}
        /// <summary>
        /// Constructor.
        /// It creates a <code>IPSecIKE2</code> object
        /// </summary>
        /// <param name="diffieHellmanMode">Diffie Hellman mode</param>
        /// <param name="pfsMode">PFS mode</param>
        /// <param name="protocolMode">Protocol mode</param>
        /// <param name="sessionDataSize">Session data size</param>
        /// <param name="sessionTime">Session time. It is in minutes and only multiples of 10 are allowed</param>
        public IPSecIKE2(string diffieHellmanMode, string pfsMode, string protocolMode, string sessionDataSize, string sessionTime)
        {
            // Nothing here is validated. sessionTime is documented as minutes in multiples of 10,
            // but any string is stored as given.
            this.diffieHellmanMode = diffieHellmanMode;
            this.pfsMode = pfsMode;
            this.protocolMode = protocolMode;
            this.sessionDataSize = sessionDataSize;
            this.sessionTime = sessionTime;
        }
        /// <summary>
        /// Gets or sets the protocol mode
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string ProtocolMode
        {
            get { return protocolMode; }
            set { protocolMode = value; }
        }
        /// <summary>
        /// Gets or sets the session time
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string SessionTime
        {
            get { return sessionTime; }
            set { sessionTime = value; }
        }
        /// <summary>
        /// Gets or sets the session data size
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string SessionDataSize
        {
            get { return sessionDataSize; }
            set { sessionDataSize = value; }
        }
        /// <summary>
        /// Gets or sets the PFS mode
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string PFSMode
        {
            get { return pfsMode; }
            set { pfsMode = value; }
        }
        /// <summary>
        /// Gets or sets the Diffie Hellman mode
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string DiffieHellmanMode
        {
            get { return diffieHellmanMode; }
            set { diffieHellmanMode = value; }
        }
        /// <summary>
        /// List previous vaules of DiffieHellmanMode to comparing
        /// </summary>
        public List<string> ListDeffieHellman
        {
            get { return listDeffieHellman; }
            set { listDeffieHellman = value; }
        }
        /// <summary>
        /// List previous vaules of LifetimeMeasurement to comparing
        /// </summary>
        public List<string> ListLifetimeMeasurement
        {
            get { return listLifetimeMeasurement; }
            set { listLifetimeMeasurement = value; }
        }
        //Nullable values

        /// <summary>
        /// Gets or sets the 3DES mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? _3DES
        {
            get { return _3des; }
            set { _3des = value; }
        }
        /// <summary>
        /// Gets or sets the AES mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? AES
        {
            get { return aes; }
            set { aes = value; }
        }
        /// <summary>
        /// Gets or sets the AES 192 mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? AES_CBC_192
        {
            get { return aes_cbc_192; }
            set { aes_cbc_192 = value; }
        }
        /// <summary>
        /// Gets or sets the AES 256 mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? AES_CBC_256
        {
            get { return aes_cbc_256; }
            set { aes_cbc_256 = value; }
        }
        /// <summary>
        /// Gets or sets the AES GCM 128 mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? AES_GCM_128
        {
            get { return aes_gcm_128; }
            set { aes_gcm_128 = value; }
        }
        /// <summary>
        /// Gets or sets the AES GCM 192 mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? AES_GCM_192
        {
            get { return aes_gcm_192; }
            set { aes_gcm_192 = value; }
        }
        /// <summary>
        /// Gets or sets the AES GCM 256 mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? AES_GCM_256
        {
            get { return aes_gcm_256; }
            set { aes_gcm_256 = value; }
        }
        /// <summary>
        /// Gets or sets the AES XCBC mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? AES_XCBC
        {
            get { return aes_xcbc; }
            set { aes_xcbc = value; }
        }

        public Boolean? HASH_AES_GCM_128
        {
            get { return hash_aes_gcm_128; }
            set { hash_aes_gcm_128 = value; }
        }

        public Boolean? HASH_AES_GCM_192
        {
            get { return hash_aes_gcm_192; }
            set { hash_aes_gcm_192 = value; }
        }

        public Boolean? HASH_AES_GCM_256
        {
            get { return hash_aes_gcm_256; }
            set { hash_aes_gcm_256 = value; }
        }

        public Boolean? AES_GMAC_128
        {
            get { return aes_gmac_128; }
            set { aes_gmac_128 = value; }
        }

        public Boolean? AES_GMAC_192
        {
            get { return aes_gmac_192; }
            set { aes_gmac_192 = value; }
        }

        public Boolean? AES_GMAC_256
        {
            get { return aes_gmac_256; }
            set { aes_gmac_256 = value; }
        }
        /// <summary>
        /// Gets or sets the AES CTR mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? AES_CTR
        {
            get { return aes_ctr; }
            set { aes_ctr = value; }
        }
        /// <summary>
        /// Gets or sets the MD5 mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? MD5
        {
            get { return md5; }
            set { md5 = value; }
        }
        /// <summary>
        /// Gets or sets the SHA1 mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? SHA1
        {
            get { return sha1; }
            set { sha1 = value; }
        }
        /// <summary>
        /// Gets or sets the SHA256 mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? SHA256
        {
            get { return sha_256; }
            set { sha_256 = value; }
        }
        /// <summary>
        /// Gets or sets the SHA384 mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? SHA384
        {
            get { return sha_384; }
            set { sha_384 = value; }
        }
        /// <summary>
        /// Gets or sets the SHA512 mode
        /// </summary>
        /// <value>
        /// A <see cref="System.Boolean?"/> value
        /// </value>
        public Boolean? SHA512
        {
            get { return sha_512; }
            set { sha_512 = value; }
        }
        /// <summary>
        /// Gets or sets the Lifetime Measurement mode
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string LifetimeMeasurement
        {
            get
            {
                return lifetimeMeasurement;
            }
            set
            {
                lifetimeMeasurement = value;
            }
        }
        /// <summary>
        /// Gets or sets the ESN mode
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string ESN
        {
            get
            {
                return esn;
            }
            set
            {
                esn = value;
            }
        }
        /// <summary>
        /// <para>Allow to set a true or false value to an registered item using only its name</para>
        /// <para>If the item does not exited, it will be ignored.</para>
        /// </summary>
        /// <param name="name">Name of the item</param>
        /// <param name="register">Nullable Boolean value to set</param>
        /// 
        public void RegisterValue(string name, Boolean? register)
        {
            // A null or empty name is ignored.
            if (!string.IsNullOrEmpty(name))
            {
                // Only Boolean? properties whose name matches exactly, case-sensitively, are set.
                // An unknown name changes nothing and raises no error, so a misspelt name is lost
                // without notice.
                foreach (PropertyInfo item in typeof(IPSecIKE2).GetProperties())
                {
                    if (item.PropertyType == typeof(Boolean?) && item.Name.Equals(name))
                    {
                        item.SetValue(this, register, null);
                    }
                }
            }
        }

        /// <summary>
        /// <para>Allow to set a true or false value to an registered item using only its name</para>
        /// <para>If the item does not exited, it will be ignored.</para>
        /// <para>This method adds 'HASH_' prefix if name starts with 'AES_GCM'</para>
        /// </summary>
        /// <param name="name">Name of the item</param>
        /// <param name="register">Nullable Boolean value to set</param>
        /// 
        public void RegisterHashValue(string name, Boolean? register)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // Hash settings share names with the encryption flags. For example, "AES_GCM_128"
                // is routed to HASH_AES_GCM_128 rather than the cipher flag AES_GCM_128. Names
                // without that prefix pass through unchanged.
                if (name.StartsWith("AES_GCM"))
                {
                    name = "HASH_" + name;
                }
                RegisterValue(name, register);
            }
        }

        /// <summary>
        /// <para>Determines whether the specified <code>Object</code> is equal to the current <code>Object</code></para>
        /// <para>Equals method for IPSecIKE2 type is used when saving, to compare if the actual values</para>
        /// <para>have changed in order to be saved.</para>
        /// </summary>
        /// <param name="obj">A <code>Object</code> to be compared</param>
        /// <returns>A <see cref="System.Boolean"/> value if object is equal</returns>
        public override bool Equals(object obj)
        {
            // This is a "nothing to save" check rather than strict equality. Any field that is
            // null on either side counts as unchanged. An object of another type, or null,
            // compares as unequal.
            logger.Debug("IPSecIKE2.Equals() Started");
            bool result = false;
            if (obj is IPSecIKE2)
            {
                IPSecIKE2 _obj = (IPSecIKE2)obj;
                // Logging errors are swallowed so that a logging failure cannot change the
                // comparison result.
                try
                {
                    logger.DebugFormat("IPSecIKE2.Equals() DiffieHellmanMode value = {0} , this = {1}", _obj.DiffieHellmanMode, DiffieHellmanMode);
                    logger.DebugFormat("IPSecIKE2.Equals() ProtocolMode value = {0} , this = {1}", _obj.ProtocolMode, ProtocolMode);
                    logger.DebugFormat("IPSecIKE2.Equals() SessionDataSize value = {0} , this = {1}", _obj.SessionDataSize, SessionDataSize);
                    logger.DebugFormat("IPSecIKE2.Equals() SessionTime value = {0} , this = {1}", _obj.SessionTime, SessionTime);
                    logger.DebugFormat("IPSecIKE2.Equals() _3DES value = {0} , this = {1}", _obj._3DES, _3DES );
                    logger.DebugFormat("IPSecIKE2.Equals() AES value = {0} , this = {1}", _obj.AES, AES);
                    logger.DebugFormat("IPSecIKE2.Equals() MD5 value = {0} , this = {1}", _obj.MD5, MD5);
                    logger.DebugFormat("IPSecIKE2.Equals() SHA1 value = {0} , this = {1}", _obj.SHA1, SHA1);
                    logger.DebugFormat("IPSecIKE2.Equals() LifetimeMeasurement value = {0} , this = {1}", _obj.LifetimeMeasurement, LifetimeMeasurement );
                }catch{}
                // Requirement: PFS mode is ON - otherwise the DiffieHellmanMode should not be compared as it is not set
                result = "OFF".Equals(PFSMode) || ((null == DiffieHellmanMode || null == _obj.DiffieHellmanMode) || DiffieHellmanMode.Equals(_obj.DiffieHellmanMode));
                // PFSMode, ProtocolMode, LifetimeMeasurement and the hash flags below are checked
                // against this object's own values. The skip rules for the other fields also read
                // only this side, so a.Equals(b) can differ from b.Equals(a).
                result = result && ((null == PFSMode || null == _obj.PFSMode) || PFSMode.Equals(_obj.PFSMode));
                // Requirement: ESP or AH (ie not IPSEC) - ie protocol mode should be set
                result = result && ((null == ProtocolMode || null == _obj.ProtocolMode) || ProtocolMode.Equals(_obj.ProtocolMode));
                // Requirement: Session Data Size when LifetimeMeasurement is not Lifetime
                result = result && ("Lifetime".Equals(LifetimeMeasurement) || (null == SessionDataSize || null == _obj.SessionDataSize) || SessionDataSize.Equals(_obj.SessionDataSize));
                // Requirement: Session lifetime & session Data Size when LifetimeMeasurement is not Packet
                result = result && ((null == SessionTime || null == _obj.SessionTime) || SessionTime.Equals(_obj.SessionTime));

                // Requirement: Encryption algorithms when protocol mode
                result = result && ((!"AH".Equals(protocolMode) ? 
                            (_3DES == null || _obj._3DES == null ? true : _3DES.Equals(_obj._3DES)) : true) );

                // When this side's protocol mode is "AH", every encryption flag is skipped,
                // because only the hash settings below apply to AH.
                result = result && ((!"AH".Equals(protocolMode) ? 
                            (AES == null || _obj.AES == null ? true : AES.Equals(_obj.AES)) : true) );

                result = result && ((!"AH".Equals(protocolMode) ? 
                            (AES_CBC_192 == null || _obj.AES_CBC_192 == null ? true : AES_CBC_192.Equals(_obj.AES_CBC_192)) : true) );

                result = result && ((!"AH".Equals(protocolMode) ? 
                            (AES_CBC_256 == null || _obj.AES_CBC_256 == null ? true : AES_CBC_256.Equals(_obj.AES_CBC_256)) : true) );

                result = result && ((!"AH".Equals(protocolMode) ? 
                            (AES_GCM_128 == null || _obj.AES_GCM_128 == null ? true : AES_GCM_128.Equals(_obj.AES_GCM_128)) : true) );

                result = result && ((!"AH".Equals(protocolMode) ? 
                            (AES_GCM_192 == null || _obj.AES_GCM_192 == null ? true : AES_GCM_192.Equals(_obj.AES_GCM_192)) : true) );

                result = result && ((!"AH".Equals(protocolMode) ? 
                            (AES_GCM_256 == null || _obj.AES_GCM_256 == null ? true : AES_GCM_256.Equals(_obj.AES_GCM_256)) : true) );

                result = result && ((!"AH".Equals(protocolMode) ? 
                            (AES_CTR == null || _obj.AES_CTR == null ? true : AES_CTR.Equals(_obj.AES_CTR)) : true) );
                // Requirement: Hash algorithms 
                result = result && ((MD5 == null || _obj.MD5 == null ? true : MD5.Equals(_obj.MD5)));

                result = result && ((SHA1 == null || _obj.SHA1 == null ? true : SHA1.Equals(_obj.SHA1)));

                result = result && ((SHA256 == null || _obj.SHA256 == null ? true : SHA256.Equals(_obj.SHA256)));

                result = result && ((SHA384 == null || _obj.SHA384 == null ? true : SHA384.Equals(_obj.SHA384)));

                result = result && ((SHA512 == null || _obj.SHA512 == null ? true : SHA512.Equals(_obj.SHA512)));

                result = result && ((AES_XCBC == null || _obj.AES_XCBC == null ? true : AES_XCBC.Equals(_obj.AES_XCBC)));
                // Requirement: Hash function for AES-GCM & AES-GMAC
                
                result = result && ((HASH_AES_GCM_192 == null || _obj.HASH_AES_GCM_192 == null ? true : HASH_AES_GCM_192.Equals(_obj.HASH_AES_GCM_192)));

                result = result && ((HASH_AES_GCM_128 == null || _obj.HASH_AES_GCM_128 == null ? true : HASH_AES_GCM_128.Equals(_obj.HASH_AES_GCM_128)));  

                result = result && ((HASH_AES_GCM_256 == null || _obj.HASH_AES_GCM_256 == null ? true : HASH_AES_GCM_256.Equals(_obj.HASH_AES_GCM_256)));

                result = result && ((AES_GMAC_128 == null || _obj.AES_GMAC_128 == null ? true : AES_GMAC_128.Equals(_obj.AES_GMAC_128)));

                result = result && ((AES_GMAC_192 == null || _obj.AES_GMAC_192 == null ? true : AES_GMAC_192.Equals(_obj.AES_GMAC_192)));

                result = result && ((AES_GMAC_256 == null || _obj.AES_GMAC_256 == null ? true : AES_GMAC_256.Equals(_obj.AES_GMAC_256)));

                result = result && ((null == LifetimeMeasurement || null == _obj.LifetimeMeasurement) || LifetimeMeasurement.Equals(_obj.LifetimeMeasurement));

                result = result && ((null == ESN || null == _obj.ESN) || ESN.Equals(_obj.ESN));
            }
            logger.DebugFormat("IPSecIKE2.Equals() Finished. Result: {0}", result);
            return result;
        }

         /// <summary>
        /// Register IPSecIKE2 Implemented Properties
        /// </summary>
         protected override void Init()
         {
             // The names listed here are the properties the base type saves. Each must match a
             // property name exactly for it to be saved.
             savePropertiesNames.Add("DiffieHellmanMode");
             savePropertiesNames.Add("IkePhase2Mode");
             savePropertiesNames.Add("AES");
             savePropertiesNames.Add("_3DES");
             savePropertiesNames.Add("AES_CBC_192");
             savePropertiesNames.Add("AES_CBC_256");
             savePropertiesNames.Add("AES_GCM_128");
             savePropertiesNames.Add("AES_GCM_192");
             savePropertiesNames.Add("AES_GCM_256");
             savePropertiesNames.Add("AES_CTR");
             savePropertiesNames.Add("MD5");
             savePropertiesNames.Add("SHA1");
             savePropertiesNames.Add("SHA256");
             savePropertiesNames.Add("SHA384");
             savePropertiesNames.Add("SHA512");
             savePropertiesNames.Add("AES_XCBC");
             savePropertiesNames.Add("HASH_AES_GCM_128");
             savePropertiesNames.Add("HASH_AES_GCM_192");
             savePropertiesNames.Add("HASH_AES_GCM_256");
             savePropertiesNames.Add("AES_GMAC_128");
             savePropertiesNames.Add("AES_GMAC_192");
             savePropertiesNames.Add("AES_GMAC_256");
             savePropertiesNames.Add("ProtocolMode");
             savePropertiesNames.Add("SessionTime");
             savePropertiesNames.Add("SessionDataSize");
             savePropertiesNames.Add("PFSMode");
             savePropertiesNames.Add("LifetimeMeasurement");
             savePropertiesNames.Add("ESN");
         }

         public override object Clone()
         {
             // Lists are copied explicitly so the clone does not share them with this object.
             IPSecIKE2 copy = (IPSecIKE2)base.Clone();
             if (null != listDeffieHellman)
                 copy.listDeffieHellman = new List<string>(listDeffieHellman);

             if (null != listLifetimeMeasurement)
                 copy.listLifetimeMeasurement = new List<string>(listLifetimeMeasurement);

             return copy;
         }
    }
}
