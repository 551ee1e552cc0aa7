/*
 * Wraps a label and a drop-down list for one emulation setting, and exposes the label text, the
 * list contents, the selection and its change event as properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Common;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Printer
{
	public partial class EmulationPanel : UserControl
	{
		public EmulationPanel()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		private string enumationName;
		public string EmulationName
		{
			set
			{
				this.enumationName = value;
				string name = enumationName;
				int semicolonIndex = enumationName.IndexOf(':');
				// Text before the first colon becomes the localization key, so 'A:B' gives key
				// 'A'; a colon at index 0 keeps the whole string.
				if (semicolonIndex > 0)
				    name = enumationName.Substring(0, semicolonIndex);
				// The colon is appended only for a non-empty key.
				labelEmulationType.Text = LocalizeManager.GetLocalized(name) + (!String.IsNullOrEmpty(name) ? ":" : String.Empty);
			}
			get {
				return enumationName;
			}
		}

		public List<String> EmulationValues {
			set {
				cmbEmulationValue.DataSource = value;
			}
		}
		
		/// <summary>
		/// Handlers attach directly to the combo box, so their sender is the combo box, not this
		/// panel.
		/// </summary>
		public event EventHandler EmulationTypeChanged {
			add {
				cmbEmulationValue.SelectedIndexChanged += value;
			}
			remove {
				cmbEmulationValue.SelectedIndexChanged -= value;
			}
		}

	    public string EmulationValue
	    {
		    set
		    {
				cmbEmulationValue.Text = value;
		    }
		    get
		    {
			    // Returns null when nothing is selected.
			    object selectedValue = cmbEmulationValue.SelectedValue;
			    return selectedValue != null ? selectedValue.ToString() : null;
		    }
	    }


	}
}
