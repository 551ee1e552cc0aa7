using System;
using System.Windows.Forms;
using Fenvevo.Core.Workbench.Gui;

namespace Fenvevo.Core.Workbench
{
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
