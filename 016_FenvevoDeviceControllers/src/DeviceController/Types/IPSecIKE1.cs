/*
 * Holds one IKE phase 1 setting set: a Diffie-Hellman mode, phase 1 mode and lifetime as strings,
 * a list of Diffie-Hellman entries, and nullable cipher and hash flags where null means "not
 * given". RegisterValue sets a flag by its property name through reflection. Equals treats any
 * value missing on either side as a match. Init adds the saved property names to the inherited
 * savePropertiesNames collection. Clone gives the copy its own list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class IPSecIKE1: Fenvevo.Device.Controllers.DeviceController.Types.BaseDeviceControllerType
    {
        #region Fields

        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");


        private String diffieHellmanMode;
        /// <summary>
        /// Starts empty rather than null, but the setter accepts null, which is why Clone checks
        /// for it.
        /// </summary>
        private List<String> listDeffieHellman = new List<String>();
        /// <summary>
        /// Each flag is tri-state: null means unspecified and is skipped by Equals, so only true
        /// and false ever decide a comparison.
        /// </summary>
        private Boolean ? _3des;
        private  Boolean ? aes;
        private  Boolean ? aes_cbc_192;
        private  Boolean ? aes_cbc_256;
        private  Boolean ? md5;
        private  Boolean ? sha1;
        private  Boolean ? sha_256;
        private  Boolean ? sha_384;
        private  Boolean ? sha_512;
        private  Boolean ? aes_xcbc;        
        private String ikePhase1Mode;
        private String lifeTime;

        #endregion

        #region Constructors

        public IPSecIKE1()
        {
        }

        /// <summary>
        /// Leaves every cipher and hash flag null and the list empty.
        /// </summary>
        public IPSecIKE1(String diffieHellmanMode, String lifeTime, String ikePhase1Mode)
        {
           
            this.diffieHellmanMode  = diffieHellmanMode;
            this.lifeTime           = lifeTime;
            this.ikePhase1Mode      = ikePhase1Mode;
        }

        #endregion

        #region Properties

        public String DiffieHellmanMode 
        {
            get { return diffieHellmanMode; }
            set { diffieHellmanMode = value; }
        }

        public List<String> ListDeffieHellman
        {
            get { return listDeffieHellman; }
            set { listDeffieHellman = value; }
        }

        public String LifeTime
        {
            get { return lifeTime; }
            set { lifeTime = value; }
        }

        public String IkePhase1Mode
        {
            get { return ikePhase1Mode; }
            set { ikePhase1Mode = value; }
        }

        public Boolean ? _3DES
        {
            get { return _3des; }
            set { _3des = value; }
        }

        public Boolean? AES
        {
            get { return aes; }
            set { aes = value; }
        }

        public Boolean? AES_CBC_192
        {
            get { return aes_cbc_192; }
            set { aes_cbc_192 = value; }
        }

        public Boolean? AES_CBC_256
        {
            get { return aes_cbc_256; }
            set { aes_cbc_256 = value; }
        }

        public Boolean? MD5
        {
            get { return md5; }
            set { md5 = value; }
        }

        public Boolean? SHA1
        {
            get { return sha1; }
            set { sha1 = value; }
        }

        public Boolean? SHA256
        {
            get { return sha_256; }
            set { sha_256 = value; }
        }

        public Boolean? SHA384
        {
            get { return sha_384; }
            set { sha_384 = value; }
        }

        public Boolean? SHA512
        {
            get { return sha_512; }
            set { sha_512 = value; }
        }

        public Boolean? AES_XCBC
        {
            get { return aes_xcbc; }
            set { aes_xcbc = value; }
        }

        #endregion

        /// <summary>
        /// Matches public properties by exact, case-sensitive name, and only those of type
        /// Boolean?; a string property name, an unknown name, or a null or empty name changes
        /// nothing and raises no error. For example, RegisterValue("SHA1", true) sets sha1 to true,
        /// "sha1" sets nothing, and RegisterValue("MD5", null) clears md5 back to unspecified.
        /// </summary>
        public void RegisterValue(String name, Boolean? register) {
            if (!String.IsNullOrEmpty(name))
            {
                PropertyInfo[] properties = typeof(IPSecIKE1).GetProperties();
                foreach (PropertyInfo propInfo in properties)
                {
                    if (propInfo.PropertyType == typeof(System.Nullable<bool>) && propInfo.Name.Equals(name))
                    {
                        propInfo.SetValue(this, register, null);
                    }
                }

            }
        }

        /// <summary>
        /// Returns false for null or any object that is not an IPSecIKE1. Every field is compared
        /// only when both sides hold a value, so an instance with all values null equals any other.
        /// For example, MD5 true against MD5 null passes, while MD5 true against false fails.
        /// ListDeffieHellman is not compared.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            logger.Debug("IPSecIKE1.Equals() Started");
            Boolean equal = false;
            if (obj is IPSecIKE1)
            {
                IPSecIKE1 p = (IPSecIKE1)obj;
                // Only the first seven fields are logged, and any exception from logging is
                // swallowed so the comparison below still runs.
                try
                {
                    logger.DebugFormat("IPSecIKE1.Equals() DiffieHellmanMode value = {0} , this = {1}", p.DiffieHellmanMode, DiffieHellmanMode);
                    logger.DebugFormat("IPSecIKE1.Equals() IkePhase1Mode value = {0} , this = {1}", p.IkePhase1Mode, IkePhase1Mode);
                    logger.DebugFormat("IPSecIKE1.Equals() LifeTime value = {0} , this = {1}", p.LifeTime, LifeTime);
                    logger.DebugFormat("IPSecIKE1.Equals() _3DES value = {0} , this = {1}", p._3DES, _3DES);
                    logger.DebugFormat("IPSecIKE1.Equals() AES value = {0} , this = {1}", p.AES, AES);
                    logger.DebugFormat("IPSecIKE1.Equals() MD5 value = {0} , this = {1}", p.MD5, MD5);
                    logger.DebugFormat("IPSecIKE1.Equals() SHA1 value = {0} , this = {1}", p.SHA1, SHA1);
                }
                catch 
                { }             
                     
                // Uses plain assignment to start the result, and every later line narrows it with
                // &=, so this line must stay first. Strings are compared ordinally and
                // case-sensitively.
                equal = (DiffieHellmanMode != null && p.DiffieHellmanMode != null) ? DiffieHellmanMode == p.DiffieHellmanMode : true;
                equal &= (IkePhase1Mode != null && p.IkePhase1Mode != null) ? IkePhase1Mode == p.IkePhase1Mode : true;
                equal &= (LifeTime != null && p.LifeTime != null) ? LifeTime == p.LifeTime : true;
                equal &= (_3DES.HasValue && p._3DES.HasValue) ? _3DES.Value == p._3DES.Value : true;
                equal &= (AES.HasValue && p.AES.HasValue) ? AES.Value == p.AES.Value : true;
                equal &= (MD5.HasValue && p.MD5.HasValue) ? MD5.Value == p.MD5.Value : true;
                equal &= (SHA1.HasValue && p.SHA1.HasValue) ? SHA1.Value == p.SHA1.Value : true;
                equal &= (AES_CBC_192.HasValue && p.AES_CBC_192.HasValue) ? AES_CBC_192.Value == p.AES_CBC_192.Value : true;
                equal &= (AES_CBC_256.HasValue && p.AES_CBC_256.HasValue) ? AES_CBC_256.Value == p.AES_CBC_256.Value : true;
                equal &= (SHA256.HasValue && p.SHA256.HasValue) ? SHA256.Value == p.SHA256.Value : true;
                equal &= (SHA384.HasValue && p.SHA384.HasValue) ? SHA384.Value == p.SHA384.Value : true;
                equal &= (SHA512.HasValue && p.SHA512.HasValue) ? SHA512.Value == p.SHA512.Value : true;
                equal &= (AES_XCBC.HasValue && p.AES_XCBC.HasValue) ? AES_XCBC.Value == p.AES_XCBC.Value : true;                
            }
            logger.DebugFormat("IPSecIKE1.Equals() Finished. Result: {0}", equal);
            return equal;
        }

        #region Methods

        /// <summary>
        /// Lists thirteen names, which must match the property names exactly, including "_3DES".
        /// ListDeffieHellman is not among them.
        /// </summary>
        protected override void Init()
        {		
            savePropertiesNames.Add("DiffieHellmanMode");
            savePropertiesNames.Add("LifeTime");
            savePropertiesNames.Add("IkePhase1Mode");
            savePropertiesNames.Add("AES");
            savePropertiesNames.Add("_3DES");
            savePropertiesNames.Add("AES_CBC_192");
            savePropertiesNames.Add("AES_CBC_256");
            savePropertiesNames.Add("MD5");
            savePropertiesNames.Add("SHA1");            
            savePropertiesNames.Add("SHA256");            
            savePropertiesNames.Add("SHA384");            
            savePropertiesNames.Add("SHA512");            
            savePropertiesNames.Add("AES_XCBC");
        }


        /// <summary>
        /// Casts the base result, so base.Clone must produce an IPSecIKE1 or an
        /// InvalidCastException follows.
        /// </summary>
        public override Object Clone()
        {
            IPSecIKE1 clone = (IPSecIKE1)base.Clone();
            // Copies the list so adding to or removing from the clone's list leaves the original
            // untouched. The strings are shared, but they are immutable. A null list is left as
            // the base clone set it.
            if (listDeffieHellman != null)
                clone.listDeffieHellman = new List<String>(listDeffieHellman);

            return clone;
        }

        #endregion
    }
}
