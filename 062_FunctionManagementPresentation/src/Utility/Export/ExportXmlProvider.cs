/*
 * Writes the wizard's per-device operation log as a SpreadsheetML workbook. Save builds the whole
 * document in a StringBuilder as one worksheet with six columns. The rows are: title rows, a
 * header from the ColumnNames given to the base class, one row per destination device, a blank
 * row, then the completion label and time. Device data, the selected kit and the completion time
 * all come from the WizardParams passed to the constructor.
 */
using FunctionManagement.Presentation.UI.Wizard.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using FunctionManagement.Presentation.Utility.Converter;

namespace FunctionManagement.Presentation.Utility.Export
{
    public sealed class ExportXmlProvider : AbstractExportProvider
    {
        public ExportXmlProvider(WizardParams wizardParams, IList<string> columnNames) : base(wizardParams, columnNames)
        {
        }

        /// <summary>
        /// The text is fully assembled before the file is touched, so an exception while building
        /// leaves any existing file as it was.
        /// </summary>
        public override void Save(string fileName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\"?>\n");
            sb.Append("<?mso-application progid=\"Excel.Sheet\"?>\n");

            // The default namespace and the ss prefix name the same spreadsheet namespace, so
            // unprefixed elements such as Row and Cell and the ss: attributes belong to one
            // schema.
            sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
            sb.Append("xmlns:o=\"urn:schemas-microsoft-com:office:office\" ");
            sb.Append("xmlns:x=\"urn:schemas-microsoft-com:office:excel\" ");
            sb.Append("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" ");
            sb.Append("xmlns:html=\"http://www.w3.org/TR/REC-html40\">\n");

            sb.Append("<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">");
            sb.Append("<Author>author@mail.example</Author>");
            sb.Append("</DocumentProperties>");
            sb.Append("<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">\n");
            sb.Append("<ProtectStructure>False</ProtectStructure>\n");
            sb.Append("<ProtectWindows>False</ProtectWindows>\n");
            sb.Append("</ExcelWorkbook>\n");

            sb.Append("\n<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">\n<Selected/>\n </WorksheetOptions>\n");
            sb.Append("<Worksheet ss:Name=\"log\">");
            sb.Append("<Table>");
            // Defines six columns of width 100, matching the six cells that the padded rows write.
            for (int i = 0; i < 6; i++)
            {
                sb.Append("<Column ss:autoFitWidth=\"1\" ss:Width=\"100\">");
                sb.Append("</Column>");
            }
        
            // Title block: a heading row, then the selected kit's localized name, then a blank
            // spacer row, each padded with empty cells.
            sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
            sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", LocalizeManager.GetLocalized("SAVE_LOG_OPTIONAL_FUNCTION_NAME"));
            // Five empty cells after the first pad the row to six columns. The other single-value
            // rows repeat this pattern.
            for (int i = 0; i < 5; i++)
            {
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", string.Empty);
            }
            sb.Append("</Row>\n");

            sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
            sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", ConverterHelper.OptionKitTypeToLocalizedStringConverter.GetString(WizardParams.SelectedOptionalKit.Type));
            for (int i = 0; i < 5; i++)
            {
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", string.Empty);
            }        
            sb.Append("</Row>\n");

            sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
            for (int i = 0; i < 6; i++)
            {
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", string.Empty);
            }
            sb.Append("</Row>\n");

            // Header cells come straight from ColumnNames with no padding, so the header's width
            // equals the number of names passed in.
            sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
            foreach (string column in ColumnNames)
            {
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", column);
            }
            sb.Append("</Row>\n");

            // Each device row writes five cells in a fixed order: model name, IP address, host
            // name, result text, reason text. The header lines up only if ColumnNames lists its
            // headings in that same order.
            foreach (IInnerDevice device in WizardParams.DestinationDevices)
            {
                sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
                // SecurityElement.Escape turns characters such as <, > and & into XML entities;
                // the host name gets the same treatment.
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", SecurityElement.Escape(device.ModelName));
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", device.IpAddress);
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", SecurityElement.Escape(device.HostName));
                // The shared converter throws KeyNotFoundException for an unmapped
                // OperationResult, which aborts Save before any file is written.
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n",ConverterHelper.OperationResultToStringConverter.GetString(device.OperationResult));
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", ClassUtility.GetLocalizedStringReasonByCode(device.Reason, device.DeviceStatus));
                sb.Append("</Row>\n");
            }

            sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
            for (int i = 0; i < 6; i++)
            {
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", string.Empty);
            }
            sb.Append("</Row>\n");

            
            sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
            sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", LocalizeManager.GetLocalized("SAVE_LOG_TIME_OF_COMPLETION"));
            for (int i = 0; i < 5; i++)
            {
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", string.Empty);
            }
            sb.Append("</Row>\n");

            sb.Append("<Row ss:AutoFitHeight=\"1\" >\n");
            sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", WizardParams.CompletionTime);
            for (int i = 0; i < 5; i++)
            {
                sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>\n", string.Empty);
            }
            sb.Append("</Row>\n");

            sb.Append("</Table>");
            sb.Append("</Worksheet>");
            sb.Append("</Workbook>\n");

            // File.Delete does nothing when the file is absent. Deleting first means the
            // append-mode writer below starts from an empty file.
            File.Delete(fileName);
            // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark, which XML
            // readers use to detect the encoding.
            using (StreamWriter sw = new StreamWriter(fileName, true, Encoding.Unicode))
            {
                sw.Write(sb.ToString());
                sw.Close();
            }
        }
    }
}
