/*
 * Base for handlers backed by one XML file. A subclass sets HANDLER_FILENAME, Init loads that file
 * once into document, and the subclass methods query document. Calling a query before Init
 * succeeds ends in ThrowNotInitedException.
 */
using System.Text;
using System.Xml;
using System.IO;
using System.Reflection;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.BackupRestoreController.Exceptions;

namespace Fenvevo.Device.Controllers.BackupRestoreController.ModelHandling
{
    public class BaseHandler
    {
        /// <summary>
        /// A path relative to the assembly's folder, joined with a backslash.
        /// </summary>
        protected string HANDLER_FILENAME = string.Empty;
        protected XmlDocument document;

        /// <summary>
        /// Loads only while document is null, so later calls return true without touching the disk.
        /// A missing file throws FileNotFoundException with a localized message. A malformed file
        /// throws from XmlDocument.Load. In both cases document stays null, so a later call tries
        /// again.
        /// </summary>
        public bool Init()

        {
            bool ok = false;

            if (this.document == null)
            {
                FileInfo callerFile = new FileInfo(Assembly.GetExecutingAssembly().Location);
                FileInfo targetFile = new FileInfo(callerFile.Directory.FullName + "\\" + this.HANDLER_FILENAME);
                if (!targetFile.Exists)
                {
                    throw new FileNotFoundException(string.Format(ResourceService.GetString("vmbc_exc_file_not_found"), targetFile.FullName));
                }
                XmlDocument loaded = new XmlDocument();
                loaded.Load(targetFile.FullName);
                // Assigned only after Load succeeds, so a failed load never leaves a partly read
                // document.
                this.document = loaded;

                ok = true;
            }
            else
            {
                ok = true;
            }

            return ok;
        }



        /// <summary>
        /// Always throws. The message names the handler's runtime type, for example
        /// BackupRestoreModelGroupHandler.
        /// </summary>
        protected void ThrowNotInitedException(BaseHandler handler)
        {
            throw new HandlerNotInitedException(string.Format(ResourceService.GetString("vmbc_exc_is_not_inited"), handler.GetType()));
        }
    }
}
