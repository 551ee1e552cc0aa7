/*
 * Sends a SOAP request over HTTP and turns the reply into either a typed object or an exception.
 * Invoke posts the envelope, reads the body whatever the status, loads it as XML and takes the
 * first element inside Body. A Fault becomes SoapClientException, other problems become
 * KmwsdlDeserializationException, and otherwise Read maps the element onto responseType by
 * reflection. Read, Member and Simple recurse through nested objects and arrays, following
 * XmlSerializer attributes for names. The current field is shared between Invoke and CancelAsync
 * for the length of one call.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Fenvevo.Core.Adaptors.Soap
{
    /// <summary>
    /// Base of the device web-service proxies: posts a SoapRequest's envelope to Url and reads the
    /// response element into the proxy's response type. Elements and attributes are matched by
    /// local name only, since the devices' namespaces differ from the proxies'.
    /// </summary>
    public class SoapClientService : IDisposable
    {
        /// <summary>
        /// Set only while Invoke is sending or waiting, so CancelAsync has something to abort; a
        /// second Invoke running on the same instance replaces it.
        /// </summary>
        private HttpWebRequest current;

        public SoapClientService(string url)
        {
            Url = url;
            Timeout = 100000;
        }

        public string Url { get; set; }

        /// <summary>Milliseconds.</summary>
        public int Timeout { get; set; }

        /// <summary>A proxy holds no connection between calls, so there is nothing to release.</summary>
        public void Dispose()
        {
        }

        /// <summary>Aborts the request under way, if any.</summary>
        public void CancelAsync(object userState)
        {
            HttpWebRequest r = current;
            if (r != null)
                r.Abort();
        }

        public object Invoke(SoapRequest request, Type responseType)
        {
            HttpWebRequest http = (HttpWebRequest)WebRequest.Create(Url);
            http.Method = "POST";
            http.ContentType = "text/xml; charset=utf-8";
            // Trailing slashes are trimmed before joining, so namespace urn:a/ and operation
            // getStatus give the quoted action urn:a/getStatus.
            http.Headers["SOAPAction"] = "\"" + request.Namespace.TrimEnd('/') + "/" + request.Operation + "\"";
            // Applies to both connecting and reading; a zero or negative Timeout is raised to 1
            // ms.
            http.Timeout = http.ReadWriteTimeout = Math.Max(1, Timeout);
            // A 3xx answer is not followed, so it reaches the checks below as an ordinary reply.
            http.AllowAutoRedirect = false;
            if (Url.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
                http.ServerCertificateValidationCallback = (s, c, ch, e) => true; // devices use self-signed certificates
            byte[] body = Encoding.UTF8.GetBytes(request.ToXml());
            string text;
            int status;
            // Set before the request stream is opened, so a cancel covers sending as well as
            // waiting; the finally block clears it on every path.
            current = http;
            try
            {
                using (Stream s = http.GetRequestStream())
                    s.Write(body, 0, body.Length);
                using (HttpWebResponse resp = (HttpWebResponse)http.GetResponse())
                {
                    status = (int)resp.StatusCode;
                    text = ReadAll(resp);
                }
            }
            catch (WebException e)
            {
                // HttpWebRequest throws for 4xx and 5xx statuses, yet the body is still needed
                // because a SOAP Fault usually arrives with such a status.
                HttpWebResponse resp = e.Response as HttpWebResponse;
                if (resp == null)
                {
                    // Without a response, certificate and TLS failures get their own exception
                    // type; timeouts, aborts and other transport errors propagate unchanged.
                    if (e.Status == WebExceptionStatus.TrustFailure || e.Status == WebExceptionStatus.SecureChannelFailure)
                        throw new HTTPSSoapClientException(e.Message, e);
                    throw;
                }
                status = (int)resp.StatusCode;
                text = ReadAll(resp);
                resp.Close();
            }
            finally
            {
                current = null;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(text);
            }
            catch (XmlException e)
            {
                throw new KmwsdlDeserializationException("not a SOAP answer", "HTTP Error: " + status + " " + text, e);
            }
            XmlElement content = FirstElement(Child(doc.DocumentElement, "Body"));
            if (content == null)
                throw new KmwsdlDeserializationException("no SOAP body", "HTTP Error: " + status + " " + text, null);
            // The Fault check comes before the status check, so an HTTP 500 carrying a Fault
            // reports the device's message and code rather than the bare status.
            if (content.LocalName == "Fault")
                throw Fault(content);
            if (status >= 300)
                throw new KmwsdlDeserializationException("HTTP status " + status, "HTTP Error: " + status + " " + text, null);
            if (responseType == null)
                return null; // a call without an answer (finishDownload, moveDoc)
            try
            {
                return Read(content, responseType);
            }
            catch (Exception e)
            {
                // Any failure while mapping, from a malformed number to a missing constructor, is
                // wrapped together with the raw reply text.
                throw new KmwsdlDeserializationException("cannot read " + responseType.Name + ": " + e.Message, text, e);
            }
        }

        private static string ReadAll(HttpWebResponse resp)
        {
            using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                return r.ReadToEnd();
        }

        /// <summary>faultstring (1.1) or Reason/Text (1.2); the first number in the detail is the code.</summary>
        private static SoapClientException Fault(XmlElement fault)
        {
            XmlElement reason = Child(fault, "faultstring") ?? Child(fault, "Reason");
            string message = reason != null ? reason.InnerText.Trim() : fault.InnerText.Trim();
            int code = -1;
            XmlElement detail = Child(fault, "detail") ?? Child(fault, "Detail");
            // A failed TryParse sets the out variable to 0, hence the reset to -1. For example,
            // text nodes error then 17 give code 17, and no numeric node leaves -1.
            if (detail != null)
                foreach (XmlNode n in detail.SelectNodes(".//text()"))
                    if (int.TryParse(n.Value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
                        break;
                    else
                        code = -1;
            return new SoapClientException(message, code);
        }

        private static XmlElement FirstElement(XmlNode parent)
        {
            if (parent == null) return null;
            foreach (XmlNode n in parent.ChildNodes)
                if (n is XmlElement) return (XmlElement)n;
            return null;
        }

        private static XmlElement Child(XmlNode parent, string localName)
        {
            if (parent == null) return null;
            // Only direct children are searched, and the first match wins.
            foreach (XmlNode n in parent.ChildNodes)
                if (n is XmlElement && n.LocalName == localName) return (XmlElement)n;
            return null;
        }

        /// <summary>An element as the given type: a simple value from its text, an object member by
        /// member (element or attribute of the member's local name), arrays from their items.</summary>
        internal static object Read(XmlElement el, Type type)
        {
            Type nullable = Nullable.GetUnderlyingType(type);
            if (nullable != null)
                type = nullable;
            if (IsSimple(type))
                return Simple(el.InnerText, type);
            // The true argument allows a non-public parameterless constructor.
            object obj = Activator.CreateInstance(type, true);
            foreach (MemberInfo m in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                FieldInfo f = m as FieldInfo;
                PropertyInfo p = m as PropertyInfo;
                // Public fields and writable, non-indexed public properties are filled, except
                // those marked XmlIgnore.
                if ((f == null && (p == null || !p.CanWrite || p.GetIndexParameters().Length > 0)) || m.IsDefined(typeof(XmlIgnoreAttribute), true))
                    continue;
                Type mt = f != null ? f.FieldType : p.PropertyType;
                object value = Member(el, m, mt);
                // A member absent from the XML keeps whatever the constructor gave it, and its
                // Specified companion is left alone.
                if (value == null)
                    continue;
                if (f != null) f.SetValue(obj, value); else p.SetValue(obj, value, null);
                // Follows XmlSerializer's convention: when Count was found, a public
                // CountSpecified field or writable property is set to true.
                MemberInfo[] specified = type.GetMember(m.Name + "Specified");
                if (specified.Length == 1 && specified[0] is FieldInfo)
                    ((FieldInfo)specified[0]).SetValue(obj, true);
                else if (specified.Length == 1 && specified[0] is PropertyInfo && ((PropertyInfo)specified[0]).CanWrite)
                    ((PropertyInfo)specified[0]).SetValue(obj, true, null);
            }
            return obj;
        }

        private static object Member(XmlElement el, MemberInfo m, Type mt)
        {
            if (m.IsDefined(typeof(XmlTextAttribute), true))
                return IsSimple(mt) ? Simple(el.InnerText, mt) : null;
            XmlAttributeAttribute attr = (XmlAttributeAttribute)Attribute.GetCustomAttribute(m, typeof(XmlAttributeAttribute));
            if (attr != null)
            {
                // The attribute is matched by local name, so any namespace prefix on it is
                // ignored; a missing attribute leaves the member unset.
                string name = string.IsNullOrEmpty(attr.AttributeName) ? m.Name : attr.AttributeName;
                foreach (XmlAttribute a in el.Attributes)
                    if (a.LocalName == name) return Simple(a.Value, mt);
                return null;
            }
            XmlElementAttribute named = (XmlElementAttribute)Attribute.GetCustomAttribute(m, typeof(XmlElementAttribute));
            // Name precedence: XmlArray's name first, then XmlElement's name, then the member
            // name.
            string elementName = named != null && !string.IsNullOrEmpty(named.ElementName) ? named.ElementName : m.Name;
            XmlArrayAttribute arrayName = (XmlArrayAttribute)Attribute.GetCustomAttribute(m, typeof(XmlArrayAttribute));
            if (arrayName != null && !string.IsNullOrEmpty(arrayName.ElementName))
                elementName = arrayName.ElementName;
            if (mt.IsArray && mt != typeof(byte[]))
            {
                // [XmlElement] arrays repeat the element; others (XmlSerializer's default) wrap the items.
                XmlNode holder = el;
                if (named == null)
                {
                    holder = Child(el, elementName);
                    if (holder == null) return null;
                    elementName = null;
                }
                ArrayList items = new ArrayList();
                // With XmlElement, the items are the children of el named elementName. Without it,
                // every element child of the wrapper counts whatever its name, so a wrapper Items
                // holding a and b gives two items.
                foreach (XmlNode n in holder.ChildNodes)
                    if (n is XmlElement && (elementName == null || n.LocalName == elementName))
                        items.Add(Read((XmlElement)n, mt.GetElementType()));
                // An [XmlElement] array with no matching children stays unset, while an empty
                // wrapper yields an empty array.
                if (items.Count == 0 && elementName != null) return null;
                return items.ToArray(mt.GetElementType());
            }
            XmlElement child = Child(el, elementName);
            return child == null ? null : Read(child, mt);
        }

        private static bool IsSimple(Type t)
        {
            // object counts as simple, so an untyped member receives the element's text as a
            // string.
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(byte[]) || t == typeof(object);
        }

        private static object Simple(string text, Type t)
        {
            text = text ?? "";
            // Strings keep their whitespace; every other type is read from trimmed text.
            if (t == typeof(string) || t == typeof(object)) return text;
            if (t == typeof(byte[])) return Convert.FromBase64String(text.Trim());
            text = text.Trim();
            if (t == typeof(bool)) return XmlConvert.ToBoolean(text);
            // RoundtripKind keeps the kind, so a value ending in Z comes back as a UTC DateTime.
            if (t == typeof(DateTime)) return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
            if (t.IsEnum)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    XmlEnumAttribute e = (XmlEnumAttribute)Attribute.GetCustomAttribute(f, typeof(XmlEnumAttribute));
                    // An exact match wins first, on the XmlEnum name or on the field name where
                    // there is none. Enum.Parse then tries the text case-insensitively, which also
                    // accepts a numeric value such as 2.
                    if ((e != null ? e.Name : f.Name) == text) return f.GetValue(null);
                }
                return Enum.Parse(t, text, true);
            }
            // The invariant culture makes 1.5 parse the same whatever the machine's locale.
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }
    }
}
