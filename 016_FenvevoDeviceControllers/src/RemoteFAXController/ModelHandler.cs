/*
 * Maps device model names to model groups read from def\common\RemoteFaxModelGroup.xml, which sits
 * beside the executing assembly. A single lazily created instance loads the file once in its
 * constructor. LoadModelGroups builds a dictionary from each top-level model-group's name to its
 * model names. The capability checks ask whether a model belongs to fixed sets of groups, using
 * exact name matches. GetGroupNameFromDeviceName matches by substring instead, so it can work from
 * a fuller device name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Fenvevo.Device.Controllers.RemoteFAXController
{
    /*
     * This class handles mapping of device models to their corresponding model group.
     * Model mapping is done by loading XML file containing device models.
     */
    public class ModelHandler
    {
        /// <summary>
        /// Group name to model names, filled once from the XML. It is only read afterwards.
        /// </summary>
        private Dictionary<string, List<string>> _modelGroups = new Dictionary<string, List<string>>();
        private static ModelHandler instance = null;
        private static readonly object instanceLock = new object();
        private readonly Dictionary<string, RemoteFaxItem> remotefax = new Dictionary<string, RemoteFaxItem>();

        private ModelHandler()
        {
            LoadRemoteFax();
        }

        /// <summary>
        /// A missing or malformed file makes doc.Load throw, so Instance throws, and the instance
        /// stays null and is retried on the next access.
        /// </summary>
        private void LoadRemoteFax()
        {
            var doc = new XmlDocument();
            var filePath = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName + @"\def\common\RemoteFaxModelGroup.xml";
            doc.Load(filePath);
            LoadModelGroups(doc, out _modelGroups);

            // For each top-level group, this collects its own models plus the models of any nested
            // model-group whose name is already a key in _modelGroups.
            var nodes = (doc.SelectNodes("remotefax/model-group"));
            for (int nodeCnt = 0; nodeCnt < nodes.Count; nodeCnt++)
            {
                List<String> models = new List<String>();
                var modelNodes = nodes[nodeCnt].SelectNodes("model");
                if (modelNodes != null)
                {
                    for (int modelCnt = 0; modelCnt < modelNodes.Count; modelCnt++)
                    {
                        if (modelNodes[modelCnt].Attributes != null)
                            models.Add(modelNodes[modelCnt].Attributes.GetNamedItem("name").Value);
                    }
                }
                var modelGroupNodes = nodes[nodeCnt].SelectNodes("model-group");
                if (modelGroupNodes != null)
                {
                    foreach (XmlNode node in modelGroupNodes)
                    {
                        if (node.Attributes != null)
                        {
                            string groupName = node.Attributes.GetNamedItem("name").Value ?? string.Empty;
                            if (_modelGroups.ContainsKey(groupName))
                                models.AddRange(_modelGroups[groupName]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads only top-level remotefax/model-group elements; nested groups are not expanded
        /// here. Groups and models with empty names are skipped. If two groups share a name, the
        /// later one replaces the earlier one.
        /// </summary>
        private static void LoadModelGroups(XmlNode document, out Dictionary<string, List<string>> modelGroups)
        {
            modelGroups = new Dictionary<string, List<string>>();

            var doc = document.SelectNodes("remotefax/model-group");
            if (doc != null)
                foreach (XmlNode node in doc)
                {
                    if (node.Attributes == null) continue;
                    string groupName = node.Attributes.GetNamedItem("name").Value ?? string.Empty;
                    if (string.Empty.Equals(groupName)) continue;
                    modelGroups[groupName] = new List<string>();
                    var modelNode = node.SelectNodes("model");
                    if (modelNode != null)
                        foreach (XmlNode xmlnode in modelNode)
                        {
                            if (xmlnode.Attributes == null) continue;
                            string modelName = xmlnode.Attributes.GetNamedItem("name").Value ?? string.Empty;
                            if (!string.Empty.Equals(modelName))
                                modelGroups[groupName].Add(modelName);
                        }
                }
        }

        /// <summary>
        /// The lock ensures that concurrent first calls create only one instance.
        /// </summary>
        public static ModelHandler Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                        instance = new ModelHandler();
                }
                return instance;
            }
        }
        public bool isDeviceSupportsRemoteFax(string modelName)
        {
            string[] strGroupName = new string[4] { ModelGroupName.Pictor, ModelGroupName.Pictor_EU, ModelGroupName.Sirius_Printer_1_5, ModelGroupName.Sirius_MFP_1_5 };
            return DoesBelongToAnyGroup(modelName, strGroupName);
        }
        public bool isDeviceQST(string modelName)
        {
            string[] strGroupName = new string[2] { ModelGroupName.Sirius_MFP_1_5, ModelGroupName.Sirius_Printer_1_5 };
            return DoesBelongToAnyGroup(modelName, strGroupName);
        }
        public bool isDeviceSupportsTA(string modelName)
        {
            string[] strGroupName = new string[1] { ModelGroupName.Sirius_MFP_1_5 };
            return DoesBelongToAnyGroup(modelName, strGroupName);
        }
        public bool isDeviceClientTool(string modelName)
        {
            string[] groupName = new string[2] { ModelGroupName.Pictor, ModelGroupName.Pictor_EU };
            return DoesBelongToAnyGroup(modelName, groupName);
        }

        /// <summary>
        /// Group names that are not loaded are ignored, and a null sequence gives false. For
        /// example, a model listed only under Sirius_MFP_1_5 returns true for isDeviceSupportsTA
        /// and false for isDeviceClientTool.
        /// </summary>
        public bool DoesBelongToAnyGroup(string modelName, IEnumerable<string> groupNames)
        {
            bool found = false;
            if (groupNames != null)
            {
                var allKeys = _modelGroups.Keys.ToList();

                found = groupNames.ToList().Where(allKeys.Contains).Any(
                    groupName => _modelGroups[groupName].Contains(modelName));
            }
            return found;
        }
        /// <summary>
        /// Exact match. It returns the first group found while enumerating the dictionary, or "" if
        /// none matches.
        /// </summary>
        public string GetGroupName(string modelName)
        {
            foreach (var kvp in _modelGroups)
                foreach (var model in kvp.Value)
                {
                    if (model.Equals(modelName))
                        return kvp.Key.ToString();
                }
            return "";
        }
        /// <summary>
        /// True when the device name contains a model name, e.g. a model "X100" matches the device
        /// "X100 Series". The loader skips empty model names, so every candidate is non-empty. If
        /// models from several groups match, the first group enumerated wins.
        /// </summary>
        public string GetGroupNameFromDeviceName(string deviceName)
        {
            foreach (var kvp in _modelGroups)
                foreach (var model in kvp.Value)
                {
                    if (deviceName.Contains(model))
                        return kvp.Key.ToString();
                }
            return "";
        }
        /// <summary>
        /// Uses substring matching, unlike isDeviceQST, which needs an exact model name.
        /// </summary>
        public bool isQSTCapablebyDeviceName(string deviceName)
        {
            string GroupName = Instance.GetGroupNameFromDeviceName(deviceName);
            if (GroupName.Equals(ModelGroupName.Sirius_Printer_1_5) || GroupName.Equals(ModelGroupName.Sirius_MFP_1_5))
            {
                return true;
            }
            return false;
        }


    }
}
