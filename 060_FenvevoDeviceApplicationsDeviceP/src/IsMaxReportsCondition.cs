/*
 * Caps stored reports at five. With 5 rows and no settings for the selected view the command is
 * disabled, while a view that already has settings always passes. The selected quick view must not
 * be null, because its ViewID is read directly.
 */
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    /// <summary>
    /// En fazla kaç rapora izin verileceğini kontrol eder;
    /// </summary>
    public sealed class IsMaxReportsCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            if (ReportMemoryDB.GetRowsCount() >= 5 && ReportMemoryDB.GetReportSettings(WorkbenchForm.Instance.SelectedQuickView.ViewID) == null)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }
    }
}
