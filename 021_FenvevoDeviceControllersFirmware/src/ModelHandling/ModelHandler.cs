/*
 * Holds, for the whole process, the firmware model data read from Conf\FirmwareModels.xml and the
 * MIB name to OID map read from Conf\SnmpOid.xml. The first read of Instance runs the private
 * constructor, which parses both files into in-memory dictionaries. Every later call answers from
 * those dictionaries without touching the disk. Nothing in this class changes the collections
 * after the constructor, but Keywords, OidsDictionary and the two type maps hand out the live
 * collections to callers. If loading throws, instance stays null and the next access to Instance
 * tries again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Fenvevo.Device.Controllers.FirmwareController.ModelHandling
{
    /// <summary>
    /// One firmware key of Conf\FirmwareModels.xml: the models a file with that key is for, its
    /// upgrader type, category and version comparison logic.
    /// </summary>
    public class FirmwareItem
    {
        /// <summary>
        /// Filled through the Models getter. The list has no setter, so it is the same list for the
        /// item's whole lifetime.
        /// </summary>
        private readonly List<string> models = new List<string>();

        /// <summary>
        /// Taken from the key attribute. When two firmware elements share a key, the later one
        /// replaces the earlier one.
        /// </summary>
        public string Key { get; set; }

        public string Type { get; set; }

        public string Category { get; set; }

        public string CompLogic { get; set; }

        public string ResetVersion { get; set; }

        /// <summary>Found only by lookups that ask for obsolete firmwares.</summary>
        public bool Obsolete { get; set; }

        /// <summary>
        /// Model names as written in the XML, with no trimming.
        /// </summary>
        public List<string> Models
        {
            get { return models; }
        }
    }

    /// <summary>
    /// Process-wide holder of the firmware model data: Conf\FirmwareModels.xml (firmware keys,
    /// descriptor keywords, codenames, per-model support flags) and the MIB names of
    /// Conf\SnmpOid.xml.
    /// </summary>
    public class ModelHandler
    {
        /// <summary>
        /// Both paths are relative to the application base directory. Load converts the backslash
        /// for the running platform.
        /// </summary>
        private const string MODELS_FILE = @"Conf\FirmwareModels.xml";
        private const string OIDS_FILE = @"Conf\SnmpOid.xml";

        private static readonly object instanceLock = new object();
        /// <summary>
        /// Created under instanceLock. Every read of Instance takes the lock, even after the
        /// instance exists.
        /// </summary>
        private static ModelHandler instance;

        /// <summary>
        /// Keyed by item key. GetFirmwareByKey is the only reader.
        /// </summary>
        private readonly Dictionary<string, FirmwareItem> firmwares = new Dictionary<string, FirmwareItem>();
        /// <summary>
        /// Keeps document order and any repeated names, while keywordCategories keeps only the last
        /// category for a repeated name.
        /// </summary>
        private readonly List<string> keywords = new List<string>();
        private readonly Dictionary<string, string> keywordCategories = new Dictionary<string, string>();
        private readonly Dictionary<string, List<string>> codenameMarkers = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, List<string>> codenameModels = new Dictionary<string, List<string>>();
        /// <summary>
        /// Stores the whole element so that ModelAttribute can read any flag on demand. Names are
        /// stored untrimmed, while lookups trim the query, so a name padded with spaces in the XML
        /// never matches.
        /// </summary>
        private readonly Dictionary<string, XmlElement> models = new Dictionary<string, XmlElement>();
        /// <summary>
        /// This map and kmFirmwareInfoDetailTypes are filled from the same km-firmware-info
        /// elements and are both keyed by category. A missing attribute stores an empty string.
        /// </summary>
        private readonly Dictionary<string, string> kmFirmwareInfoTypes = new Dictionary<string, string>();
        private readonly Dictionary<string, string> kmFirmwareInfoDetailTypes = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by element name in SnmpOid.xml, with the value taken from the oid attribute.
        /// </summary>
        private readonly Dictionary<string, string> oidsDictionary = new Dictionary<string, string>();

        public static ModelHandler Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new ModelHandler();
                    }
                    return instance;
                }
            }
        }

        private ModelHandler()
        {
            XmlDocument document = Load(MODELS_FILE);
            foreach (XmlElement element in document.SelectNodes("/firmware-models/firmware"))
            {
                FirmwareItem item = new FirmwareItem();
                item.Key = element.GetAttribute("key");
                item.Type = element.GetAttribute("type");
                item.Category = element.GetAttribute("category");
                item.CompLogic = element.GetAttribute("comp-logic");
                item.ResetVersion = element.GetAttribute("reset-version");
                // Only the exact lowercase text "true" marks an item obsolete; values such as
                // "True" or "1" leave it active.
                item.Obsolete = element.GetAttribute("obsolete") == "true";
                foreach (XmlElement model in element.SelectNodes("model"))
                {
                    item.Models.Add(model.GetAttribute("name"));
                }
                firmwares[item.Key] = item;
            }
            foreach (XmlElement element in document.SelectNodes("/firmware-models/keyword"))
            {
                keywords.Add(element.GetAttribute("name"));
                // A repeated keyword name appears twice in Keywords but keeps only its last
                // category.
                keywordCategories[element.GetAttribute("name")] = element.GetAttribute("category");
            }
            foreach (XmlElement element in document.SelectNodes("/firmware-models/codename"))
            {
                List<string> markers = new List<string>();
                foreach (XmlElement marker in element.SelectNodes("marker"))
                    markers.Add(marker.GetAttribute("text"));
                List<string> names = new List<string>();
                foreach (XmlElement model in element.SelectNodes("model"))
                    names.Add(model.GetAttribute("name"));
                // A repeated codename element replaces both the marker list and the model list of
                // the earlier one.
                codenameMarkers[element.GetAttribute("name")] = markers;
                codenameModels[element.GetAttribute("name")] = names;
            }
            foreach (XmlElement element in document.SelectNodes("/firmware-models/model"))
            {
                models[element.GetAttribute("name")] = element;
            }
            foreach (XmlElement element in document.SelectNodes("/firmware-models/km-firmware-info"))
            {
                kmFirmwareInfoTypes[element.GetAttribute("category")] = element.GetAttribute("type");
                kmFirmwareInfoDetailTypes[element.GetAttribute("category")] = element.GetAttribute("detail-type");
            }
            // Every direct child element of the root becomes an entry. The as-cast skips comments
            // and text nodes.
            foreach (XmlNode node in Load(OIDS_FILE).DocumentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null)
                    oidsDictionary[element.Name] = element.GetAttribute("oid");
            }
        }

        private static XmlDocument Load(string file)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while a file is parsed.
            document.XmlResolver = null;
            // Makes the stored backslash path work where the separator is '/', for example
            // Conf\SnmpOid.xml becomes Conf/SnmpOid.xml. A missing or malformed file throws out of
            // the constructor.
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.Replace('\\', Path.DirectorySeparatorChar)));
            return document;
        }

        /// <summary>Descriptor keywords (VER_CTRL, ...) in the order they are searched.</summary>
        public List<string> Keywords
        {
            get { return keywords; }
        }

        /// <summary>MIB names and their OIDs.</summary>
        public Dictionary<string, string> OidsDictionary
        {
            get { return oidsDictionary; }
        }

        /// <summary>Category to the type of the device's firmware information table.</summary>
        public Dictionary<string, string> KmFirmwareInfoTypes
        {
            get { return kmFirmwareInfoTypes; }
        }

        public Dictionary<string, string> KmFirmwareInfoDetailTypes
        {
            get { return kmFirmwareInfoDetailTypes; }
        }

        public FirmwareItem GetFirmwareByKey(string key)
        {
            return GetFirmwareByKey(key, false);
        }

        /// <summary>The item of the key; an obsolete one only when includeObsolete.</summary>
        public FirmwareItem GetFirmwareByKey(string key, bool includeObsolete)
        {
            FirmwareItem item;
            // A null key returns null instead of throwing from TryGetValue. An obsolete item is
            // returned only when includeObsolete is true.
            if (key != null && firmwares.TryGetValue(key, out item) && (includeObsolete || !item.Obsolete))
                return item;
            return null;
        }

        public string GetCategoryByKeyword(string keyword)
        {
            string category;
            // Unlike GetFirmwareByKey, this method does not check for null, so a null keyword
            // throws from TryGetValue.
            return keywordCategories.TryGetValue(keyword, out category) ? category : null;
        }

        /// <summary>Whether a descriptor text holds one of the codename's markers.</summary>
        public bool IsFirmwareForCodename(string text, string codename)
        {
            List<string> markers;
            // An unknown codename or a null text gives false, and so does a codename with no
            // markers.
            if (text == null || !codenameMarkers.TryGetValue(codename, out markers))
                return false;
            foreach (string marker in markers)
                if (text.Contains(marker))
                    return true;
            return false;
        }

        public bool IsModelMatchCodename(string modelName, string codename)
        {
            List<string> names;
            // The query is trimmed and then compared exactly and case-sensitively against the
            // listed names.
            return modelName != null && codenameModels.TryGetValue(codename, out names) && names.Contains(modelName.Trim());
        }

        private string ModelAttribute(string modelName, string attribute)
        {
            XmlElement model;
            if (modelName != null && models.TryGetValue(modelName.Trim(), out model))
                return model.GetAttribute(attribute);
            // An unknown or null model gives an empty string, so every flag method below returns
            // false for it.
            return string.Empty;
        }

        public bool DoesModelSupportUpgradeBySoap(string modelName)
        {
            return ModelAttribute(modelName, "upgrade-by-soap") == "true";
        }

        public bool IsDeviceMultiEngine(string modelName)
        {
            return ModelAttribute(modelName, "multi-engine") == "true";
        }

        /// <summary>"True" when the model's firmware files carry a digital signature to verify.</summary>
        public string IsSupportCertificateValidation(string modelName)
        {
            // Returns the text "True" or "False" rather than a bool. An unknown model gives
            // "False".
            return ModelAttribute(modelName, "certificate-validation") == "true" ? "True" : "False";
        }

        public bool isDeviceFirmwareUpgradeNotSupported(string modelName)
        {
            return ModelAttribute(modelName, "upgrade-not-supported") == "true";
        }

        public bool isDeviceSupportsElatec(string modelName)
        {
            return ModelAttribute(modelName, "elatec") == "true";
        }

        public bool isDeviceSupportsEmd(string modelName)
        {
            return ModelAttribute(modelName, "emd") == "true";
        }
    }
}
