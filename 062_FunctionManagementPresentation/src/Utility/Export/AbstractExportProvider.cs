/*
 * Base class for the export formats. A subclass gets the wizard parameters and column headings
 * through the protected constructor and writes them in its own format when Save is called with a
 * file name.
 */
using System;
using System.Collections.Generic;
using FunctionManagement.Presentation.UI.Wizard.Model;

namespace FunctionManagement.Presentation.Utility.Export {
    public abstract class AbstractExportProvider {
        #region Protected properties

        protected readonly WizardParams WizardParams;
        protected readonly IList<String> ColumnNames;

        #endregion

        #region Public methods

        public abstract void Save(string fileName);
        #endregion

        #region Constructors
        protected AbstractExportProvider(WizardParams wizardParams, IList<String> columnNames) {
            this.WizardParams = wizardParams;
            this.ColumnNames = columnNames;
        }

        #endregion
    }
}
