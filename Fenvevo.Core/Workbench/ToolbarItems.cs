using System.Windows.Forms;

namespace Fenvevo.Core.Workbench.Gui
{
	/// <summary>A menu entry of the workbench, made from a MenuItem codon; ID is the codon's id.</summary>
	public class KMMenuItem : ToolStripMenuItem
	{
		public string ID { get; set; }

		public AbstractKMMenuCommand Command { get; set; }
	}

	/// <summary>A toolbar button made from a ToolbarItem codon.</summary>
	public class ToolbarButton : ToolStripButton
	{
		public string ID { get; set; }
	}

	/// <summary>A toolbar box that takes digits only (type="NumericTextBox"); its command runs on Enter.</summary>
	public class ToolBarNumericTextBox : ToolStripTextBox
	{
		public ToolBarNumericTextBox()
		{
			TextBox.KeyPress += (s, e) => {
				if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
			};
		}

		public string ID { get; set; }
	}
}
