/*
 * Enums the report job reads: what is exported, the schedule mode that sets the LastReport step,
 * and the attachment format.
 */
namespace Fenvevo.Account.Applications.CounterReport
{
    public enum ExportType
    {
        AccountingInformation = 0,
        CounterInformation = 1,
        AccountID = 2,
        All = 3
    }
}

namespace Fenvevo.Account.Applications.CounterReport.Data
{
    public enum CounterReportMode { Daily = 0, Weekly = 1, Monthly = 2 }

    public enum FileFormat
    {
        CSV = 0,
        XML = 1
    }
}
