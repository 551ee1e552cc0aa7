using System;
using System.IO;
using System.Reflection;
using System.Xml;

using log4net;
using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.JobController.ModelHandling
{
    /// <summary>
    /// Base class for model handlers.
    /// </summary>
    internal class BaseHandler
    {
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        protected XmlDocument document;
        protected string HANDLER_FILENAME = string.Empty;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public BaseHandler() {}

        /// <summary>
        /// Initializes handler. Opens XML file, creates document.
        /// </summary>
        /// <returns></returns>
        public bool Init()
        {
            // Once the document is loaded, later calls return at once and never reread the file.
            if (document != null) {
                return true;
            }
            
            string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            FileInfo fileinfo = new FileInfo(path);
            
            // The path is built from the folder of the executing assembly, not from the working
            // directory.
            FileInfo configFile = new FileInfo(fileinfo.Directory.FullName + "\\" + HANDLER_FILENAME);
            if (!configFile.Exists)
            {
                throw new FileNotFoundException(String.Format(ResourceService.GetString("exc_job_file_not_found"), configFile.FullName));
            }
            
            XmlDocument loaded = new XmlDocument();
            // A file that is not well-formed XML makes Load throw, and document stays null.
            loaded.Load(configFile.FullName);
            document = loaded;
            return true;
        }
        
        /// <summary>
        /// Throws exceptions that native handler was called while it is not inited.
        /// </summary>
        protected void ThrowNotInitedException(BaseHandler handler)
        {
            throw new Exceptions.HandlerNotInitedException(String.Format(ResourceService.GetString("exc_job_is_not_inited"), handler.GetType()));
        }
    }
}
