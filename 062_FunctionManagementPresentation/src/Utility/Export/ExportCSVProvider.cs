/*
 * Writes the outcome of a wizard run to a delimited text file. The file holds a title line, the
 * localized kit type, a blank line, a header row from ColumnNames, one row per destination device,
 * then a completion label and the completion time.
 */
namespace FunctionManagement.Presentation.Utility.Export {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;

    using FunctionManagement.Presentation.UI.Wizard.Model;
    using FunctionManagement.Presentation.Utility.Converter;

    using Fenvevo.Device.Applications.CommonDeviceProperties;

    public sealed class ExportCSVProvider : AbstractExportProvider {
        #region Public methods

        public ExportCSVProvider(WizardParams wizardParams, IList<string> columnNames) : base(wizardParams, columnNames) {}

        public override void Save(string fileName) {
            string template = "\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\"";

            // The separator follows the current culture. Where ListSeparator is ";", the template
            // becomes "{0}";"{1}";… so spreadsheets using that culture split the columns.
            template = template.Replace(",", Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator);

            // FileInfo.CreateText creates the file, or overwrites it if it already exists.
            using (var sw = new FileInfo(fileName).CreateText()) {
                sw.WriteLine(LocalizeManager.GetLocalized("SAVE_LOG_OPTIONAL_FUNCTION_NAME"));
                sw.WriteLine(ConverterHelper.OptionKitTypeToLocalizedStringConverter.GetString(this.WizardParams.SelectedOptionalKit.Type));
                sw.WriteLine();

                // ColumnNames needs at least five entries; with fewer, indexing throws.
                sw.Write(template, ColumnNames[0], ColumnNames[1], ColumnNames[2], ColumnNames[3], ColumnNames[4]);
                sw.WriteLine();

                foreach (IInnerDevice device in this.WizardParams.DestinationDevices) {
                    var rowValues = new String[5];

                    rowValues[0] = device.ModelName;
                    rowValues[1] = device.IpAddress;
                    rowValues[2] = device.HostName;
                    rowValues[3] = ConverterHelper.OperationResultToStringConverter.GetString(device.OperationResult);
                    rowValues[4] = ClassUtility.GetLocalizedStringReasonByCode(device.Reason, device.DeviceStatus);

                    // The string array is taken as the params argument array, so its five entries
                    // fill placeholders 0 to 4.
                    sw.WriteLine(template, rowValues);
                }

                sw.WriteLine();
                sw.WriteLine(LocalizeManager.GetLocalized("SAVE_LOG_TIME_OF_COMPLETION"));
                sw.WriteLine(this.WizardParams.CompletionTime);
            }
        }

        #endregion
    }
}
