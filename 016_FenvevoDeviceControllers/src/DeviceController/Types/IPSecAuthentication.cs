#region Using directives

using System;
using System.Collections.Generic;
using log4net;

#endregion


namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// <para>Used internally to model IPSec Authentication.</para>
    /// <para>The data are stored in SharedKey property if the AuthenticationMode is PreSharedKey.</para>
    /// <para>The data are store in Id property if AuthenticationMode is ID.</para>
    /// </summary>
    //NOTE: This object should mutable
    public class IPSecAuthentication : BaseDeviceControllerType
    {
        //NOTE: IdType is a string because this implementation is mutual exclusive

        private string authenticationMode;
        /// <summary>
        /// Which of SharedKey or Id carries data depends on AuthenticationMode, but both are stored
        /// and compared independently.
        /// </summary>
        private string sharedKey;        
        private string expirationVerification;
        private string idType;
        private string id;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public IPSecAuthentication()
        {
        }

        /// <summary>
        /// Gets or sets the authentication mode
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string AuthenticationMode
        {
            get
            {
                return authenticationMode;
            }
            set
            {
                authenticationMode = value;
            }
        }
        /// <summary>
        /// Gets or sets the Shared Key 
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string SharedKey
        {
            get
            {
                return sharedKey;
            }
            set
            {
                sharedKey = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ID type
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string IdType
        {
            get
            {
                return idType;
            }
            set
            {
                idType = value;
            }
        }

        public List<string> ListIdType
        {
            get
            {
                return listIdType;
            }
            set
            {
                listIdType = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID 
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value
        /// </value>
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// ListIdType is not in the saved names and is not compared in Equals. Clone copies it so
        /// the clone gets its own list.
        /// </summary>
        private List<string> listIdType = new List<string>();

        /// <summary>
        /// Register IPSecAuthentication Implemented Properties
        /// </summary>
        protected override void Init()
        {
            savePropertiesNames.Add("AuthenticationMode");
            savePropertiesNames.Add("SharedKey"); 
            savePropertiesNames.Add("IdType");
            savePropertiesNames.Add("Id");

        }

        public override object Clone()
        {
            // The list is copied after the base clone so the clone has its own ListIdType.
            IPSecAuthentication copy = (IPSecAuthentication)base.Clone();
            if (null != listIdType)
                copy.listIdType = new List<string>(listIdType);

            return copy;
        }

        /// <summary>
        /// Equals method for IPSecAuthenticationype type is used when saving, to compare if the actual values
        /// have changed in order to be saved.
        /// </summary>
        public override bool Equals(object obj)
        {
            logger.Debug("IPSecAuthentication.Equals() Started");
            bool result = false;
            if (obj is IPSecAuthentication)
            {
                IPSecAuthentication _obj = (IPSecAuthentication)obj;
                // A field that is null on either side counts as unchanged, so a partially read
                // object compares equal to a fully set one.
                result = (null == AuthenticationMode || null == _obj.AuthenticationMode) || AuthenticationMode.Equals(_obj.AuthenticationMode);
                result = result && ((null == SharedKey || null == _obj.SharedKey) || SharedKey.Equals(_obj.SharedKey));
                result = result && ((null == IdType || null == _obj.IdType) || IdType.Equals(_obj.IdType));
                result = result && ((null == Id || null == _obj.Id) || Id.Equals(_obj.Id));
            }
            logger.DebugFormat("IPSecAuthentication.Equals() Finished. Result: {0}", result);
            return result;
        }

        /// <summary>
        /// Defines a default logger.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

    }
}
