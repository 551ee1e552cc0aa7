/*
 * Extends the exporter base for data that arrives as dictionaries. ExportInfo shows a message as
 * the progress header, passes the dictionary to the subclass's DoExportInfo, and reports success
 * or error to the progress sender. A failure in any of these steps is logged, reported and
 * recorded in isError instead of being thrown, so the caller can go on to the next item.
 * AddLastMessage then reads the error flags to post a final failed or finished message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Core.Workbench;
using log4net;
using Fenvevo.Core.Services.Configuration;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.Export
{
    public abstract class ExportHashBase : ExportBase
    {
        /// <summary>
        /// Exports info to file
        /// </summary>
        protected abstract void DoExportInfo(IDictionary info, string message);

        public List<string> PropertiesToExport
        {
            get { return propertiesToExport; }
            protected set { propertiesToExport = value; }
        }
        protected List<string> propertiesToExport = null;

        /// <summary>
        /// A null list is replaced with an empty one, so PropertiesToExport is non-null after
        /// construction.
        /// </summary>
        protected ExportHashBase(string fileName, IProgressSender progressSender, List<string> propertiesToExport)
            : base(fileName, progressSender)
        {
            if (propertiesToExport != null)
                this.propertiesToExport = propertiesToExport;
            else
                this.propertiesToExport = new List<string>();
        }

        /// <summary>
        /// The progress increment sits outside the try block, so with autoIncrement set the bar
        /// advances once per call whether the item succeeded or failed.
        /// </summary>
        public virtual void ExportInfo(IDictionary info, string message)
        {
            try
            {
                
                progressSender.SetHeaderText(message);
                DoExportInfo(info, message);

                progressSender.SendMessage(message, ProgressSenderIconList.successfully);

            }
            catch (Exception e)
            {
                Export.ExportBase.log.Debug("ExportHashBase->ExportInfo() (0) Exception catch: ", e);
                progressSender.SendMessage(message, ProgressSenderIconList.error);
                isError = true;
            }

            //Increment Abstract processSender
            if (autoIncrement)
                ProgressSender.IncrementProgress();

        }

        public virtual void AddLastMessage()
        {
            // One failed item is enough for the whole export to be reported as failed, both in the
            // message list and in the header.
            if (isError || isFatalError)
            {
                progressSender.SendMessage(ResourceService.GetString("com_mes_export_failed"), ProgressSenderIconList.error);
                progressSender.SetHeaderText(ResourceService.GetString("com_mes_export_failed"));
            }
            else
            {
                progressSender.SendMessage(ResourceService.GetString("com_mes_export_finished"), ProgressSenderIconList.successfully);
                progressSender.SetHeaderText(ResourceService.GetString("com_mes_export_finished"));
            }
        }



        /// <summary>
        /// Converts the string into the CSV format string
        /// </summary>
        /// <param name="S">Input string</param>
        internal static string Str2CSV(string S)
        {
            //if it does not contain any comma simply return 
            if (!S.Contains(","))
                return S;
            else
                return '"' + S.Replace("\"", "\"\"") + '"';
        }

        /// <summary>
        /// Null and database nulls both become an empty string, so a missing value exports as an
        /// empty field; any other value uses its own ToString.
        /// </summary>
        public override string ConvertObjectToString(object obj)
        {
            if (obj == null)
                return string.Empty;

            if (obj is System.DBNull)
                return string.Empty;

            return obj.ToString();
        }
    }
}
