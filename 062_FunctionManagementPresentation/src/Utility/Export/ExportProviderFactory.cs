/*
 * Picks the export provider for a format: XML goes to ExportXmlProvider and CSV to
 * ExportCSVProvider. Both are built from the same wizard parameters and column names.
 */
using System;
using System.Collections.Generic;
using FunctionManagement.Presentation.UI.Wizard.Model;

namespace FunctionManagement.Presentation.Utility.Export {
    public static class ExportProviderFactory {
        #region Public methods

        public static AbstractExportProvider CreateExportProvider(ExportFormat importFormat, WizardParams wizardParams, IList<string> columnNames) {
            AbstractExportProvider exportProvider;

            switch (importFormat) {
                case ExportFormat.XML:
                    exportProvider = new ExportXmlProvider(wizardParams, columnNames);
                    break;

                case ExportFormat.CSV:
                    exportProvider = new ExportCSVProvider(wizardParams, columnNames);
                    break;

                default:
                    // Any other format value throws ArgumentException instead of returning null,
                    // so callers never get a null provider.
                    throw new ArgumentException("Can't create export saver");
            }

            return exportProvider;
        }

        #endregion
    }
}
