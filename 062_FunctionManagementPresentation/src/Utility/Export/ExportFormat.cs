/*
 * Lists the export formats, with XML as 0 and CSV as 1.
 */
namespace FunctionManagement.Presentation.Utility.Export {
    public enum ExportFormat { XML = 0, CSV }
}
