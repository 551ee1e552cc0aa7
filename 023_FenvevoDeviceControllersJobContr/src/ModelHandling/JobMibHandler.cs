using System.Collections.Generic;
using System.Xml;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using log4net;

namespace Fenvevo.Device.Controllers.JobController.ModelHandling
{
	
	/// <summary>
	/// Loads job OID definitions from Conf\JobSnmpOid.xml and flattens them into a name-to-OID map.
	/// </summary>
	internal class JobMibHandler:BaseHandler
	{
		private const string OID = "oid";

		public JobMibHandler()
		{
			HANDLER_FILENAME = @"Conf\JobSnmpOid.xml";
		}
		
		/// <summary>
		/// Gets OIDs of job nodes and additional OIDs
		/// </summary>
		/// <returns>dictionary of node names and OIDs</returns>
		public Dictionary<string, string> GetOids()
		{
			Dictionary<string,string> result = null;
			
			if (document == null)
			{
				ThrowNotInitedException(this);
			}
			
			XmlNode node = document.SelectSingleNode("/root/rootJob");
			
			if (node != null)
			{
				XmlAttribute attribute = node.Attributes[OID];
				
				if (attribute == null)
					throw new JobControllerException(ResourceService.GetString("exc_job_root_oid"));
				
				string oid = attribute.Value;
				
				result = new Dictionary<string,string>();
				result = GetOids(node, result, oid);
			}
			
			node = document.SelectSingleNode("/root/additionalOIDS");
			
			if (node != null)
			{
				// Additional OIDs are added as they stand, not prefixed by any parent. If rootJob
				// is absent, result is still null here and this Add throws.
				foreach(XmlNode child in node.ChildNodes)
				{
					XmlAttribute attribute = child.Attributes[OID];
				
					if (attribute == null)
						throw new JobControllerException(ResourceService.GetString("exc_job_root_oid"));
					
					// Dictionary.Add throws on a duplicate node name, so every name across rootJob
					// and additionalOIDS must be unique.
					result.Add(child.Name, attribute.Value);
				}
			}

			return result;
		}
		
		/// <summary>
		/// Use recursion to extract all printers OIDsupported in device.
		/// </summary>
		/// <param name="node">Node to get data from</param>
		/// <param name="result">hashtable that contains result</param>
		/// <param name="parentOid">OID of parent node</param>
		/// <returns></returns>
		private static Dictionary<string, string> GetOids(XmlNode node, Dictionary<string, string> result, string parentOid)
		{
			XmlNodeList nodes = node.ChildNodes;

			if (nodes != null)
			{
				foreach (XmlNode child in nodes)
				{
					// Comments are skipped because they carry no oid attribute; any other child
					// without one throws a null reference.
					if (child.NodeType == XmlNodeType.Comment) continue;
					
					string key = child.Name;
					// Each level appends its own oid, so depth in the XML becomes depth in the
					// dotted OID.
					string value = parentOid + "." + child.Attributes[OID].Value;
					result.Add(key, value);
					
					if (child.HasChildNodes)
					{
						// Recursion fills the same dictionary instance, so keys must be unique
						// across all depths.
						result = GetOids(child, result, value);
					}
				}
			}

			return result;
		}
	}
}
