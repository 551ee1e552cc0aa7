using System;
using System.Windows.Forms;

namespace Fenvevo.Core.Workbench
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

	/// <summary>The command behind a menu entry (the "class" of a MenuItem codon).</summary>
	public abstract class AbstractKMMenuCommand
	{
		/// <summary>The object the menu was built for (the workbench).</summary>
		public object Owner { get; set; }

		public KMMenuItem MenuItem { get; set; }

		public abstract void Run();
	}

	/// <summary>The command behind a toolbar item (the "class" of a ToolbarItem codon).</summary>
	public abstract class AbstractKMToolCommand
	{
		public object Owner { get; set; }

		/// <summary>The toolbar control: a ToolbarButton, or a ToolBarNumericTextBox.</summary>
		public ToolStripItem ToolbarItem { get; set; }

		public abstract void Run();
	}
}
