using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// The MIB names the operators use and their OIDs, read once from Conf\SnmpOid.xml beside
    /// the program (root snmp-oid; every element, at any depth, is a name with an oid attribute).
    /// </summary>
    public sealed class Mib
    {
        private const string FILE_NAME = "Conf\\SnmpOid.xml";
        private static readonly object locker = new object();
        private static Mib instance;
        private readonly Dictionary<string, string> oids = new Dictionary<string, string>();

        private Mib()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILE_NAME.Replace('\\', Path.DirectorySeparatorChar));
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            foreach (XmlNode node in document.DocumentElement.SelectNodes("descendant::*[@oid]"))
            {
                oids[node.Name] = node.Attributes["oid"].Value;
            }
        }

        public static Mib Instance
        {
            get
            {
                lock (locker)
                {
                    if (instance == null)
                    {
                        instance = new Mib();
                    }
                    return instance;
                }
            }
        }

        /// <summary>The OID of a MIB name; a name that is not in the table (an OID) is returned as it is.</summary>
        public string GetOid(string name)
        {
            string oid;
            return name != null && oids.TryGetValue(name, out oid) ? oid : name;
        }

        public string GetOid(string name, int index)
        {
            return GetOid(name) + "." + index;
        }
    }
}
