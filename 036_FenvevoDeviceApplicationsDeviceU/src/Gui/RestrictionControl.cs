using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
	/// <summary>
	/// One job restriction of a user: Permit (Value true) or Reject. A restriction the model does
	/// not offer is shown disabled.
	/// </summary>
	public class RestrictionControl : UserControl
	{
		private readonly ComboBox combo = new ComboBox();

		public RestrictionControl()
		{
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.Items.AddRange(new object[] { "Permit", "Reject" });
			combo.SelectedIndex = 0;
			combo.Dock = DockStyle.Fill;
			Controls.Add(combo);
			Height = combo.Height;
		}

		/// <summary>true: permitted.</summary>
		public bool Value
		{
			get { return combo.SelectedIndex == 0; }
			set { combo.SelectedIndex = value ? 0 : 1; }
		}

		/// <summary>A value is always chosen when true; else the control may show none.</summary>
		public bool IsValueNonEmpty { get; set; }

		public void Populate(bool supported, bool value)
		{
			Enabled = supported;
			Value = value;
		}
	}
}
