using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;

namespace Fenvevo.Device.Applications.DeviceInfo
{
	/// <summary>
	/// Open a dialog to add a filter to view automatically to the list
	/// </summary>
	public sealed class AddDynamicViewToolCommand : AbstractKMToolCommand
	{
	    /// <summary>
		/// execute the command
		/// </summary>
		public override void Run()
		{    
            // The view type number is passed to the workbench unchanged; this command and
            // AddManualViewToolCommand differ only in that number.
            WorkbenchForm.Instance.AddQuickView(1);        
        }
	}

    /// <summary>
	/// Open a dialog to add a manual view to the list
	/// </summary>
	public sealed class AddManualViewToolCommand : AbstractKMToolCommand
	{
	    /// <summary>
		/// execute the command
		/// </summary>
		public override void Run()
		{    
            WorkbenchForm.Instance.AddQuickView(2);        
        }
	}
}
