/*
 * Runs the multi-set wizard. It fills WizardParams with a copier path, the first step type and a
 * help topic, shows MultiSetDlg modally and, on OK, runs the chosen copier's Copy. A
 * SourceCommunicationException from Copy passes control to StartFromSourceStep, which reopens the
 * same dialog through its StartFromSourceStep and retries the copy.
 */
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.MultiSet.Gui;
using Fenvevo.Device.Applications.CommonMultiSet;

namespace Fenvevo.Device.Applications.MultiSet
{
	public sealed class DeviceMultiSetPropMenuCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			WizardParams parameters = new WizardParams();
			
			parameters.CopiersPath = "/Fenvevo/DeviceMultiSet/Copiers";			
			parameters.FirstWizardStep = typeof(DestinationDeviceStep);
			parameters.HelpTopic = "19282.html";

			// The using block disposes the dialog only after every retry, because
			// StartFromSourceStep reuses this same instance and its Parameters.
			using (MultiSetDlg frmSingleProp = new MultiSetDlg(parameters))
			{
				// Show the dialog
				System.Windows.Forms.DialogResult dlgResult = frmSingleProp.ShowDialog();
				// If success
				if (dlgResult == System.Windows.Forms.DialogResult.OK)
				{
					try {
						frmSingleProp.Parameters.Copier.Copy();
					} catch (SourceCommunicationException) {
						StartFromSourceStep(frmSingleProp);
					}
				}
			}						
		}
		
		/// <summary>
		/// Recurses on each new SourceCommunicationException, so it keeps retrying until the copy
		/// succeeds, the dialog returns something other than OK, or Copy throws another exception
		/// type.
		/// </summary>
		void StartFromSourceStep(MultiSetDlg frmSingleProp)
		{
			System.Windows.Forms.DialogResult dlgResult = frmSingleProp.StartFromSourceStep();
			// If success
			if (dlgResult == System.Windows.Forms.DialogResult.OK)
			{
				try {
					frmSingleProp.Parameters.Copier.Copy();
				} catch (SourceCommunicationException) {
					StartFromSourceStep(frmSingleProp);
				}
			}

		}
	}
}
