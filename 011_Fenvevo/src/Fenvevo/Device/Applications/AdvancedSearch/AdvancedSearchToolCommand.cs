/*
 * Runs the filter form for the active manager view and applies its result as a new search on that
 * view. The view id picks the manage type passed to the form. For host views, only the last
 * segment of a combined criteria string is handed to the form. Host views read back a criterion
 * string and other views a row filter string. A null result leaves the view's search as it is.
 */
using System;
using Fenvevo.Core.Workbench;
namespace Fenvevo.Device.Applications.AdvancedSearch
{
	public sealed class AdvancedSearchToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
            // Device is the default when the view id matches none of the known substrings.
            ManageType manageType = ManageType.Device;
            IManagerView managerView = WorkbenchForm.Instance.ActiveManagerView;
            if (managerView != null) {
                // These are substring matches tested in order; account views become Account only
                // when their data holds ACCOUNT_ID, otherwise AccountingDevice.
                if (managerView.ViewId.Contains("DeviceInfo"))
                    manageType = ManageType.Device;
                else if (managerView.ViewId.Contains("AccountInfo"))
                    manageType = managerView.Data.Contains("ACCOUNT_ID") ? ManageType.Account : ManageType.AccountingDevice;
                else if (managerView.ViewId.Contains("HostInfo"))
                    manageType = ManageType.Host;
                string criteria = managerView.SearchCriteria;
                if (manageType == ManageType.Host) {
                    // AND is tested before OR, e.g. 'a(|AND|)b(|OR|)c' splits into 'a' and
                    // 'b(|OR|)c' and keeps 'b(|OR|)c'.
                    if (managerView.SearchCriteria.Contains("(|AND|)")) {
                        string[] parts = managerView.SearchCriteria.Split(new string[] {"(|AND|)"}, StringSplitOptions.RemoveEmptyEntries);
                        criteria = parts[parts.Length-1];
                    }else if (managerView.SearchCriteria.Contains("(|OR|)")) {
                        string[] parts = managerView.SearchCriteria.Split(new string[] {"(|OR|)"}, StringSplitOptions.RemoveEmptyEntries);
                        criteria = parts[parts.Length - 1];
                    }
                        
                }
                // The using block disposes the form once its result has been read.
                using (ViewFilter.FilterForm filterForm = new ViewFilter.FilterForm(criteria, manageType))
                {
                    if (manageType == ManageType.Host) {
                        criteria = filterForm.GetCriterionString();
                    }
                    else {
                        criteria = filterForm.GetRowFilterString();
                    }
                    // A null result skips the search, so the view keeps its current filter.
                    if (criteria != null)
                        WorkbenchForm.Instance.ActiveManagerView.Search(criteria);
                }
            }

		}
	}
}
