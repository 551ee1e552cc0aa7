using System;
using System.Collections.Generic;
using System.Xml;

namespace Fenvevo.Device.Controllers.JobController.ModelHandling
{
    /// <summary>
    /// Loads and gives access to the job models from Conf\JobModelGroup.xml: per family its
    /// generation, which job fields each list type reports, and the code-to-text tables of job
    /// types, colour modes, box types, statuses, destination statuses and ports.
    /// </summary>
    internal class JobModelGroupHandler : BaseHandler
    {
        private const string SearchModelString = "//model[@name='{0}']";

        private readonly Dictionary<string, SupportProperties> supportCache = new Dictionary<string, SupportProperties>();
        private readonly Dictionary<string, Dictionary<int, string>> tableCache = new Dictionary<string, Dictionary<int, string>>();

        /// <summary>
        /// Constructor does nothing. You have to call Init() method first.
        /// </summary>
        public JobModelGroupHandler()
        {
            HANDLER_FILENAME = @"Conf\JobModelGroup.xml";
        }

        public bool CheckModel(string modelName)
        {
            return GetFamily(modelName) != null;
        }

        public JobController.DeviceGenerations GetModelGeneration(string modelName)
        {
            XmlElement family = GetFamily(modelName);
            if (family == null || !family.HasAttribute("generation"))
                return JobController.DeviceGenerations.Unknown;
            return (JobController.DeviceGenerations)System.Enum.Parse(typeof(JobController.DeviceGenerations), family.GetAttribute("generation"));
        }

        /// <summary>
        /// The family's support element of the list type; its attributes name the fields the device
        /// reports. A list type without one is not supported.
        /// </summary>
        public SupportProperties GetSupportProperties(string modelName, JobController.JobListTypes jobType)
        {
            string key = modelName + "|" + jobType;
            if (supportCache.ContainsKey(key))
                return supportCache[key];

            SupportProperties properties = new SupportProperties();
            XmlElement family = GetFamily(modelName);
            XmlNode node = family == null ? null : family.SelectSingleNode(String.Format("support[@list='{0}']", jobType));
            if (node == null)
                properties.IsSupported = false;
            else
            {
                foreach (XmlAttribute attribute in node.Attributes)
                {
                    if (attribute.Name == "list" || attribute.Name == "service") continue;
                    System.Reflection.PropertyInfo property = typeof(SupportProperties).GetProperty(attribute.Name);
                    property.SetValue(properties, Convert.ChangeType(attribute.Value, property.PropertyType), null);
                }
            }
            supportCache[key] = properties;
            return properties;
        }

        /// <summary>
        /// Whether the model's list of this type is read over the device's job_management web service
        /// (its support element's service attribute), not over SNMP.
        /// </summary>
        public bool IsReadOverWebService(string modelName, JobController.JobListTypes jobType)
        {
            XmlElement family = GetFamily(modelName);
            XmlElement node = family == null ? null : family.SelectSingleNode(String.Format("support[@list='{0}']", jobType)) as XmlElement;
            return node != null && node.GetAttribute("service") == "job_management";
        }

        public Dictionary<int, string> GetJobTypes(string modelName, JobController.JobListTypes jobType)
        {
            return GetTable(modelName, "jobTypes", jobType.ToString());
        }

        public Dictionary<int, string> GetJobColors(string modelName, JobController.JobListTypes jobType)
        {
            return GetTable(modelName, "colors", jobType.ToString());
        }

        public Dictionary<int, string> GetJobBoxType(string modelName)
        {
            return GetTable(modelName, "boxTypes", null);
        }

        public Dictionary<int, string> GetJobStatuses(string modelName, JobController.JobListTypes jobType)
        {
            return GetTable(modelName, "statuses", jobType.ToString());
        }

        public Dictionary<int, string> GetJobDestinationStatuses(string modelName, JobController.JobListTypes jobType)
        {
            return GetTable(modelName, "destinationStatuses", jobType.ToString());
        }

        public Dictionary<int, string> GetJobPorts(string modelName)
        {
            return GetTable(modelName, "ports", null);
        }

        private XmlElement GetFamily(string modelName)
        {
            if (document == null)
                ThrowNotInitedException(this);
            XmlNode model = document.SelectSingleNode(String.Format(SearchModelString, modelName));
            return model == null ? null : (XmlElement)model.ParentNode.ParentNode;
        }

        /// <summary>
        /// A table of the family: the one named for the list type, else the one without a list
        /// attribute. Its items map a device code to the text's resource key, the key -1 the
        /// unknown entry.
        /// </summary>
        private Dictionary<int, string> GetTable(string modelName, string name, string list)
        {
            string key = modelName + "|" + name + "|" + list;
            if (tableCache.ContainsKey(key))
                return tableCache[key];

            Dictionary<int, string> table = new Dictionary<int, string>();
            XmlElement family = GetFamily(modelName);
            XmlNode node = null;
            if (family != null && list != null)
                node = family.SelectSingleNode(String.Format("table[@name='{0}' and @list='{1}']", name, list));
            if (family != null && node == null)
                node = family.SelectSingleNode(String.Format("table[@name='{0}' and not(@list)]", name));
            if (node != null)
            {
                foreach (XmlElement item in node.SelectNodes("item"))
                    table[Convert.ToInt32(item.GetAttribute("key"))] = ICSharpCode.Core.ResourceService.GetString(item.GetAttribute("text"));
            }
            tableCache[key] = table;
            return table;
        }
    }
}
