/*
 * Opens the advanced search dialog for the active manager view and applies its result back to that
 * view. The view's id and data pick a ManageType, and the view's current criteria seed a
 * FilterForm. Host views get a criterion string from the form, and all other types get a row
 * filter string. For hosts, the criteria are first cut down to the last segment after a logical
 * separator. The form is disposed whether or not reading its result throws.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core;
using Fenvevo.Core.Workbench;
using ViewFilter;

namespace Fenvevo.Device.Applications.AdvancedSearch
{
	public enum ManageType
	{
		Device = 0, AccountingDevice = 1, Account = 2, Host = 3
	};

    public sealed class AdvancedSearchMenuCommand : AbstractKMMenuCommand
    {
		public override void Run()
		{
			// Device is kept when no view id matches a known prefix or substring.
			ManageType ctmType = ManageType.Device;
			IManagerView ctManageView = WorkbenchForm.Instance.ActiveManagerView;
			if(ctManageView != null)
			{
				if(ctManageView.ViewId.StartsWith("DeviceInfo"))
				{
					ctmType = ManageType.Device;
				}
				else if(ctManageView.ViewId.Contains("AccountInfo"))
				{
					// In an account info view, data holding "ACCOUNT_ID" means single accounts;
					// otherwise it means accounting devices.
					ctmType = (ctManageView.Data.Contains("ACCOUNT_ID")) ? ManageType.Account : ManageType.AccountingDevice;
				}
				else if(ctManageView.ViewId.Contains("HostInfo"))
				{
					ctmType = ManageType.Host;
				}
				
				string currentSearchCriteria = ctManageView.SearchCriteria;

				// only necessary, because the search criteria of the hosts directly caches user input, so we have to truncate
				if(ctmType == ManageType.Host)
				{
					// The AND separator is checked before OR, so criteria holding both are split
					// only on AND.
					if(ctManageView.SearchCriteria.Contains("(|AND|)"))
					{
						String[] strArray = ctManageView.SearchCriteria.Split(new String[]{"(|AND|)"}, StringSplitOptions.RemoveEmptyEntries);
						// Keeps only the last segment, e.g. "a(|AND|)b" splits into ["a","b"] and
						// "b" is passed on.
						currentSearchCriteria = strArray[strArray.Length - 1];
					}
					else if(ctManageView.SearchCriteria.Contains("(|OR|)"))
					{
						String[] strArray = ctManageView.SearchCriteria.Split(new String[]{"(|OR|)"}, StringSplitOptions.RemoveEmptyEntries);
						currentSearchCriteria = strArray[strArray.Length - 1];
					}
				}

				// initialisierung FilterForm
				FilterForm ff = new FilterForm(currentSearchCriteria, ctmType);

				try
				{
					if(ctmType == ManageType.Host)
					{
						currentSearchCriteria = ff.GetCriterionString();
					}
					else
					{
						currentSearchCriteria = ff.GetRowFilterString();
					}

					// A null result leaves the view's current search as it is.
					if(currentSearchCriteria != null) WorkbenchForm.Instance.ActiveManagerView.Search(currentSearchCriteria);
				}
				finally
				{
					if(ff != null) ff.Dispose();
				}
			}
		}
	}
}
