/*
 * Builds a SOAP 1.1 envelope as text for one operation call. Each addParam call serializes one
 * parameter at once into an XML fragment and appends it to a list, so parameters appear in the
 * body in the order they were added. ToXml then wraps that list in the operation element, and adds
 * a header with the user token when one was given. Serializers are cached per type, element name
 * and namespace in a static dictionary that all requests share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Fenvevo.Core.Adaptors.Soap
{
    /// <summary>
    /// One SOAP operation call: the operation element (prefix:op in its namespace), its parameters
    /// in order, and the user token from login_system, sent in the header.
    /// </summary>
    public class SoapRequest
    {
        public const string ENVELOPE_NS = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Keyed by type, root name and namespace, because an XmlSerializer built with a root
        /// attribute is bound to that root. Building one is costly, so each is made once and
        /// reused; the dictionary is shared across threads, hence the lock in Serializer.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        private readonly List<string> parameters = new List<string>();

        public SoapRequest(string operation) : this(null, operation, null, null) { }

        public SoapRequest(string prefix, string operation) : this(prefix, operation, null, null) { }

        public SoapRequest(string prefix, string operation, string @namespace) : this(prefix, operation, @namespace, null) { }

        public SoapRequest(string prefix, string operation, string @namespace, string userToken)
        {
            // An empty or null prefix becomes ns1, so the operation and header elements always
            // have a prefix to use when a namespace is set.
            Prefix = string.IsNullOrEmpty(prefix) ? "ns1" : prefix;
            Operation = operation;
            // Null becomes empty, which ToXml reads as no namespace: the operation element is then
            // written without a prefix.
            Namespace = @namespace ?? "";
            UserToken = userToken;
        }

        public string Prefix { get; private set; }
        public string Operation { get; private set; }
        public string Namespace { get; private set; }
        public string UserToken { get; private set; }

        /// <summary>A parameter in the operation's namespace.</summary>
        public void addParam(string name, object value)
        {
            addParam(Prefix, Namespace, name, value);
        }

        /// <summary>A parameter element prefix:name in namespace ns holding value (a simple value,
        /// an enum or a proxy object, written as XmlSerializer writes it).</summary>
        public void addParam(string prefix, string ns, string name, object value)
        {
            if (string.IsNullOrEmpty(ns))
                prefix = ""; // a prefix cannot name the empty namespace: such elements are written unprefixed
            if (value == null)
            {
                // A null value is written as an empty element and never goes through
                // XmlSerializer. With a prefix the element declares its own namespace, e.g. prefix
                // ns1, ns urn:x, name id gives <ns1:id xmlns:ns1="urn:x"/>.
                parameters.Add(prefix.Length == 0 ? "<" + name + "/>" : "<" + prefix + ":" + name + " xmlns:" + prefix + "=\"" + Escape(ns) + "\"/>");
                return;
            }
            // The value's runtime type picks the serializer, not a declared type, so a derived
            // proxy object is written with its own members under the element name given.
            XmlSerializer ser = Serializer(value.GetType(), name, ns ?? "");
            StringBuilder sb = new StringBuilder();
            // OmitXmlDeclaration keeps the fragment free of an <?xml?> line, which could not
            // appear inside the body.
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                // Mapping only this one prefix keeps the default xsi and xsd declarations out of
                // the fragment and makes the root use the chosen prefix, or no prefix when ns is
                // empty.
                XmlSerializerNamespaces names = new XmlSerializerNamespaces();
                names.Add(prefix, ns ?? "");
                ser.Serialize(w, value, names);
            }
            parameters.Add(sb.ToString());
        }

        private static XmlSerializer Serializer(Type type, string name, string ns)
        {
            string key = type.AssemblyQualifiedName + "|" + name + "|" + ns;
            lock (serializers)
            {
                XmlSerializer s;
                if (!serializers.TryGetValue(key, out s))
                    serializers[key] = s = new XmlSerializer(type, new XmlRootAttribute(name) { Namespace = ns });
                return s;
            }
        }

        private static string Escape(string s)
        {
            return SecurityElementEscape(s ?? "");
        }

        private static string SecurityElementEscape(string s)
        {
            // Escapes the characters that matter in element text and in a double-quoted attribute
            // value. The & goes first so that the entities added after it are not escaped a second
            // time.
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>The whole SOAP 1.1 envelope.</summary>
        public string ToXml()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<SOAP-ENV:Envelope xmlns:SOAP-ENV=\"").Append(ENVELOPE_NS).Append("\">");
            // The header is written only when a user token was given; its usertoken and token
            // elements sit in the operation's namespace under the same prefix.
            if (UserToken != null)
            {
                sb.Append("<SOAP-ENV:Header><").Append(Prefix).Append(":usertoken xmlns:").Append(Prefix).Append("=\"").Append(Escape(Namespace)).Append("\">");
                sb.Append("<").Append(Prefix).Append(":token>").Append(Escape(UserToken)).Append("</").Append(Prefix).Append(":token>");
                sb.Append("</").Append(Prefix).Append(":usertoken></SOAP-ENV:Header>");
            }
            // Example: prefix ns1, operation getStatus and namespace urn:x give <ns1:getStatus
            // xmlns:ns1="urn:x">; with no namespace the element is just <getStatus>.
            string op = Namespace.Length == 0 ? Operation : Prefix + ":" + Operation;
            sb.Append("<SOAP-ENV:Body><").Append(op);
            if (Namespace.Length > 0)
                sb.Append(" xmlns:").Append(Prefix).Append("=\"").Append(Escape(Namespace)).Append("\"");
            sb.Append('>');
            // The fragments were already serialized in addParam and are appended as they are, in
            // the order added.
            foreach (string p in parameters)
                sb.Append(p);
            sb.Append("</").Append(op).Append("></SOAP-ENV:Body></SOAP-ENV:Envelope>");
            return sb.ToString();
        }
    }
}
