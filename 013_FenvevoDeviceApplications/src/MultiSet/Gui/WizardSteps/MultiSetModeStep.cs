/*
 * Wizard step where the user picks Quick or Custom multi-set mode with two radio buttons, each
 * tagged with its MultiSetModeType in InitControls. Checking a button writes its tag to
 * parameters.MultiSetModeType. Setting Parameters checks the button matching the stored mode. The
 * step always leads to DestinationDeviceStep and has no previous step.
 */
using System;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;

using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.MultiSet.Gui.WizardSteps
{
	public partial class MultiSetModeStep : UserControl, IBaseStep
	{
		public MultiSetModeStep()
		{
			InitializeComponent();

			// Tags are set after InitializeComponent, so the designer's initial Checked on
			// rbQuickMode fires the handler while Tag is still null.
			InitControls();
		}

		#region IBaseStep implementations
		
		public bool CustomButton1Visible {get {return false;}}
		
		public bool CustomButtonVisible {get {return false;}}
		
		public string CustumButton1Title {get {return string.Empty;}}
		
		public string CustumButtonTitle {get {return string.Empty;}}
		
		public Type NextStep
		{
			get
			{
				return typeof(DestinationDeviceStep);
			}
		}
		
		
		private WizardParams parameters;
		
		public WizardParams Parameters
		{
			get{return parameters;}
			set
			{
				parameters = value;
				
				BindDataToControls();
			}
		}
		
		public Type PreviousStep
		{
			get {	return null; }
		}
		
		public string SubTitle
		{
			get { return LocalizeManager.GetLocalized("wMultiSetModeStepSub"); }
		}
		
		public string Title
		{
			get {return LocalizeManager.GetLocalized("wMultiSetModeStep"); }
		}
		
		public void ParentFormBackClick()
		{
		}
		
		public void ParentFormClose()
		{
			
		}
		
		public void ParentFormCustomButton1Click()
		{
		}
		
		public void ParentFormCustomButtonClick()
		{
		}
		
		public bool ParentFormNextClick()
		{
		 	return true;
		}
		
		#endregion
		
		#region Methods
		protected void BindDataToControls()
		{
			foreach (object control in pnlScreen.Controls)
			{
				RadioButton rb = control as RadioButton;
				// The first radio button whose tag unboxes to the stored mode is checked. That
				// raises CheckedChanged, which writes the same value back.
				if (rb != null && rb.Tag != null && (MultiSetModeType)rb.Tag == parameters.MultiSetModeType)
				{
					rb.Checked = true;
					return;
				}
			}
		}
		#endregion
		
		#region Level private methods
		
		protected virtual void InitControls()
		{
			this.rbCustomMode.Tag = MultiSetModeType.Custom;
			this.rbQuickMode.Tag = MultiSetModeType.Quick;
		}
		#endregion
		
		#region UI Events
		
		
		void rbMultiSetMode_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			// The Tag check skips the event raised during InitializeComponent, before tags and
			// parameters exist.
			if (rb != null && rb.Tag != null)
			{
				parameters.MultiSetModeType = (MultiSetModeType)rb.Tag;
			}
		}
		#endregion
	}
}
