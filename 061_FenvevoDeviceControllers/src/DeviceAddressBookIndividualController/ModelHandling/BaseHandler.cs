/*
 * Loads an XML file, named by a subclass, from the directory that holds the executing assembly and
 * keeps it in document for the subclass's queries. Subclasses set HANDLER_FILENAME before calling
 * Init, and call ThrowNotInitedException when they are used before loading.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling
{
	public class BaseHandler
	{
		protected string HANDLER_FILENAME = string.Empty;
		protected XmlDocument document;
		public bool Init()
		{
			bool retVal = false;
			if( document == null)
			{
				FileInfo executingAssemblyFile = new FileInfo(Assembly.GetExecutingAssembly().Location);
				FileInfo handlerFile = new FileInfo(executingAssemblyFile.Directory.FullName + @"\" + HANDLER_FILENAME);
				if (!handlerFile.Exists)
				{
					throw new FileNotFoundException(string.Format(ResourceService.GetString("ab_models_file_not_found"), handlerFile.FullName));
				}
				XmlDocument loaded = new XmlDocument();
				loaded.Load(handlerFile.FullName);
				// document is assigned only after Load succeeds, so malformed XML leaves it null
				// and a later Init tries again; Init returns true on every path that does not
				// throw.
				document = loaded;
				retVal = true;
			}
			else
			{
				retVal = true;
			}
			return retVal;
		}
		protected void ThrowNotInitedException( BaseHandler handler)
		{
			throw new IndvHandlerNotInitedException(string.Format(ResourceService.GetString("ab_handler_not_inited"), handler.GetType()));
		}
	}
}
