/*
 * Menu command that asks the workbench's active manager view to remove its selection from view,
 * and does nothing when there is no workbench form or no active view.
 */
#region Using directives
using System.CodeDom.Compiler;
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;
#endregion

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{	
	public class RemoveFromViewBaseCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
            if (WorkbenchForm.Instance != null && 
                WorkbenchForm.Instance.ActiveManagerView != null)
            {
                IManagerView activeManagerView = WorkbenchForm.Instance.ActiveManagerView;
                activeManagerView.RemoveFromViewCommand();
            }
        }
    }		
}
