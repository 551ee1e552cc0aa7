/*
 * Describes one mailbox: its ID, name, password lock state, job count, used size and a pending
 * password change. Serialize and Deserialize move the ID, name and password to and from XML
 * attributes, with the password stored in protected form through the shared password protector.
 * Clone gives a field-by-field copy, which fully separates the copy from the original because
 * every field is a value type or an immutable string.
 */
using System;
using System.Xml;

using log4net;

using Fenvevo.Core.Security.Protection;

namespace Fenvevo.Device.Controllers.DeviceVMBController.ValueObjects
{
	public class VMBValue : ICloneable
	{
		#region PasswordLockType enum
		
		/// <summary>
		/// Deserialize only ever produces Enabled or Disabled; Unknown is the default value 0.
		/// </summary>
		public enum PasswordLockType
		{
			Unknown = 0,
			Enabled = 1,
			Disabled = 2
		}
		
		#endregion PasswordLockType enum
		
		private const string ATTRIBUTE_NAME_id = "id";
		private const string ATTRIBUTE_NAME_name = "name";
		private const string ATTRIBUTE_NAME_newPassword = "password";

        /// <summary>
        /// Taken once when the type is first used, and shared by all instances for Serialize and
        /// Deserialize.
        /// </summary>
        private static IPasswordProtector protector = ProtectionService.Instance.PasswordProtector;

		private int iD;
        private string name;
        private PasswordLockType passwordLock;
        private int numberOfJobs;
        private long usedSize;
		private int newPassword;
		private int oldPassword;

		public VMBValue()
        {
        }
		
		public VMBValue(int iD, string name, PasswordLockType passwordLock, int numberOfJobs, long usedSize, int newPassword, int oldPassword)
		{
			this.iD = iD;
			this.name = name;
			this.passwordLock = passwordLock;
			this.numberOfJobs = numberOfJobs;
			this.usedSize = usedSize;
			this.newPassword = newPassword;
			this.oldPassword = oldPassword;
		}
		
		#region Properties
		public int ID
		{
			get
			{
				return this.iD;
			}
			set
			{
				this.iD = value;
			}
		}
        
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
        
		public PasswordLockType PasswordLock
		{
			get
			{
				return this.passwordLock;
			}
			set
			{
				this.passwordLock = value;
			}
		}
        
		public int NumberOfJobs
		{
			get
			{
				return this.numberOfJobs;
			}
			set
			{
				this.numberOfJobs = value;
			}
		}
        
		public long UsedSize
		{
			get
			{
				return this.usedSize;
			}
			set
			{
				this.usedSize = value;
			}
		}		
		
		public int NewPassword
		{
			get
			{
				return this.newPassword;
			}
			set
			{
				this.newPassword = value;
			}
		}

		public int OldPassword
		{
			get
			{
				return this.oldPassword;
			}
			set
			{
				this.oldPassword = value;
			}
		}
		#endregion Properties
		 
		public void Serialize(XmlNode node)
	    {
			SetXmlAttributeValue(node, ATTRIBUTE_NAME_id, iD.ToString());
			SetXmlAttributeValue(node, ATTRIBUTE_NAME_name, name);
			// The password is written as the protected form of its decimal text; the old password,
			// lock state, job count and size are not written.
			SetXmlAttributeValue(node, ATTRIBUTE_NAME_newPassword, protector.Protect(newPassword.ToString()));
	    }

		public void Deserialize(XmlNode node)
		{
			// A missing id attribute gives null, and int.Parse then throws, because this line is
			// outside the try block.
			iD = int.Parse(GetXmlAttributeValue(node, ATTRIBUTE_NAME_id));
			name = GetXmlAttributeValue(node, ATTRIBUTE_NAME_name);
			try
			{
				// Any failure here, such as a missing attribute, a value the protector cannot
				// unprotect or non-numeric text, is logged, and the password becomes 0.
				newPassword = int.Parse(protector.Unprotect(GetXmlAttributeValue(node, ATTRIBUTE_NAME_newPassword)));
			}
			catch(Exception exc)
			{
				Log.log.Error("VMBValue->Deserialize Excpetion : ", exc);
				Log.log.Error("VMBValue->Deserialize Cannot unprotect password for VMB with " + iD + " ID. The passwrod is set to '0' (password Disabled)");
				newPassword = 0;
			} 
			oldPassword = 0;
			// The lock state is derived from the password: any non-zero value means Enabled, and 0
			// means Disabled.
			if (newPassword != 0)
				passwordLock = PasswordLockType.Enabled;
			else
				passwordLock = PasswordLockType.Disabled;
			// Job count and used size are not stored in the XML, so they reset to 0.
			numberOfJobs = 0;
			usedSize = 0L;
		}
		
		public static XmlAttribute SetXmlAttributeValue(XmlNode node, string attributeName, string attributeValue)
		{
			XmlAttribute xmlAttribute = node.OwnerDocument.CreateAttribute(attributeName);
			xmlAttribute.Value = attributeValue;
			node.Attributes.Append(xmlAttribute);
			return xmlAttribute;
		}
		
		public static string GetXmlAttributeValue(XmlNode node, string attributeName)
		{
			XmlAttribute xmlAttribute = node.Attributes[attributeName];
			if (xmlAttribute	== null)
				return null;
			                         
			return xmlAttribute.Value;

		}
		
		public static bool GetBoolXmlAttributeValue(XmlNode node, string attributeName)
		{
			XmlAttribute xmlAttribute = node.Attributes[attributeName];
			if (xmlAttribute	== null)
				return false;
			                         
			// bool.Parse accepts true or false in any letter case and throws FormatException on
			// any other text; a missing attribute means false.
			return bool.Parse(xmlAttribute.Value);

		}
		
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		
		
	}
}
