/*
 * Shared base for handlers that read one XML configuration file from beside the executing
 * assembly. A subclass sets HANDLER_FILENAME in its constructor, and Init then loads that file
 * once into document. The subclass's query methods call ThrowNotInitedException while document is
 * still null, so Init must succeed before any query.
 */
using System.IO;
using System.Xml;
using System.Reflection;

using ICSharpCode.Core;
using Fenvevo.Device.Controllers.MediaCatalogController.Exceptions;



namespace Fenvevo.Device.Controllers.MediaCatalogController.ModelHandling
{
    public class BaseHandler
    {
        //Specifies loaded xml document
        protected XmlDocument document = null;

        /// <summary>
        /// A path relative to the assembly directory: Conf\MediaCatalogModelGroup.xml becomes the
        /// assembly directory followed by \Conf\MediaCatalogModelGroup.xml. It must be set before
        /// Init runs.
        /// </summary>
        protected string HANDLER_FILENAME = string.Empty;
        //Loads the xml file given by HANDLER_FILENAME
        public bool Init()
        {
            // Init returns true whenever it returns at all; a missing file throws
            // FileNotFoundException, and malformed XML throws from Load.
            bool result;
            // Later calls keep the loaded document and do not read the file again.
            if (document == null)
            {
                FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                FileInfo xmlModelLocation = new FileInfo(fileInfo.Directory.FullName + "\\" + HANDLER_FILENAME);
                if (!xmlModelLocation.Exists)
                {
                    throw new FileNotFoundException(string.Format(ResourceService.GetString("vmbc_exc_file_not_found"), xmlModelLocation.FullName));
                }
                //Creates xml document from a given filename
                XmlDocument loaded = new XmlDocument();
                loaded.Load(xmlModelLocation.FullName);
                // The field is assigned only after Load succeeds, so a failed load leaves document
                // null and a later Init call tries again.
                document = loaded;
                result = true;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Throws a special exception when handler is not inited
        /// </summary>
        /// <param name="handler"></param>
        protected void ThrowNotInitedException(BaseHandler handler)
        {
            // The message is formatted with the runtime type of the handler passed in, which names
            // the subclass rather than BaseHandler.
            throw new HandlerNotInitedException(string.Format(ResourceService.GetString("vmbc_exc_is_not_inited"), handler.GetType()));
        }
    }
}
