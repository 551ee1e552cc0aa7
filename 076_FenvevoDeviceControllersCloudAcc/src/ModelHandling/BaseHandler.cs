/*
 * Loads an XML model description file from the directory of the executing assembly on the first
 * Init and keeps it in document for later calls. Init returns true on every path that does not
 * throw.
 */
namespace Fenvevo.Device.Controllers.CloudAccessController.ModelHandling
{
	using System;
	using System.IO;
	using System.Reflection;
	using System.Xml;
	using Fenvevo.Device.Controllers.CloudAccessController.Exceptions;

	using ICSharpCode.Core;

	public class BaseHandler
	{
		protected string HANDLER_FILENAME = String.Empty;
		protected XmlDocument document;

		public bool Init()
		{
			bool retVal;
			if (document == null)
			{
				// document is assigned only after Load succeeds. A missing file or a load error
				// therefore leaves it null, and the next Init tries again.
				var myFile = new FileInfo(Assembly.GetExecutingAssembly().Location);
				var fi = new FileInfo(myFile.Directory.FullName + "\\" + HANDLER_FILENAME);
				if (!fi.Exists)
				{
					throw new FileNotFoundException(String.Format(ResourceService.GetString("vmbc_exc_file_not_found"), fi.FullName));
				}
				XmlDocument loaded = new XmlDocument();
				loaded.Load(fi.FullName);
				document = loaded;
				retVal = true;
			}
			else
			{
				retVal = true;
			}
			return retVal;
		}

		protected void ThrowNotInitedException(BaseHandler handler)
		{
			throw new HandlerNotInitedException(String.Format(ResourceService.GetString("vmbc_exc_is_not_inited"), handler.GetType()));
		}
	}
}
