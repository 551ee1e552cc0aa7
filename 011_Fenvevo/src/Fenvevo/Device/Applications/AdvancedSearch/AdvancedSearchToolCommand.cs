using System;
using Fenvevo.Core.Workbench;
namespace Fenvevo.Device.Applications.AdvancedSearch
{
	public sealed class AdvancedSearchToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
            // Device is kept when the view id matches none of the known kinds.
            ManageType manageType = ManageType.Device;
            IManagerView managerView = WorkbenchForm.Instance.ActiveManagerView;
            if (managerView != null) {
                if (managerView.ViewId.Contains("DeviceInfo"))
                    manageType = ManageType.Device;
                else if (managerView.ViewId.Contains("AccountInfo"))
                    manageType = managerView.Data.Contains("ACCOUNT_ID") ? ManageType.Account : ManageType.AccountingDevice;
                else if (managerView.ViewId.Contains("HostInfo"))
                    manageType = ManageType.Host;
                string str = managerView.SearchCriteria;
                if (manageType == ManageType.Host) {
                    // A host criteria joined by "(|AND|)" or "(|OR|)" is reduced to its last part,
                    // so "a(|AND|)b" gives "b". AND is checked first, so a mix is split only on
                    // AND.
                    if (managerView.SearchCriteria.Contains("(|AND|)")) {
                        string[] temp = managerView.SearchCriteria.Split(new string[] {"(|AND|)"}, StringSplitOptions.RemoveEmptyEntries);
                        str = temp[temp.Length-1];
                    }else if (managerView.SearchCriteria.Contains("(|OR|)")) {
                        string[] temp = managerView.SearchCriteria.Split(new string[] {"(|OR|)"}, StringSplitOptions.RemoveEmptyEntries);
                        str = temp[temp.Length - 1];
                    }
                        
                }
                using (ViewFilter.FilterForm filterForm = new ViewFilter.FilterForm(str, manageType))
                {
                    // Host views take the criterion string form and the others a row filter.
                    if (manageType == ManageType.Host) {
                        str = filterForm.GetCriterionString();
                    }
                    else {
                        str = filterForm.GetRowFilterString();
                    }
                    // A null result leaves the current search unchanged.
                    if (str != null)
                        WorkbenchForm.Instance.ActiveManagerView.Search(str);
                }
            }

		}
	}
}
