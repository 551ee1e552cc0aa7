// Stand-in for the stock ICSharpCode.Core doozers: Class, MenuItem and ToolbarItem.
using System.Collections;

namespace ICSharpCode.Core
{
	/// <summary>Creates the object named by the codon's "class" attribute.</summary>
	public class ClassDoozer : IDoozer
	{
		public bool HandleConditions { get { return false; } }

		public object BuildItem(object caller, Codon codon, ArrayList subItems)
		{
			return codon.AddIn.CreateObject(codon.Properties["class"]);
		}
	}

	/// <summary>A menu or toolbar entry as read from the tree; the host turns it into a control and keeps
	/// evaluating its conditions, which is why these doozers handle conditions themselves.</summary>
	public class ItemDescriptor
	{
		public ItemDescriptor(object caller, Codon codon, ArrayList subItems)
		{
			Codon = codon;
			SubItems = subItems ?? new ArrayList();
		}

		public Codon Codon { get; private set; }

		public ArrayList SubItems { get; private set; }
	}

	public class MenuItemDescriptor : ItemDescriptor
	{
		public MenuItemDescriptor(object caller, Codon codon, ArrayList subItems) : base(caller, codon, subItems) { }
	}

	public class ToolbarItemDescriptor : ItemDescriptor
	{
		public ToolbarItemDescriptor(object caller, Codon codon, ArrayList subItems) : base(caller, codon, subItems) { }
	}

	public class MenuItemDoozer : IDoozer
	{
		public bool HandleConditions { get { return true; } }

		public object BuildItem(object caller, Codon codon, ArrayList subItems)
		{
			return new MenuItemDescriptor(caller, codon, subItems);
		}
	}

	public class ToolbarItemDoozer : IDoozer
	{
		public bool HandleConditions { get { return true; } }

		public object BuildItem(object caller, Codon codon, ArrayList subItems)
		{
			return new ToolbarItemDescriptor(caller, codon, subItems);
		}
	}
}
