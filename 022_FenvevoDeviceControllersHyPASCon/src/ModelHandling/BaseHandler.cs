/*
 * Loads an XML configuration file that sits beside the executing assembly into the protected
 * document field, which derived handlers then query. A subclass sets HANDLER_FILENAME in its
 * constructor before Init runs, since the path is built from it. Init reads the file only while
 * document is null and otherwise returns true at once.
 */
using System.IO;
using System.Xml;
using log4net;
using System.Reflection;

namespace Fenvevo.Device.Controllers.HyPASController.ModelHandling
{
    internal class BaseHandler
    {
        #region Variables

        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        protected XmlDocument document;
        protected string HANDLER_FILENAME = string.Empty;

        #endregion

        #region Public methods

        public bool Init()
        {
            bool returnValue;

            if (document == null)
            {
                string fullName = Assembly.GetExecutingAssembly().Location;
                FileInfo fileInfo = new FileInfo(fullName);
                FileInfo userHandlerFile = new FileInfo(fileInfo.Directory.FullName + "\\" + HANDLER_FILENAME);

                if (!userHandlerFile.Exists)
                {
                    logger.Debug("HyPAS BaseHandler config file not exist");
                    throw new FileNotFoundException("exc_user_file_not_found", userHandlerFile.FullName);
                }

                XmlDocument loaded = new XmlDocument();
                // A null resolver stops the loader from fetching external resources named in the
                // XML.
                loaded.XmlResolver = null;
                loaded.Load(userHandlerFile.FullName);
                // Assigned only after Load succeeds, so a malformed file leaves document null and
                // a later Init tries again.
                document = loaded;
                returnValue = true;
            }
            else
                returnValue = true;

            return returnValue;
        }

        protected void ThrowNotInitedException(BaseHandler handler)
        {
        }

        #endregion
    }
}
