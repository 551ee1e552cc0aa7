/*
 * Abstract base for exporters that holds the target file name, the progress sender that receives
 * status, and the error flags that subclasses set as they work. Subclasses supply the export type,
 * the StartExporting and EndExporting pair, and how an object becomes text. Callers can set
 * AutoIncrement to have progress advanced for each exported item. Dispose does nothing here and
 * can be overridden.
 */
using Fenvevo.Core.Workbench;
using log4net;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.Export
{
    public abstract class ExportBase
    {
        /// <summary>
        /// One static logger shared by all exporters and, because it is internal, by other classes
        /// in this assembly.
        /// </summary>
        internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        public abstract ExportTypeEnum ExportType
        {
            get;
        }

        public abstract void StartExporting();

        public abstract void EndExporting();

        public abstract string ConvertObjectToString(object obj);

        public string FileName
        {
            get { return fileName; }
            protected set { fileName = value; }
        }

        public IProgressSender ProgressSender
        {
            get { return progressSender; }
            protected set { progressSender = value; }
        }

        public bool IsError
        {
            get { return isError; }
            protected set { isError = value; }
        }

        public bool IsFatalError
        {
            get { return isFatalError; }
            protected set { isFatalError = value; }
        }

        public bool AutoIncrement
        {
            get { return autoIncrement; }
            set { autoIncrement = value; }
        }

        /// <summary>
        /// Protected fields let subclasses set state directly, without the protected setters.
        /// </summary>
        protected string fileName = null;
        protected IProgressSender progressSender = null;
        protected bool isError = false;
        protected bool isFatalError = false;
        protected bool autoIncrement = false;

        protected ExportBase(string fileName, IProgressSender progressSender)
        {
            this.fileName = fileName;
            ProgressSender = progressSender;
        }

        public virtual void Dispose()
        {
        }
    }
}
