/*
 * Converts between the device's array of SECURE_PROTOCOLS_HASH_TYPE values and a Hash object with
 * "On" strings for Sha1 and Sha2, in both directions, and compares two Hash values. Initialize
 * only stores the property, and the conversions never read it. Both conversions log any exception
 * and return null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using log4net;
using System.Xml;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
	internal class HashConvertor: IPropertyConvertor
	{
		private DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty;

		#region IPropertyConvertor members

		/// <summary>
		/// convertorData is ignored.
		/// </summary>
		public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
		{
			this.kmwsProperty = kmwsProperty;
		}

		private const string SPECIFIED = "Specified";

        /// <summary>
        /// Each SHA1 or SHA2 in the array sets the matching field to "On"; a type not in the array
        /// leaves its field as the new Hash has it. A value that is not such an array fails inside
        /// the loop and comes back as null.
        /// </summary>
        public object Vo2Ui(object value)
        {
            Types.Hash hash = new Types.Hash();
            if (value == null)
                return null;

            try
            {
				SECURE_PROTOCOLS_HASH_TYPE[] arrlshs = value as SECURE_PROTOCOLS_HASH_TYPE[];
				foreach (SECURE_PROTOCOLS_HASH_TYPE protocol in arrlshs)
				{
					switch (protocol)
					{
                        case SECURE_PROTOCOLS_HASH_TYPE.SHA1:
							hash.Sha1 = "On"; break;
						case SECURE_PROTOCOLS_HASH_TYPE.SHA2:
							hash.Sha2 = "On"; break;
					}
				}

            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("fenvevo.log").Error("Exception in TLSVersionConvertor.Vo2Ui()", ex);
                return null;
            }
            return hash;
        }

        /// <summary>
        /// Only the exact string "On" adds a type, so "Off" or null adds nothing and a Hash with
        /// both off yields an empty array, not null. A value that is not a Hash fails and returns
        /// null.
        /// </summary>
        public object Ui2Vo(object value)
        {
			List<SECURE_PROTOCOLS_HASH_TYPE> hashProtocols = new List<SECURE_PROTOCOLS_HASH_TYPE>();
            
            if (value == null)
				return null;

			try
            {
				if ((value as Hash).Sha1 != null)
				{
				if ((value as Hash).Sha1.Equals("On"))
					hashProtocols.Add(SECURE_PROTOCOLS_HASH_TYPE.SHA1);
				}
                
				if ((value as Hash).Sha2 != null)
				{
					if ((value as Hash).Sha2.Equals("On"))
						hashProtocols.Add(SECURE_PROTOCOLS_HASH_TYPE.SHA2);
				}
			
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("fenvevo.log").Error("Exception in TLSVersionConvertor.Ui2Vo()", ex);
                return null;
            }
			return hashProtocols.ToArray();
        }

		/// <summary>
		/// A set value of "Off" matches a device value of "Off" or null; any other set value, null
		/// included, needs exact equality. Example: set Sha1 "Off" with device Sha1 null gives
		/// true, but set Sha1 "On" with device null gives false. Both fields must match.
		/// </summary>
		public static bool Compare(object deviceValue, object setValue)
		{
			if ((deviceValue == null) && (setValue == null))
				return true;

			if ((deviceValue == null) || (setValue == null))
				return false;

			if (!(deviceValue is Types.Hash) ||
				!(setValue is Types.Hash))
				return false;

			Types.Hash deviceHash = deviceValue as Types.Hash;
			Types.Hash setHash = setValue as Types.Hash;

			bool reSha1 = (setHash.Sha1 == "Off") ? (((deviceHash.Sha1 == null) && (setHash.Sha1 == "Off")) || (deviceHash.Sha1 == "Off" && setHash.Sha1 == "Off")) : deviceHash.Sha1 == setHash.Sha1;
			bool reSha2 = (setHash.Sha2 == "Off") ? (((deviceHash.Sha2 == null) && (setHash.Sha2 == "Off")) || (deviceHash.Sha2 == "Off" && setHash.Sha2 == "Off")) : deviceHash.Sha2 == setHash.Sha2;

			if (reSha1 == false)
				return false;

			if (reSha2 == false)
				return false;

			return true;
		}

		#endregion
	}
}
