/*
 * Saves selected properties of derived device controller types to XML through reflection and loads
 * them back. Subclasses fill three name lists in Init, which the constructor calls. GetXmlElement
 * writes each listed property as a child element with a "value" attribute, running the second and
 * third lists through the string or password protector first. ParceXmlElement reverses this by
 * unprotecting each matching child's first attribute and parsing it into the property's type.
 * Clone copies the object but gives the copy its own lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
using Fenvevo.Core.Security.Protection;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public abstract class BaseDeviceControllerType: ICloneable
    {
		/// <summary>
		/// Attribute name that AddElement writes; ParceXmlElement reads the first attribute by
		/// position, not by this name.
		/// </summary>
		private const String VALUE = "value";

        /// <summary>
        /// Names of public properties saved as plain text; subclasses add them in Init, and
        /// GetProperty only finds public instance properties.
        /// </summary>
        protected List<String> savePropertiesNames;
        /// <summary>
        /// Names of properties saved after passing through the string protector.
        /// </summary>
        protected List<String> savePropertiesNamesWithStringProtector;
        /// <summary>
        /// Names of properties saved after passing through the password protector.
        /// </summary>
        protected List<String> savePropertiesNamesWithPasswordProtector;

        /// <summary>
        /// Taken once from the ProtectionService singleton at construction; clones share the same
        /// instances.
        /// </summary>
        private IStringProtector stringProtector;
        private IPasswordProtector passwordProtector;

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        public BaseDeviceControllerType()
        {
            savePropertiesNames = new List<string>();
            savePropertiesNamesWithStringProtector = new List<string>();
            savePropertiesNamesWithPasswordProtector = new List<string>();
            stringProtector = ProtectionService.Instance.StringProtector;
            passwordProtector = ProtectionService.Instance.PasswordProtector;

            // Init runs inside the base constructor, before any derived constructor body, so
            // subclass state set in that body is not yet available here; the lists already exist.
            Init();
        }

        protected abstract void Init();

        /// <summary>
        /// Returns null for null input, otherwise appends to and returns the same element, writing
        /// plain, then string-protected, then password-protected properties in list order. A
        /// property that is missing, null or fails protection is logged and left out, so it keeps
        /// its old value on a later load.
        /// </summary>
        public virtual XmlElement GetXmlElement(XmlElement childXmlElement)
        {
            if (childXmlElement == null)
                return childXmlElement;

            foreach (String name in savePropertiesNames)
            {
                PropertyInfo p = GetType().GetProperty(name);
                if (p == null)
                {
                    log.Error(String.Format("BaseDeviceControllerType: GetXmlElement(): Cant find property {0}", name));
                    continue;
                }
                // value.ToString() gives "True"/"False" for booleans, which Boolean.Parse accepts
                // again when loading.
                Object value = p.GetValue(this, null);
                if (value == null)
                {
                    log.Error(String.Format("BaseDeviceControllerType: GetXmlElement(): Value == null. Property name {0}", name));
                    continue;
                }
                AddElement(name, value.ToString(), childXmlElement);
            }

            foreach (String name in savePropertiesNamesWithStringProtector)
            {
                PropertyInfo p = GetType().GetProperty(name);
                if (p == null)
                {
                    log.Error(String.Format("BaseDeviceControllerType: GetXmlElement(): Cant find property {0}", name));
                    continue;
                }
                Object value = p.GetValue(this, null);
                if (value == null)
                {
                    log.Error(String.Format("BaseDeviceControllerType: GetXmlElement(): Value == null. Property name {0}", name));
                    continue;
                }
                try
                {
                    // The protected string replaces the raw value, so only the protected text
                    // reaches the XML.
                    value = stringProtector.Protect(value.ToString());
                }
                catch (Exception ex)
                {
                    log.Error(String.Format("BaseDeviceControllerType: GetXmlElement(): Exeption.Message {0}", ex.Message));
                    log.Error(String.Format("BaseDeviceControllerType: GetXmlElement(): Exeption.StackTrace {0}", ex.StackTrace));
                    continue;
                }
                AddElement(name, value.ToString(), childXmlElement);
            }

            foreach (String name in savePropertiesNamesWithPasswordProtector)
            {
                PropertyInfo p = GetType().GetProperty(name);
                if (p == null)
                {
                    log.Error(String.Format("BaseDeviceControllerType: GetXmlElement(): Cant find property {0}", name));
                    continue;
                }
                Object value = p.GetValue(this, null);
                if (value == null)
                {
                    log.Error(String.Format("BaseDeviceControllerType: GetXmlElement(): Value == null. Property name {0}", name));
                    continue;
                }
                try
                {
                    value = passwordProtector.Protect(value.ToString());
                }
                catch (Exception ex)
                {
                    log.Error(String.Format("BaseDeviceControllerType: GetXmlElement(): Exeption.Message {0}", ex.Message));
                    log.Error(String.Format("BaseDeviceControllerType: GetXmlElement(): Exeption.StackTrace {0}", ex.StackTrace));
                    continue;
                }
                AddElement(name, value.ToString(), childXmlElement);
            }

			return childXmlElement;
        }

		/// <summary>
		/// Matches the exact, case-sensitive member name; any unknown string, such as "copy", falls
		/// back to COPY.
		/// </summary>
		private HomeMenuMainFunctionalityAreaItemType getHomeMenuItem(String str)
		{
			foreach(HomeMenuMainFunctionalityAreaItemType item in Enum.GetValues(typeof(HomeMenuMainFunctionalityAreaItemType)))
				if(item.ToString().Equals(str))
					return item;
			return HomeMenuMainFunctionalityAreaItemType.COPY;
		}

        /// <summary>
        /// Only children whose element name appears in one of the three lists are read; others are
        /// ignored, and listed properties with no matching child keep their current values.
        /// </summary>
        public virtual void ParceXmlElement(XmlElement xmlElement)
        {
            if (xmlElement == null)
                return;
            foreach (XmlElement child in xmlElement.ChildNodes)
            {
                if (savePropertiesNames.Contains(child.Name) || savePropertiesNamesWithStringProtector.Contains(child.Name) || savePropertiesNamesWithPasswordProtector.Contains(child.Name))
                {
                    PropertyInfo p = GetType().GetProperty(child.Name);
                    if (p == null)
                        continue;
                    Object value = null;

                    // The string list is checked before the password list, so a name in both is
                    // unprotected with the string protector.
                    if (savePropertiesNamesWithStringProtector.Contains(child.Name))
                    {
                        try
                        {
                            // Reads the first attribute whatever its name.
                            value = stringProtector.Unprotect(child.Attributes[0].Value);
                        }
                        catch (ProtectionException)
                        {
                            // A ProtectionException with a value present yields an empty string;
                            // with a null value the child is skipped.
                            if (child.Attributes[0].Value != null)
                                value = "";
                            else
                                continue;
                        }
                    }
                    else if (savePropertiesNamesWithPasswordProtector.Contains(child.Name))
                    {
                        try
                        {
                            value = passwordProtector.Unprotect(child.Attributes[0].Value);
                        }
                        catch (ProtectionException)
                        {
                            if (child.Attributes[0].Value != null)
                                value = "";
                            else
                                continue;
                        }
                    }
                    else
                    {
                        value = child.Attributes[0].Value;
                    }

                    try
                    {
                        // Empty or malformed text makes Boolean.Parse, Int32.Parse or UInt32.Parse
                        // throw, which the catch below logs; Boolean? instead uses TryParse, so
                        // "abc" sets null rather than failing. A boxed Int32 or UInt32 also sets
                        // the nullable forms of those types.
                        if (p.PropertyType == typeof(Boolean))
                            p.SetValue(this, Boolean.Parse((String)value), null);
                        else if (p.PropertyType == typeof(Boolean?))
                        {
                            bool b;
                            p.SetValue(this, Boolean.TryParse((String)value, out b) ? b : (Boolean?)null, null);
                        }
                        else if (p.PropertyType == typeof(Int32) || p.PropertyType == typeof(Int32?))
                            p.SetValue(this, Int32.Parse((String)value), null);
                        else if (p.PropertyType == typeof(UInt32) || p.PropertyType == typeof(UInt32?))
                            p.SetValue(this, UInt32.Parse((String)value), null);
                        else if (p.PropertyType == typeof(HomeMenuMainFunctionalityAreaItemType))
                            p.SetValue(this, getHomeMenuItem(value.ToString()), null);
                        else
                            p.SetValue(this, (String)value, null);
                    }
                    catch (Exception e)
                    {
                        // A failed conversion only skips this child; the property keeps its prior
                        // value and later children are still read.
                        log.Error("Cast value fail "+e.Message.ToString());
                        continue;
                    }
                }
            }
        }

		/// <summary>
		/// Creates the element in the owning document of the given element; for example, name
		/// "Port" with value "8080" appends &lt;Port value="8080"/&gt;. The name must be a valid
		/// XML name or CreateElement throws.
		/// </summary>
		protected void AddElement(String name, String value, XmlElement child)
		{
			XmlElement e = child.OwnerDocument.CreateElement(name);
			XmlAttribute attribute = child.OwnerDocument.CreateAttribute(VALUE);
			attribute.Value = value;
			e.Attributes.Append(attribute);
			child.AppendChild(e);
		}

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so reference-type property values and the
        /// protectors are shared. The three lists are replaced with copies so that changes to one
        /// object's lists don't reach the other. Init is not run again for the copy.
        /// </summary>
        public virtual object Clone()
        {
            BaseDeviceControllerType childObj = (BaseDeviceControllerType)this.MemberwiseClone();
            childObj.savePropertiesNames = new List<string>(this.savePropertiesNames);
            childObj.savePropertiesNamesWithStringProtector = new List<string>(this.savePropertiesNamesWithStringProtector);
            childObj.savePropertiesNamesWithPasswordProtector = new List<string>(this.savePropertiesNamesWithPasswordProtector);
            return childObj;
        }
    }
}
